/*
 * Polls every 0.2 seconds until Eatable is set, then plays SeedEatable if an Animation component
 * exists and stops polling.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Seed : MonoBehaviour  {

public bool Eatable;

private bool once = false;

public virtual IEnumerator  Start (){

while(once == false){

if (Eatable){
if (GetComponent<Animation>() != null)
GetComponent<Animation>().Play("SeedEatable");
once = true;
}
yield return new WaitForSeconds (0.2f);
}
}

public virtual void  Main (){
}

}
