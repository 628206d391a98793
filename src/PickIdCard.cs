/*
 * Uses the selected inventory item on this object when clicked. OnMouseDown polls while the
 * inventory's NeedName equals ObjNeedName and an item is selected; once Player is within 0.9
 * units, it flags the item for removal and turns off the pause menu and the Type text. It then
 * activates CamToActive and ObjToActive, deactivates ObjToDeactive, and half a second later
 * destroys itself if SelfDestroy is set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PickIdCard : MonoBehaviour  {

public GameObject Player;
public GameObject CamToActive;
public GameObject MainCamera;
public GameObject[] ObjToActive;
public GameObject[] ObjToDeactive;
public string ObjNeedName;
public bool SelfDestroy;

private bool once = false;
private int i = 0;
private int j = 0;

public virtual IEnumerator  OnMouseDown (){
if (MainCamera){
while(MainCamera.GetComponent<Inventory>().NeedName == ObjNeedName && once == false && 
MainCamera.GetComponent<Inventory>().selected){
	if (Mathf.Abs(Player.transform.position.x - transform.position.x) < 0.9f){		
	MainCamera.GetComponent<Inventory>().removing = true;
	MainCamera.GetComponent<TouchPauseMenu>().enabled = false;
	MainCamera.GetComponent<Type>().ShowText = false;
	once = true;
	}
	yield return new WaitForSeconds (0.01f);
}

while (once == true){		
	if (CamToActive)
	CamToActive.SetActive(true);
	for (i=0; i<ObjToActive.Length; i+=1){	
		if (ObjToActive[i])
		ObjToActive[i].SetActive(true);
	}
	for (j=0; j<ObjToDeactive.Length; j+=1){	
		if (ObjToDeactive[j])
		ObjToDeactive[j].SetActive(false);
	}
	yield return new WaitForSeconds (0.5f);
	// After both loops the counters equal the array lengths, so the destroy depends only on
	// SelfDestroy.
	if (i == ObjToActive.Length && j == ObjToDeactive.Length && SelfDestroy == true)
    	Object.Destroy(gameObject);	
    // Clearing once ends this loop after a single pass.
    once = false;
    yield return new WaitForSeconds (0.1f);
}
}
}

public virtual void  Main (){
}

}
