/*
 * Removes its object three seconds after it starts. A click on it whose world X lies right of
 * XLimit plays AnimName and moves removal to one second after the click.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class DestroyWithBullet : MonoBehaviour {

	 public string AnimName;
	 public float XLimit;
	public DestroyWithBullet() {
	}

	public virtual void Start () {
		Destroy(this.gameObject, 3f);
	}

	public virtual void OnMouseDown () {
		// Clicks at or left of XLimit are ignored.
		var isLeftOfLimit = Camera.main.ScreenToWorldPoint(Input.mousePosition).x <= XLimit;
		if (!isLeftOfLimit) {
			((Animation) this.GetComponent(typeof(Animation))).Play(AnimName);
			Destroy(this.gameObject, 1f);
		}
	}

	public virtual void Main () {
	}

}
