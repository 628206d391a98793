/*
 * On start, tints the SpriteRenderer to a near-black red (r 0.1, g 0, b 0.01) and leaves alpha
 * unchanged. Color is a struct, so each channel must be read, changed and written back before it
 * takes effect.
 */
using System;
using UnityEngine;
[Serializable]
public class MakeBlack : MonoBehaviour
{
    public MakeBlack()
    {
    }
    public virtual void Start()
    {
        Color color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
        color.r = 0.1f;
        ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color;
        color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
        color.g = 0f;
        ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color;
        color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
        color.b = 0.01f;
        ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color;
    }
    public virtual void Main()
    {
    }
}
