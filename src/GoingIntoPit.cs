/*
 * On a click, while the inventory's selected NeedName matches ObjNeedName, waits for the player to
 * come within 0.9 units horizontally. It then hands control from Kh to the player, switches the
 * camera target, marks the inventory for removal, disables the pause menu and shows the chain
 * door, and 2.5 s later activates the cinematic.
 */
using UnityEngine;
using System.Collections;

public class GoingIntoPit : MonoBehaviour {
    public GameObject Kh;
    public Transform Player;
    public GameObject MainCamera;
    public GameObject ChainDoor;
    public GameObject CinemaObj;
    bool once;
    public string ObjNeedName;


	public GoingIntoPit()
    {
	}
	
	IEnumerator OnMouseDown () {
        if(MainCamera != null)
            while ((MainCamera.GetComponent<Inventory>().NeedName == ObjNeedName) && (once == false) && (MainCamera.GetComponent<Inventory>().selected == true))
            {
                if(Mathf.Abs(Player.transform.position.x - transform.position.x) < 0.9f)
                {
                    Kh.GetComponent<KhMove>().ChangeAbility = false;
                    Kh.GetComponent<KhMove>().Following = false;
                    Kh.GetComponent<KhMove>().MainPlayerIsKh = false;
                    MainCamera.GetComponent<CameraFollow>().target = Player;
                    MainCamera.GetComponent<Inventory>().removing = true;
                    MainCamera.GetComponent<TouchPauseMenu>().enabled = false;
                    ChainDoor.SetActive(true);
                    Player.GetComponent<PointGo2>().DisableWalking = true;
                    yield return new WaitForSeconds(2.5f);
                    CinemaObj.SetActive(true);
                    once = true;
                }
                yield return new WaitForSeconds(0.01f);
            }
	}
}
