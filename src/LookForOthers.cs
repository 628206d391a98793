/*
 * Makes an Animator-driven character turn toward the Kh object and start a scene when clicked.
 * Start polls every 0.2 seconds while once is false, and OnMouseDown sets once, which ends both
 * loops.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LookForOthers : MonoBehaviour  {

public GameObject Kh;
public GameObject Player;
public GameObject CinemaObject;
public int PosNumberR;
public int PosNumberL;

private bool once = false;

public virtual IEnumerator  Start (){
while(once == false){

// Within 2 units the Position parameter gets PosNumberR or PosNumberL depending on the side;
// farther away it is set to 0.
if (Mathf.Abs(Kh.transform.position.x-transform.position.x) < 2){
if (Kh.transform.position.x > transform.position.x)
GetComponent<Animator>().SetInteger("Position", PosNumberR);
if (Kh.transform.position.x < transform.position.x)
GetComponent<Animator>().SetInteger("Position", PosNumberL);
} else {
GetComponent<Animator>().SetInteger("Position", 0);
}
yield return new WaitForSeconds(0.2f);
} 
}

public virtual IEnumerator  OnMouseDown (){
while(once == false){

// After a click, polling continues until Player faces right, is within 1.5 units and stands to the
// right; then the cinema object starts and walking stops.
if (Player.GetComponent<PointGo2>().FacingRight)
if (Mathf.Abs(Player.transform.position.x-transform.position.x) < 1.5f)
if (Player.transform.position.x > transform.position.x){	
CinemaObject.SetActive(true);
GetComponent<Animator>().SetInteger("Position", 1);
Player.GetComponent<PointGo2>().DisableWalking = true;
once = true;
}
yield return new WaitForSeconds (0.01f);
}
}

public virtual void  Main (){
}

}
