/*
 * Plays background sound through two AudioSources added to this object, both at volume MizaneSeda.
 * The first plays SoundClip at pitch 0.92, and the second replays SoundClip2 at a random pitch
 * every 8.5 to 13 seconds. Unless the current scene is DestroyLevel or DestroyLevel2, objectt is
 * kept across scene loads. Update destroys this object as soon as a scene with either name is
 * loaded or DeleteBul is set.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;
[Serializable]
public class MusicManager : MonoBehaviour
{
    public bool loopp;
    public AudioClip SoundClip;
    private AudioSource SoundSource;
    public AudioClip SoundClip2;
    private AudioSource SoundSource2;
    public float MizaneSeda;
    public string DestroyLevel;
    public string DestroyLevel2;
    public bool DeleteBul;
    public Transform objectt;
    public MusicManager()
    {
        loopp = true;
    }
    public virtual void Awake()
    {
        if (DeleteBul)
        {
            Object.Destroy(objectt.gameObject);
        }
        if (Application.loadedLevelName != DestroyLevel && Application.loadedLevelName != DestroyLevel2)
        {
            Object.DontDestroyOnLoad(objectt);
        }
        SoundSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        SoundSource.volume = MizaneSeda;
        if (loopp)
        {
            SoundSource.loop = true;
        }
        SoundSource2 = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        SoundSource2.volume = MizaneSeda;
        if (loopp)
        {
            SoundSource2.loop = true;
        }
    }
    public virtual IEnumerator Start()
    {
        if (!SoundSource.isPlaying)
        {
            SoundSource.clip = SoundClip;
            SoundSource.pitch = 0.92f;
            SoundSource.Play();
        }
        SoundSource2.clip = SoundClip2;
        while (true)
        {
            // Play restarts the clip from the beginning on each pass, so even a looping SoundClip2
            // is cut off and restarted at a new pitch between 0.4 and 0.9.
            SoundSource2.pitch = UnityEngine.Random.Range(0.4f, 0.9f);
            SoundSource2.Play();
            yield return new WaitForSeconds(UnityEngine.Random.Range(8.5f, 13f));
        }
    }
    public virtual void Update()
    {
        if (DeleteBul || Application.loadedLevelName == DestroyLevel || Application.loadedLevelName == DestroyLevel2)
        {
            Object.Destroy(gameObject);
        }
    }
    public virtual void Main()
    {
    }
}
