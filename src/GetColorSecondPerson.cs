/*
 * Tints this object's sprites to match the nearest floor2-tagged object. At Start, room reads the
 * RGB of that object's SpriteRenderer. It writes that RGB into every SpriteRenderer on this object
 * and its children, except those named omit1, omit2 or omit3. Each sprite keeps its own alpha.
 * GetClosestObject finds the floor2 object by 2D distance.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class GetColorSecondPerson : MonoBehaviour {

	private bool once ;
	 private float red;
	 private float green;
	 private float blue;
	 private float alpha;
	public GetColorSecondPerson() {
	}

	public virtual void Start () {
		room();
	}

	public virtual void room () {
		// Without a floor2 object, red, green and blue stay 0, so sprites get black RGB.
		if (GetClosestObject("floor2")) {
			// Each line repeats the search, but all three return the same closest object, so the
			// channels match.
			red = ( (SpriteRenderer) GetClosestObject("floor2").GetComponent(typeof(SpriteRenderer))).color.r;
			green = ( (SpriteRenderer) GetClosestObject("floor2").GetComponent(typeof(SpriteRenderer))).color.g;
			blue = ( (SpriteRenderer) GetClosestObject("floor2").GetComponent(typeof(SpriteRenderer))).color.b;
		}
		// GetComponentsInChildren includes this object's own SpriteRenderer as well as its
		// children's.
		SpriteRenderer[] renderers = this.GetComponentsInChildren<SpriteRenderer>();
				var index = 0;
		while (index < renderers.Length) {
			var renderer = renderers[index];
			if (renderer.gameObject.name != "omit1" && (renderer.gameObject.name != "omit2" && renderer.gameObject.name != "omit3")) {
				// Only r, g and b are replaced, one channel at a time.
				var color = renderer.color;
				color.r = red;
				renderer.color = color;
				var color2 = renderer.color;
				color2.g = green;
				renderer.color = color2;
				var color3 = renderer.color;
				color3.b = blue;
				renderer.color = color3;
			}
			index++;
		}
	}

	public virtual GameObject GetClosestObject (string tag) {
		GameObject[] found = default(GameObject[]);
		// The search uses the floor2 tag, whatever tag is passed in. With no tagged objects the
		// array is empty, and the method returns null.
		if (GameObject.FindGameObjectsWithTag("floor2") != null) {
			found = GameObject.FindGameObjectsWithTag("floor2");
		}
		GameObject closest = null;
				var i = 0;
		while (i < found.Length) {
			var candidate = found[i];
			if (!closest) {
				closest = candidate;
			}
			// Because the test is not-greater, a tie goes to the later object. Converting to
			// Vector2 ignores Z.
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
