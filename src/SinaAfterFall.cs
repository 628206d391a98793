/*
 * Blocks running at start and waits for LastDialog to finish, then enables character swapping on
 * the Kh object's KhMove, shows SeedDialog, and shows Tutorial for eight seconds. After that it
 * re-allows running, checking every 2 seconds, while Player is left of x = 155.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SinaAfterFall : MonoBehaviour  {

public GameObject Player;
public GameObject Kh;
public GameObject SeedDialog;
public GameObject LastDialog;
public GameObject Tutorial;

private bool once = false;

public virtual IEnumerator  Start (){

Player.GetComponent<PointGo2>().DisableRun = true;

while(once == false){
if (LastDialog.GetComponent<Dialogue>().Finished){
Kh.GetComponent<KhMove>().ChangeAbility = true;
SeedDialog.SetActive(true);
Tutorial.SetActive(true);
yield return new WaitForSeconds (8);
Tutorial.SetActive(false);
once = true;
}
yield return new WaitForSeconds (0.5f);
}

while(once){
if (Player.transform.position.x < 155)
Player.GetComponent<PointGo2>().DisableRun = false;
yield return new WaitForSeconds (2);
}

}

public virtual void  Main (){
}

}
