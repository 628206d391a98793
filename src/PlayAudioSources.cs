/*
 * Puts the clip at index AudioNumber of Audio into the required AudioSource and plays it. An index
 * outside the array throws.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class PlayAudioSources : MonoBehaviour
{
	public AudioClip[] Audio;

	public PlayAudioSources()
	{
	}

	public virtual void PlayAudioSource(int AudioNumber)
	{
		this.GetComponent<AudioSource>().clip = this.Audio[AudioNumber];
		this.GetComponent<AudioSource>().Play();
	}
}
