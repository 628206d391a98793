/*
 * On Start, writes text into the sibling UI Text after ArabicFixer.Fix reshapes it, using the
 * tashkeel and hinduNumbers flags.
 */
using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;

public class NewUiText : MonoBehaviour {

	public int Limit = 72;
	public string text="";
	public bool tashkeel = true;
	public bool hinduNumbers = true;
	// Use this for initialization
	void Start () {
		((UnityEngine.UI.Text)GetComponent (typeof(UnityEngine.UI.Text))).text = ArabicFixer.Fix(text, tashkeel, hinduNumbers);
	}
}
