/*
 * Lets a button spend coins once to unlock an object. Awake loads PlayerPrefs "coin", which is
 * kept minus 128 so the default -128 means zero, and shows it; BuyCube runs BuyCube1, which
 * charges CubePrice or shows ErrorObj 0.3 s later.
 */
using UnityEngine;
using System.Collections;

public class BuyCubeButton : MonoBehaviour {

	int coin;
	public UnityEngine.UI.Text coinTxt;
	public GameObject ObjToActive;
	public GameObject ErrorObj;
	public int CubePrice=1;
	bool once=false;
	void Awake()
	{
		if (coin <= -128) {
			coin = PlayerPrefs.GetInt ("coin", -128);
			PlayerPrefs.SetInt ("coin",-128);
			coinTxt.text = (coin+128) + "";
			PlayerPrefs.Save ();
		}
		if (coin+128 > -128) {
			coin = PlayerPrefs.GetInt ("coin", -128);
			coinTxt.text = (coin+128) + "";
		}
	}
	public void BuyCube () {
		StartCoroutine (BuyCube1 ());
	}
	public IEnumerator BuyCube1 () {

		if (!once) {
			// Buys when balance is at least the price: stored -120 is balance 8, so price 1 stores
			// -121 and shows 7.
			if (coin+128 > CubePrice - 1) {
				coin -= CubePrice;
				PlayerPrefs.SetInt ("coin",coin);
				PlayerPrefs.Save ();
				coinTxt.text = (coin+128) + "";
				if (ObjToActive)
					ObjToActive.SetActive (true);
				once = true;
			} else {
				yield return new WaitForSeconds (.3f);
				if (ErrorObj)
					ErrorObj.SetActive (true);
			}
		}
	}

}
