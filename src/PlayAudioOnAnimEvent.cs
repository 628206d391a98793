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
		var isTrue = true;
		if (!((bool) (UnityEngine.Object) this.ListenerObject))
		{
			if (this.TransformMode == isTrue)
			{
				AudioController.Play(AudioName, this.transform, ((float) 1), ((float) 0), ((float) 0));
			}
			if (!this.TransformMode)
			{
				AudioController.Play(AudioName, ((float) 1), ((float) 0), ((float) 0));
			}
		}
		if ((bool) (UnityEngine.Object) this.ListenerObject)
		{
			AudioController.Play(AudioName, this.ListenerObject, ((float) 1), ((float) 0), ((float) 0));
		}
	}

	public virtual void StopAudio(string AudioName)
	{
		AudioController.Stop(AudioName, 0.5f);
	}
}
