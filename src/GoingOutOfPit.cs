/*
 * On a click, while the last inventory item is FatherKeyy, polls until the player is within 0.6
 * units horizontally. It then hides the Type text, freezes walking and Kh's ability switch, starts
 * the cinematic after 0.5 s, and lets Kh follow again 2 s later.
 */
using UnityEngine;
using System.Collections;

public class GoingOutOfPit : MonoBehaviour {
    public GameObject Kh;
    public Transform Player;
    public GameObject MainCamera;
    public GameObject CinemaObj;
    bool once;

	public GoingOutOfPit()
    {
	}
	
	IEnumerator OnMouseDown () {
        // Both the camera and its Inventory must exist, or the click does nothing.
        if((MainCamera != null) && (MainCamera.GetComponent<Inventory>() != null))
        while((MainCamera.GetComponent<Inventory>().item.Count > 0 && MainCamera.GetComponent<Inventory>().item[MainCamera.GetComponent<Inventory>().item.Count-1].itemName == "FatherKeyy") && (once == false))
        {
            if(Mathf.Abs(Player.transform.position.x - transform.position.x) < 0.6f)
            {
                MainCamera.GetComponent<Type>().ShowText = false;
                Kh.GetComponent<KhMove>().ChangeAbility = false;
                Player.GetComponent<PointGo2>().DisableWalking = true;
                yield return new WaitForSeconds(0.5f);
                CinemaObj.SetActive(true);
                yield return new WaitForSeconds(2);
                Kh.GetComponent<KhMove>().Following = true;
                once = true;
            }
            yield return new WaitForSeconds(0.01f);
        }
	}
}
