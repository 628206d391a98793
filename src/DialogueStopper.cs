/*
 * Provides two parameterless methods that set or clear PreventChange on DialogueObj's Dialogue
 * component. What that flag blocks is decided inside Dialogue.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class DialogueStopper : MonoBehaviour {

	 public GameObject DialogueObj;
	public DialogueStopper() {
	}

	public virtual void PreventChangeDialogue () {
		((Dialogue) DialogueObj.GetComponent(typeof(Dialogue))).PreventChange = true;
	}

	public virtual void AllowChangeDialogue () {
		((Dialogue) DialogueObj.GetComponent(typeof(Dialogue))).PreventChange = false;
	}

	public virtual void Main () {
	}

}
