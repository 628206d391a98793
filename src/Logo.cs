using System;
using UnityEngine;
[Serializable]
public class Logo : MonoBehaviour
{
    public Texture yourtexture;
    public Logo()
    {
    }
    public virtual void OnGUI()
    {
        GUI.depth = 1000;
        GUI.DrawTexture(new Rect((float)0, (float)0, (float)Screen.width, (float)Screen.height), yourtexture);
    }
    public virtual void Main()
    {
    }
}
