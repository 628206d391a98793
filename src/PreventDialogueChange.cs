/*
 * Start and Update have empty bodies, so the component runs no logic.
 */
using System;
using UnityEngine;

[Serializable]
public class PreventDialogueChange : MonoBehaviour
{
	public PreventDialogueChange()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
