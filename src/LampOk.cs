/*
 * When enabled, marks Keyy's LampKey as lamp-ok, switches on any assigned ToActive objects and
 * switches off ObjDeactive1 if it is assigned; only Keyy must be set.
 */
using UnityEngine;

[System.Serializable]
public class LampOk : MonoBehaviour  {

public GameObject Keyy;
public GameObject Obj1ToActive;
public GameObject Obj2ToActive;
public GameObject Obj3ToActive;
public GameObject Obj4ToActive;
public GameObject ObjDeactive1;

public virtual void  OnEnable (){
Keyy.GetComponent<LampKey>().LampIsOk = true;
if (Obj1ToActive)
Obj1ToActive.SetActive(true);
if (Obj2ToActive)
Obj2ToActive.SetActive(true);
if (Obj3ToActive)
Obj3ToActive.SetActive(true);
if (Obj4ToActive)
Obj4ToActive.SetActive(true);
if (ObjDeactive1)
ObjDeactive1.SetActive(false);
}

public virtual void  Main (){
}

}
