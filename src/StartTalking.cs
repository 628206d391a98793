/*
 * Starts a conversation when this character is clicked and the player stands close beside it with
 * the required facing, then turns it into an examine-only object. The OnMouseDown coroutine polls
 * every 0.01 s: the first loop waits for the position and facing test, enables Dialogue and stops
 * the player walking; the second waits for Dialogue.Finished, restores walking, adds a description
 * with InMyHead or InMyHeadEng by the "lang" preference, enables ObjectSimple and removes this
 * component.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent(typeof(Dialogue))]
[RequireComponent(typeof(ObjectSimple))]
[RequireComponent(typeof(BoxCollider2D))]
public class StartTalking : MonoBehaviour
{
	public	bool PlayerOnLeft;
	
	public	GameObject Player;
	
	public	int PosNumberStart = 0;
	
	public	int PosNumberEnd = 1;
	
	public	string InMyHead;
	
	public	string InMyHeadEng;
	
	private bool once;
	
	public	virtual  IEnumerator  OnMouseDown (){
		while (once == false) {
			// With PlayerOnLeft, the player must be left of this object, within 1.5 units, with
			// FacingRight false; the next block is the mirror case.
			if (PlayerOnLeft && ((PointGo2)Player.GetComponent(typeof(PointGo2))).FacingRight == false) {
				if (Mathf.Abs(Player.transform.position.x - transform.position.x) < 1.5f) {
					if (Player.transform.position.x < transform.position.x) {
						((Animator)GetComponent(typeof(Animator))).SetInteger("Position", PosNumberStart);
						((Dialogue)GetComponent(typeof(Dialogue))).enabled = true;
						((PointGo2)Player.GetComponent(typeof(PointGo2))).DisableWalking = true;
						// Setting once ends the first loop at its next check and lets the second
						// loop run.
						once = true;
					}
				}
			}
			if (PlayerOnLeft == false && ((PointGo2)Player.GetComponent(typeof(PointGo2))).FacingRight) {
				if (Mathf.Abs(Player.transform.position.x - transform.position.x) < 1.5f) {
					if (Player.transform.position.x > transform.position.x) {
						((Animator)GetComponent(typeof(Animator))).SetInteger("Position", PosNumberStart);
						((Dialogue)GetComponent(typeof(Dialogue))).enabled = true;
						((PointGo2)Player.GetComponent(typeof(PointGo2))).DisableWalking = true;
						once = true;
					}
				}
			}
			yield return new WaitForSeconds(0.01f);
		}
		while (once) {
			if (((Dialogue)GetComponent(typeof(Dialogue))).Finished) {
				((ObjectSimple)GetComponent(typeof(ObjectSimple))).ObjectDistance = objDistance.Far;
				objectDescriptClass NewDescription = new objectDescriptClass();
				((ObjectSimple)GetComponent(typeof(ObjectSimple))).objectDescription.Add(NewDescription);
				((Animator)GetComponent(typeof(Animator))).SetInteger("Position", PosNumberEnd);
				((Dialogue)GetComponent(typeof(Dialogue))).enabled = false;
				((PointGo2)Player.GetComponent(typeof(PointGo2))).DisableWalking = false;
				if (PlayerPrefs.GetString("lang") == "eng") ((ObjectSimple)GetComponent(typeof(ObjectSimple))).objectDescription[0].itemDescEng = InMyHeadEng;
				else ((ObjectSimple)GetComponent(typeof(ObjectSimple))).objectDescription[0].itemDesc = InMyHead;
				((ObjectSimple)GetComponent(typeof(ObjectSimple))).enabled = true;
				// Destroying this component stops its coroutine; clearing once also ends the loop.
				Destroy(this);
				once = false;
			}
			yield return new WaitForSeconds(0.01f);
		}
	}
}
