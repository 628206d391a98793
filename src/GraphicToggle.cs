/*
 * Each of Low, Mid and High only writes its own level name to the Unity console.
 */
using System;
using UnityEngine;

[Serializable]
public class GraphicToggle : MonoBehaviour
{
	public GraphicToggle()
	{
	}

	public virtual void Low()
	{
		UnityEngine.Debug.Log("low");
	}

	public virtual void Mid()
	{
		UnityEngine.Debug.Log("Mid");
	}

	public virtual void High()
	{
		UnityEngine.Debug.Log("high");
	}

	public virtual void Main()
	{
	}
}
