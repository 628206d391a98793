/*
 * Writes the given number into the Animator's "Position" integer, the same as
 * PositionSetOnEvent.PositionSet.
 */
using System;
using UnityEngine;

[Serializable]
public class pa : MonoBehaviour
{
	public pa()
	{
	}

	public virtual void PositionSetter(int PositionNumber)
	{
		((Animator) this.GetComponent(typeof(Animator))).SetInteger("Position", PositionNumber);
	}
}
