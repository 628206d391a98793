/*
 * While the mouse is held on this sprite, Beamer shows Beam, makes the sprite half transparent and
 * drains the Energy object's Y scale by speed per second of dragging. Nothing happens once
 * SucessBtn is active. When the scale reaches zero, an error sound plays, ResetButton appears and
 * the beam turns off.
 */
using UnityEngine;

public class Beamer : MonoBehaviour
{
	public GameObject Beam;
	public GameObject Energy;
	public float speed;
	public GameObject SucessBtn;
	public GameObject ResetButton;
	
	/// <summary>
	/// Keeps the "hidrolik" sound from restarting on the same press; OnMouseUp clears it.
	/// </summary>
	private bool once;
	/// <summary>
	/// Nothing resets this, so the out-of-energy response runs at most once per component lifetime.
	/// </summary>
	private bool once2;
	
	 void OnMouseDown()
	{
		if(SucessBtn.activeInHierarchy == false)
		{
		if(Energy.transform.localScale.y > 0)
		{
		if(once == false)
		{
		AudioController.Play("hidrolik");
		once = true;
		}
		Beam.SetActive(true);
		var newAlpha = 0.5f; 
	  var color = GetComponent<SpriteRenderer>().color; 
	  color.a = newAlpha; 
	  GetComponent<SpriteRenderer>().color = color; 
		}
		}
	}
	
	  void OnMouseUp()
	{
		once = false;
		AudioController.Stop("hidrolik");
		Beam.SetActive(false);
		var newAlpha = 1f; 
	  var color = GetComponent<SpriteRenderer>().color; 
	  color.a = newAlpha; 
	  GetComponent<SpriteRenderer>().color = color; 
	}
	
	void OnMouseDrag()
	{
		if(SucessBtn.activeInHierarchy == false)
		{
		if(Energy.transform.localScale.y > 0)
		{
		// The last step can push Y slightly below zero, so the check below uses <= 0.
		Energy.transform.localScale = new Vector3(Energy.transform.localScale.x,Energy.transform.localScale.y-speed * Time.deltaTime,Energy.transform.localScale.z);
		}
		
		if(Energy.transform.localScale.y <= 0)
		{
		if(once2 == false)
		{
		AudioController.Play("error2");
		ResetButton.SetActive(true);
		AudioController.Stop("hidrolik");
		once2 = true;
		Beam.SetActive(false);
		var newAlpha = 1f; 
	  var color = GetComponent<SpriteRenderer>().color; 
	  color.a = newAlpha; 
	  GetComponent<SpriteRenderer>().color = color; 
		}
		}
		} else
		{
			AudioController.Stop("hidrolik");
		}
	}
}
