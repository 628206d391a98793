/*
 * When StartBy is OnEnable, the coroutine waits a tenth of a second after Start, then sets the
 * player's Animator Position to AnimNumber and turns off walking. It also activates CinemaCam and
 * ObjToActive, and disables this collider if DisableCollider is set.
 */
using UnityEngine;
using System.Collections;

public enum StartKind {OnEnable,OnMouseDown}

public class CinematicControl : MonoBehaviour
{
	public StartKind StartBy;
	
	public bool UseMainCam;
	public bool DestroyAtEnd;
	public bool DisableCollider = true;
	public GameObject Player;
	public GameObject MainCam;
	public GameObject CinemaCam;
	public GameObject ObjToActive;
	public GameObject ObjToActivEnd;
	
	public int AnimNumber;
	public bool SetAnimNumAtEnd = true;
	
	
	//--
	private bool once = true;
	//--
	
	
	IEnumerator Start ()
	{
		if(StartBy == StartKind.OnEnable)
		{
		yield return new WaitForSeconds(0.1f);
		
		Player.GetComponent<Animator>().SetInteger("Position",AnimNumber);
		
		Player.GetComponent<PointGo2>().DisableWalking = true;
		CinemaCam.SetActive(true);
		
		if(ObjToActive)
		{
		ObjToActive.SetActive(true);
		}
		
		if(DisableCollider == true)
		{
			GetComponent<Collider>().enabled = false;
		}
		
		// Forced to true after the sequence, whatever the inspector value was.
		DestroyAtEnd = true;
		
		yield return new WaitForSeconds(0.1f);
		}
	}
}
