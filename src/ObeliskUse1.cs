/*
 * Sequences an obelisk scene from Update, using one-shot flags. When Cameraa's dialogue finishes,
 * Target0 plays its animation one second later. Once PickFinished is set and Player's
 * pickup-tagged state has run past its end, this object plays ChooseToKillObelisk. Separately, a
 * finished Fonos dialogue triggers GameOverByTest.
 */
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
if (Cameraa.GetComponent<Dialogue>().Finished && once == false){
StartCoroutine(PlayerPickUp());
once = true;
}
if (PickFinished && once && once2 == false)
if (Player.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsTag("pickup")){
// A normalizedTime above 1 means the state has played through at least once.
if (Player.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime > 1)
{
GetComponent<Animation>().Play("ChooseToKillObelisk");
once2 = true;
}
}


if (Fonos.GetComponent<Dialogue>().Finished && once3 == false){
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
