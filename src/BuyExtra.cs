/*
 * Shows the coin balance: Awake reads PlayerPrefs "coin", defaulting to -128, and displays it plus
 * 128, so a missing key shows 0.
 */
using UnityEngine;

public class BuyExtra : MonoBehaviour {

	int coin;
	public UnityEngine.UI.Text coinTxt;
	void Awake()
	{
		if (coin < 0) {
			coin = PlayerPrefs.GetInt ("coin", 0);
			PlayerPrefs.SetInt ("coin",0);
			coinTxt.text = "" + coin;
			PlayerPrefs.Save ();
		}
			// Stored with the shop's -128 offset (XmlSaver, BuyCubeButton, CubeBuyer).
			coin = PlayerPrefs.GetInt ("coin", -128);
			coinTxt.text = "" + (coin + 128);

	}


}
