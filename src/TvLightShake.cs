/*
 * While enabled, this repeatedly sets every child SpriteRenderer to one shared random alpha, every
 * 0.01 to 0.2 s, and plays AudioName on me when the alpha is high.
 */
using System;
using System.Collections;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class TvLightShake : MonoBehaviour {
    public float MaxAlpha = 0.6f;

    public string AudioName;

	public Transform me;

    public void OnEnable()
    {
        StartCoroutine(Shake());
    }

    public IEnumerator Shake()
    {
        SpriteRenderer[] children = GetComponentsInChildren<SpriteRenderer>();
        while (true)
        {
            // With MaxAlpha 0.6 the range runs from -0.3 to 0.6, so about a third of the draws are
            // negative.
            float alpha = UnityEngine.Random.Range(-0.3f, MaxAlpha);
            int i = 0;
            while (i < children.Length)
            {
                Color color = children[i].color;
                color.a = alpha;
                children[i].color = color;
                i++;
            }
            // The sound needs an alpha above 0.3 and an assigned me; an alpha of 0.5 passes 0.9.
            if (alpha > 0.3f && me)
            {
                AudioController.Play(AudioName, me, alpha + 0.4f, 0f, 0f);
            }
            yield return new WaitForSeconds(UnityEngine.Random.Range(0.01f, 0.2f));
        }
    }

    public virtual void Main()
    {
    }
}
