/*
 * Every 0.2 s, checks the sibling Dialogue component and loads LevelToGo when its Finished flag is
 * true.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class GoLeveLAfterDialogue : MonoBehaviour {

	 public string LevelToGo;
	public GoLeveLAfterDialogue() {
	}

	public virtual IEnumerator Start () {
		while (true) {
			if (((Dialogue) this.GetComponent(typeof(Dialogue))).Finished) {
				Application.LoadLevel(LevelToGo);
			}
			yield return new WaitForSeconds(0.2f);
		}
	}

	public virtual void Main () {
	}

}
