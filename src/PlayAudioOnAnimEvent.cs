/*
 * Plays and stops AudioController sounds by name. The string parameters let animation events call
 * these methods.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayAudioOnAnimEvent : MonoBehaviour
{
	public bool TransformMode;

	public Transform ListenerObject;

	public PlayAudioOnAnimEvent()
	{
		this.TransformMode = true;
	}

	public virtual void PlayAudio(string AudioName)
	{
		// With no ListenerObject, TransformMode decides whether the sound follows this transform
		// or plays without a position. A ListenerObject that is set overrides both cases.
		if (!this.ListenerObject)
		{
			if (this.TransformMode)
			{
				AudioController.Play(AudioName, this.transform, 1f, 0f, 0f);
			}
			if (!this.TransformMode)
			{
				AudioController.Play(AudioName, 1f, 0f, 0f);
			}
		}
		if (this.ListenerObject)
		{
			AudioController.Play(AudioName, this.ListenerObject, 1f, 0f, 0f);
		}
	}

	public virtual void StopAudio(string AudioName)
	{
		AudioController.Stop(AudioName, 0.5f);
	}
}
