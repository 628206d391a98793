using UnityEngine;
using System.Collections;

[System.Serializable]
public class LastFonosTalkController : MonoBehaviour  {

public GameObject Player;
public GameObject Fonos;

public GameObject Card;
public GameObject Tablet;

public GameObject BombDialogue;
public GameObject CameraCard;
public GameObject CameraNews;

/// <summary>
/// Both flags are reused as phase switches by the successive loops.
/// </summary>
private bool once1 = true;
private bool once2 = false;

public virtual IEnumerator  Start (){
Player.GetComponent<PointGo2>().DisableWalking = true;

while(once1){
if (Fonos.GetComponent<Dialogue>().DialogueNumber == 19){
Card.SetActive(true);
once1 = false;
once2 = true;
}
yield return new WaitForSeconds (0.01f);
}

while(once2){
if (Card == null)
{
CameraCard.SetActive(true);
once2 = false;
}
yield return new WaitForSeconds (0.01f);
}

while(once2 == false){
if (BombDialogue.GetComponent<Dialogue>().DialogueNumber  == 15)
Tablet.SetActive(true);
if (BombDialogue.GetComponent<Dialogue>().Finished)
{
CameraNews.SetActive(true);
once2 = true;
}
yield return new WaitForSeconds (0.01f);
}

while(once2){
if (CameraNews.GetComponent<Dialogue>().Finished && once1 == false)
{
Player.GetComponent<PointGo2>().FacingRight = true;
once1 = true;
}
if (Player.transform.position.x < Fonos.transform.position.x)
{
GetComponent<FadeOutGoLevel>().enabled = true;
once2 = false;
}
yield return new WaitForSeconds (0.01f);
}
}

public virtual void  Main (){
}

}
