/*
 * Plays and stops sounds on a half-second timeline, with Timer derived as in the other cut-scene
 * scripts. Each AudioClass entry is checked for an exact match on StartTime or EndTime. A shared
 * once flag is cleared by each start or stop and restored by a coroutine 1 s later. An event
 * therefore fires on only one frame of its tick, and while the flag is cleared no other entry's
 * event is handled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class AudioClass
{
    public int StartTime;

    public int EndTime;

    public string SoundName;

    public float SoundVolume;

    public float FadeTime;

    public bool Stop;

    public AudioClass()
    {
    }
}

[Serializable]
public class CutSceneAudio : MonoBehaviour
{
    public List<AudioClass> Cinematic;

    public int Timer;

    private float startTime;

    private bool once;

    private int i;

    public CutSceneAudio()
    {
        Cinematic = new List<AudioClass>();
        once = true;
    }

    public virtual void Start()
    {
        this.startTime = Time.time;
    }

    public virtual void Update()
    {
        this.Timer = (int)((Time.time - this.startTime) * 2);
        Vector3 a = this.transform.position;
        float sizee = Camera.main.orthographicSize;
        for (i = 0; i < Cinematic.Count; i++)
        {
            if (Cinematic[i].StartTime == Timer && once)
            {
                once = false;
                AudioController.Play(Cinematic[i].SoundName, Cinematic[i].SoundVolume, 0f, 0f);
                StartCoroutine(Timerstart());
            }
            // An EndTime match acts only when Stop is set, and FadeTime is passed to
            // AudioController.Stop.
            if (Cinematic[i].EndTime == Timer && once)
            {
                if (Cinematic[i].Stop)
                {
                    once = false;
                    AudioController.Stop(Cinematic[i].SoundName, Cinematic[i].FadeTime);
                    StartCoroutine(Timerend());
                }
            }
        }
    }

    public virtual IEnumerator Timerstart()
    {
        yield return new WaitForSeconds(1f);
        this.once = true;
    }

    public virtual IEnumerator Timerend()
    {
        yield return new WaitForSeconds(1f);
        this.once = true;
    }

    public virtual void Main()
    {
    }
}
