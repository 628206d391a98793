/*
 * On Start and again on every OnEnable, writes IntNumber into the Animator integer parameter
 * IntName, on TargetObject's Animator if it is set and otherwise on this object's Animator.
 */
using UnityEngine;

public class AnimatorIntSetter : MonoBehaviour
{
	
	public string IntName;
	public int IntNumber;
	
	public GameObject TargetObject;
	
	void Start ()
	{
		if(TargetObject)
		TargetObject.GetComponent<Animator>().SetInteger(IntName,IntNumber);
		else
		GetComponent<Animator>().SetInteger(IntName,IntNumber);
	}
	
	/// <summary>
	/// Re-applies the value each time the object is re-enabled.
	/// </summary>
	void OnEnable()
	{
		if(TargetObject)
		TargetObject.GetComponent<Animator>().SetInteger(IntName,IntNumber);
		else
		GetComponent<Animator>().SetInteger(IntName,IntNumber);
	}
}
