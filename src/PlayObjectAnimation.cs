/*
 * Each time this object is enabled, plays the clip AnimName on Objectt's Animation component.
 */
using UnityEngine;

[System.Serializable]
public class PlayObjectAnimation : MonoBehaviour  {

public GameObject Objectt;
public string AnimName;

public virtual void  OnEnable (){
Objectt.GetComponent<Animation>().Play(AnimName);
}

public virtual void  Main (){
}

}
