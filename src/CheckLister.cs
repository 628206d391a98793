/*
 * Each time this object is disabled, adds one to the CheckList of OutChecker's OutOfHome
 * component, if OutChecker is set.
 */
using UnityEngine;

public class CheckLister : MonoBehaviour
{
	public GameObject OutChecker;
	
	void OnDisable()
	{
		if(OutChecker)
		OutChecker.GetComponent<OutOfHome>().CheckList = OutChecker.GetComponent<OutOfHome>().CheckList + 1;
	}
}
