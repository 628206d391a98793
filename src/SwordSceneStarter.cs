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
		bool z = true;
		while (once == false) {
			if (((Dialogue)(object)GaluDialog.GetComponent(typeof(Dialogue))).Finished == z) {
				StartOk = true;
				once = true;
			}
			yield return new WaitForSeconds(1);
		}
	}
	
	public virtual void OnTriggerEnter2D (Collider2D coll)
	{
		bool z = true;
		if (coll.gameObject == Player && StartOk == z) {
			((ObjectSimple)(object)this.GetComponent(typeof(ObjectSimple))).objectDescription[0].itemDesc = string.Empty;
			((Dialogue)(object)this.GetComponent(typeof(Dialogue))).enabled = true;
			((ActiveDialogIfPass)(object)DialogAfter.GetComponent(typeof(ActiveDialogIfPass))).enabled = true;
		}

	}
}
