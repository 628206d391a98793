/*
 * Has only empty Start, Update and Main methods, so attaching it has no effect.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class CreditEndEng : MonoBehaviour {

	public CreditEndEng() {
	}

	public virtual void Start () {
	}

	public virtual void Update () {
	}

	public virtual void Main () {
	}

}
