/*
 * On the first click, enables this object's Dialogue and activates FlareObject; later clicks do
 * nothing.
 */
using UnityEngine;

[System.Serializable]
public class LiliFuckingCode : MonoBehaviour  {

public GameObject FlareObject;
private bool once = false;

public virtual void  OnMouseDown (){

if (once == false){
GetComponent<Dialogue>().enabled = true;
FlareObject.SetActive(true);
once = true;
}
}

public virtual void  Main (){
}

}
