/*
 * Every frame sets the SpriteRenderer's color from Red, Green and Blue, which are given on a 0–255
 * scale. Each value is divided by 255, and alpha is left unchanged.
 */
using System;
using UnityEngine;
[Serializable]
public class MakeColor : MonoBehaviour
{
    public float Red;
    public float Green;
    public float Blue;
    public MakeColor()
    {
    }
    public virtual void Update()
    {
        // For example, Red 128 gives 128 / 255 ≈ 0.502. Values above 255 come out above 1, because
        // nothing here clamps them.
        float OutPutr = Red / 255f;
        Color color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
        color.r = OutPutr;
        ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color;
        float OutPutg = Green / 255f;
        color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
        color.g = OutPutg;
        ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color;
        float OutPutb = Blue / 255f;
        color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
        color.b = OutPutb;
        ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color;
    }
    public virtual void Main()
    {
    }
}
