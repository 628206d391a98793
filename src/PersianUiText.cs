/*
 * Rewrites the attached UI Text once at Start through PersianFix.Persian.Fix, passing Limit.
 */
using UnityEngine;
[System.Serializable]
public class PersianUiText : MonoBehaviour {
    public int Limit=999;
	// Use this for initialization
	public void Start () {
		GetComponent<UnityEngine.UI.Text>().text=PersianFix.Persian.Fix(GetComponent<UnityEngine.UI.Text>().text,Limit);
	}

}
