/*
 * While enabled, repeatedly asks AudioController to play AudioName and then waits a random whole
 * number of seconds. OnDisable clears playmusic, which ends the loop.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class MusicRandom : MonoBehaviour
{
    public string AudioName;
    public int MinSec;
    public int MaxSec;
    private bool playmusic;
    public MusicRandom()
    {
        playmusic = true;
    }
    public virtual void OnEnable()
    {
        StartCoroutine(Player());
    }
    public virtual void OnDisable()
    {
        playmusic = false;
    }
    public virtual IEnumerator Player()
    {
        playmusic = true;
        while (playmusic)
        {
            AudioController.Play(AudioName, 1f, 0f, 0f);
            // The int overload excludes its maximum, so MinSec 5 and MaxSec 10 give waits of 5 to
            // 9 seconds.
            yield return new WaitForSeconds(UnityEngine.Random.Range(MinSec, MaxSec));
        }
    }
    public virtual void Main()
    {
    }
}
