/*
 * Serialized component holding inspector references to dust, cracked-object and ground
 * GameObjects, plus a ground Y value.
 */
using System;
using UnityEngine;

[Serializable]
public class FallRigidBodyChecker : MonoBehaviour
{
	public GameObject DustObject;
	public GameObject CrackedObjects;
	public float GroundY;
	public GameObject GroundObject;
	private bool once;

	public FallRigidBodyChecker()
	{
	}

	public virtual void Main()
	{
	}
}
