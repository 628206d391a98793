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
        float OutPutblue = 0.01f;
        float OutPutred = 0.1f;
        int OutPutgreen = 0;
        Color color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
        color.r = OutPutred;
        ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color;
        color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
        color.g = OutPutgreen;
        ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color;
        color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
        color.b = OutPutblue;
        ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color;
    }
    public virtual void Main()
    {
    }
}
