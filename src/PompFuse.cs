/*
 * When enabled, marks the Pomp object's PompKey as powered. PompKey's Start loop notices this
 * within 1.5 s and switches the lamp.
 */
using System;
using UnityEngine;

[Serializable]
public class PompFuse : MonoBehaviour
{
	public GameObject Pomp;

	public PompFuse()
	{
	}

	public virtual void OnEnable()
	{
		PompKey pompKey = this.Pomp.GetComponent(typeof(PompKey)) as PompKey;
		pompKey.PompHasPower = true;
	}
}
