using UnityEngine;
using System.Collections;

[System.Serializable]
public class ObeliskUse1 : MonoBehaviour  {

public GameObject Player;
public GameObject Cameraa;
public GameObject Fonos;
public GameObject Target0;

private bool once = false;
private bool once2 = false;
private bool once3 = false;
public bool PickFinished = false;

public virtual void  Update (){
var bool1 = true;

if (Cameraa.GetComponent<Dialogue>().Finished == bool1 && once == false){
StartCoroutine(PlayerPickUp());
once = true;
}
if (PickFinished == bool1 && once == bool1 && once2 == false)
if (Player.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsTag("pickup")){
if (Player.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime > 1)
{
GetComponent<Animation>().Play("ChooseToKillObelisk");
once2 = true;
}
}


if (Fonos.GetComponent<Dialogue>().Finished == bool1 && once3 == false){
GetComponent<Animation>().Play("GameOverByTest");
once3 = true;
}
}

public virtual IEnumerator  PlayerPickUp (){
	yield return new WaitForSeconds(1);
	Target0.GetComponent<Animation>().Play("Target01");
}

public virtual void  Main (){
}

}
