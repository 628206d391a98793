/*
 * Hides its GameObject in Awake from saved PlayerPrefs. The "lang" value picks DeactivIfEng or
 * DeactivIfFa, and with no key nothing hides; ActivIfFinsih also requires "end" to equal "1".
 */
using UnityEngine;
using UnityEngine.UI;


public class IfLangChange : MonoBehaviour {
	public bool ActivIfFinsih;
	public bool DeactivIfEng=true;
	public bool DeactivIfFa;
	void Awake () {
		if (!ActivIfFinsih) {
			if (PlayerPrefs.HasKey ("lang")) {

				if (PlayerPrefs.GetString ("lang") == "eng") {
					if (DeactivIfEng)
					gameObject.SetActive (false);
				} else {
					// Any stored language other than "eng", such as "fa", takes this branch.
					if (DeactivIfFa)
					gameObject.SetActive (false);
				}
			}
		}
		if (ActivIfFinsih) {
			if (PlayerPrefs.HasKey ("end") && PlayerPrefs.GetString ("end") == "1") {

				if (PlayerPrefs.HasKey ("lang")) {

					if (PlayerPrefs.GetString ("lang") == "eng") {
						if (DeactivIfEng)
							gameObject.SetActive (false);
					} else {
						if (DeactivIfFa)
							gameObject.SetActive (false);
					}
				}
			} else {
				// Without "end" equal to "1" the object hides whatever the language.
				gameObject.SetActive (false);	
			}
		}

	}
}
