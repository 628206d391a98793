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
        bool z = true;
        playmusic = true;
        while (playmusic == z)
        {
            AudioController.Play(AudioName, (float)1, (float)0, (float)0);
            yield return new WaitForSeconds(UnityEngine.Random.Range(MinSec, MaxSec));
        }
    }
    public virtual void Main()
    {
    }
}
