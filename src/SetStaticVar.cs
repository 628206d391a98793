/*
 * SetStaticVariable writes SetBool into the static GunRange.Unlimited.
 */
using UnityEngine;

public class SetStaticVar : MonoBehaviour {

	public bool SetBool;
	public void SetStaticVariable(){
		GunRange.Unlimited = SetBool;
	}
}
