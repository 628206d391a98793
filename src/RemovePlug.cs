/*
 * Handles a click on a plug when no inventory item is selected. OnMouseDown waits until Player is
 * within 0.5 units and mid-animation, then stops walking, slows the animator and detaches the
 * camera. It then zooms the main camera in and lowers it toward the plug by speed on each step
 * until the size drops below 1.4. At that point it hands off to BackToNormal, which switches the
 * lamp objects, hides the plug and restores control.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RemovePlug : MonoBehaviour  {

public GameObject MainCamera;
public GameObject Player;
public GameObject ObjToActive;
public GameObject HotLamp;
public GameObject Abajur;
public GameObject AbajurOff;
public GameObject AbajurLight;
public float speed;
public string AudioName;
private Vector3 currentPosition;

public virtual IEnumerator  OnMouseDown (){
if (MainCamera.GetComponent<Inventory>().selected == false)
{
var yeBar = false;
var yeBar2 = false;

while(yeBar == false){
if (Mathf.Abs(Player.transform.position.x - transform.position.x) < 0.5f && Player.GetComponent<PointGo2>().MidAnimation){
Player.GetComponent<PointGo2>().DisableWalking = true;
Player.GetComponent<Animator>().speed = 0.7f;
MainCamera.GetComponent<CameraFollow>().enabled = false;
yeBar = true;
}
yield return new WaitForSeconds (0.1f);
}

while(yeBar2 == false){
// The size shrinks by speed while it is above 1.3, and the check below ends the loop once it is
// under 1.4; for example, from 3.0 with speed 0.05 the loop ends after 33 steps, at 1.35.
if (MainCamera.GetComponent<Camera>().orthographicSize > 1.3f)
    MainCamera.GetComponent<Camera>().orthographicSize -= speed;
// The camera descends until it is 0.3 above the plug, moving by the same step as the zoom.
if (MainCamera.transform.position.y > transform.position.y+0.3f)
{
    Vector3 camPos = MainCamera.transform.position;
    camPos.y -= speed;
    MainCamera.transform.position = camPos;
}

if (yeBar2 == false){
if (MainCamera.GetComponent<Camera>().orthographicSize < 1.4f)
{
StartCoroutine(BackToNormal());
yeBar2 = true;
}
}
yield return new WaitForSeconds (0.01f);
}
}
}

public virtual IEnumerator  BackToNormal (){
ObjToActive.SetActive(true);
if(Abajur)
Abajur.GetComponent<Animation>().enabled = false;
if(AbajurLight)
AbajurLight.SetActive(false);
if(HotLamp)
HotLamp.SetActive(false);
if(AbajurOff)
AbajurOff.SetActive(true);
// The plug is hidden by zeroing its sprite alpha instead of deactivating it, because this
// coroutine runs on this object and must finish first.
Color color = GetComponent<SpriteRenderer>().color;
color.a = 0f;
GetComponent<SpriteRenderer>().color = color;
AudioController.Play(AudioName, transform, 1, 0, 0);
// Camera follow and normal animation speed return after one second, and walking half a second
// later, before the plug object is switched off.
yield return new WaitForSeconds(1);
MainCamera.GetComponent<CameraFollow>().enabled = true;
Player.GetComponent<Animator>().speed = 1;
yield return new WaitForSeconds(0.5f);
Player.GetComponent<PointGo2>().DisableWalking = false;
gameObject.SetActive(false);
}

public virtual void  Main (){
}

}
