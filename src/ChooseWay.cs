/*
 * Clicking the object stops the player walking and sets its Animator Position to 391. UnderGround
 * and Continue each play a UI sound and hide UiChoser after one second. UnderGround then enables
 * FadeOutGoLevel, while Continue disables this collider and sets Position to 393.
 */
using UnityEngine;
using System.Collections;

public class ChooseWay : MonoBehaviour
{
	private bool once;
	private bool once2;
	public GameObject UiChoser;
	public GameObject Player;
	
	IEnumerator OnMouseDown()
	{
		yield return new WaitForSeconds(0.1f);
		
		Player.GetComponent<Animator>().SetInteger("Position",391);
		Player.GetComponent<PointGo2>().DisableWalking = true;
		
		yield return new WaitForSeconds(0.1f);
	}
	
	public void UnderGround()
	{
		
		StartCoroutine(UnderGround2());
		
		
	}
	
	public void Continue()
	{
		StartCoroutine(Continue2());
		
		
	}
	
	public IEnumerator UnderGround2()
	{
		
		// The once and once2 flags let each choice finish at most once.
		if(once == false)
		{
		AudioController.Play("UiBtn");	
		
		yield return new WaitForSeconds(1f);
		UiChoser.SetActive(false);
		GetComponent<FadeOutGoLevel>().enabled = true;
		
		
		once = true;
		}
		
	}
	
	public IEnumerator Continue2()
	{
		
		if(once2 == false)
		{
		AudioController.Play("UiBtn");	
		
		yield return new WaitForSeconds(1f);
		UiChoser.SetActive(false);
		
		gameObject.GetComponent<Collider>().enabled = false;
		
		Player.GetComponent<Animator>().SetInteger("Position",393);
		
		
		once2 = true;
		}
		
	}
}
