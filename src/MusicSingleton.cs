/*
 * The first Awake claims the static instance and keeps its GameObject across scene loads, and any
 * later copy destroys its own GameObject. GetInstance returns the kept instance.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
[Serializable]
public class MusicSingleton : MonoBehaviour
{
    [NonSerialized]
    private static MusicSingleton instance;
    public MusicSingleton()
    {
    }
    public virtual void Awake()
    {
        if (instance != null && instance != this)
        {
            Object.Destroy(gameObject);
        }
        else
        {
            instance = this;
            Object.DontDestroyOnLoad(gameObject);
        }
    }
    public static MusicSingleton GetInstance()
    {
        return instance;
    }
    public virtual void Update()
    {
    }
}
