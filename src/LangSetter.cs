/*
 * Awake saves "fa" or "eng" under "lang"; only the English path, when run in scene 00.00.God, then
 * loads SceneName.
 */
using UnityEngine;

public class LangSetter : MonoBehaviour {
	public bool SetToFarsi;
	public string SceneName="00.01.Language";
	// Use this for initialization
	void Awake () {
		if (SetToFarsi) {
			PlayerPrefs.SetString ("lang", "fa");
			PlayerPrefs.Save ();
		} else {
			PlayerPrefs.SetString ("lang", "eng");
			PlayerPrefs.Save ();
			if(Application.loadedLevelName=="00.00.God")
				Application.LoadLevel (SceneName);			
		}

	}
}
