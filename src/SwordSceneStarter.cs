/*
 * Checks once a second until the dialogue on GaluDialog finishes, which arms the trigger. After
 * that, the player entering this 2D trigger clears the first description, starts this object's
 * dialogue and enables the follow-up dialog.
 */
using UnityEngine;
using System.Collections;
using Rect = UnityEngine.Rect;

[System.Serializable]
public class SwordSceneStarter : MonoBehaviour
{
	// Scatter sword scene
	
	public GameObject GaluDialog;
	public GameObject Player;
	public GameObject DialogAfter;
	private bool once;
	public bool StartOk;

	public SwordSceneStarter ()
	{
	}

	public virtual IEnumerator Start ()
	{
		while (once == false) {
			if (((Dialogue)GaluDialog.GetComponent(typeof(Dialogue))).Finished) {
				StartOk = true;
				once = true;
			}
			yield return new WaitForSeconds(1);
		}
	}
	
	public virtual void OnTriggerEnter2D (Collider2D coll)
	{
		// Entries before the trigger is armed are ignored and are not remembered.
		if (coll.gameObject == Player && StartOk) {
			((ObjectSimple)this.GetComponent(typeof(ObjectSimple))).objectDescription[0].itemDesc = string.Empty;
			((Dialogue)this.GetComponent(typeof(Dialogue))).enabled = true;
			((ActiveDialogIfPass)DialogAfter.GetComponent(typeof(ActiveDialogIfPass))).enabled = true;
		}

	}
}
