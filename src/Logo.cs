/*
 * Each GUI pass draws yourtexture stretched over the whole screen. A depth of 1000 puts it behind
 * GUI drawn at lower depths.
 */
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
        GUI.DrawTexture(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), yourtexture);
    }
    public virtual void Main()
    {
    }
}
