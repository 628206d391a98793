/*
 * Writes the given number into this object's Animator "Position" integer parameter, so an
 * animation event can call it.
 */
using System;
using UnityEngine;

[Serializable]
public class PositionSetOnEvent : MonoBehaviour
{
	public int AnimPosNumber;

	public PositionSetOnEvent()
	{
	}

	public virtual void PositionSet(int PositionNumber)
	{
		((Animator) this.GetComponent(typeof(Animator))).SetInteger("Position", PositionNumber);
	}
}
