using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class GetColorSecondPerson : MonoBehaviour {

	private bool once ;
	 private float rr;
	 private float gg;
	 private float bb;
	 private float aa;
	public GetColorSecondPerson() {
	}

	/// <summary>
	/// The tint is applied once. Moving afterwards does not re-tint.
	/// </summary>
	public virtual void Start () {
		room();
	}

	public virtual void room () {
		// Without a floor2 object, rr, gg and bb stay 0, so sprites get black RGB.
		if (GetClosestObject("floor2")) {
			rr = ( (SpriteRenderer) GetClosestObject("floor2").GetComponent(typeof(SpriteRenderer))).color.r;
			gg = ( (SpriteRenderer) GetClosestObject("floor2").GetComponent(typeof(SpriteRenderer))).color.g;
			bb = ( (SpriteRenderer) GetClosestObject("floor2").GetComponent(typeof(SpriteRenderer))).color.b;
		}
		SpriteRenderer[] renderers = null;
		renderers = this.GetComponentsInChildren<SpriteRenderer>();
				var list = renderers;
				var index = 0;
		while (index < list.Length) {
			var renderer = list[index];
			// Children named omit1–omit3 keep their colour. Only RGB is copied; each sprite keeps
			// its own alpha.
			if (renderer.gameObject.name != "omit1" && (renderer.gameObject.name != "omit2" && renderer.gameObject.name != "omit3")) {
				var red = rr;
				var color = renderer.color;
				color.r = red;
				renderer.color = color;
				var green = gg;
				var color2 = renderer.color;
				color2.g = green;
				renderer.color = color2;
				var blue = bb;
				var color3 = renderer.color;
				color3.b = blue;
				renderer.color = color3;
			}
			index++;
		}
	}

	/// <summary>
	/// Always searches tag floor2, whatever tag is passed. Returns null when none exist.
	/// </summary>
	public virtual GameObject GetClosestObject (string tag) {
		GameObject[] found = default(GameObject[]);
		if (GameObject.FindGameObjectsWithTag("floor2") != null) {
			found = GameObject.FindGameObjectsWithTag("floor2");
		}
		GameObject closest = null;
				var list = found;
				var i = 0;
		while (i < list.Length) {
			var candidate = list[i];
			if (!closest) {
				closest = candidate;
			}
			// Distance ignores z. On equal distances the later object in the array wins.
			if (!(Vector2.Distance(this.transform.position, candidate.transform.position) > Vector2.Distance(this.transform.position, closest.transform.position))) {
				closest = candidate;
			}
			i++;
		}
		return closest;
	}

	public virtual void Main () {
	}

}
