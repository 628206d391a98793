using System;
using System.Collections;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class TvLightShake : MonoBehaviour {
    public float MaxAlpha = 0.6f;

    public string AudioName;

	public Transform me;

    /// <summary>
    /// Restarts on every enable; Unity stops the coroutine when the object is disabled.
    /// </summary>
    public void OnEnable()
    {
        StartCoroutine(Shake());
    }

    public IEnumerator Shake()
    {
        SpriteRenderer[] children = null;
        // Children are collected once, so renderers added later do not flicker.
        children = GetComponentsInChildren<SpriteRenderer>();
        while (true)
        {
            // The alpha can be negative, down to -0.3, which makes dark frames more frequent.
            float numba = UnityEngine.Random.Range((float)-0.3, MaxAlpha);
            int num = 0;
            SpriteRenderer[] array = children;
            int arrayLength = ((System.Array)array).Length;
            while (num < arrayLength)
            {
                Color temp = array[num].color;
                float a = temp.a = numba;
                Color b = array[num].color = temp;
                num++;
            }
            // Sound plays only on bright frames, e.g. 0.5 passes 0.9 as the third argument. If
            // MaxAlpha is 0.3 or less it never plays.
            if (numba > 0.3f && me)
            {
                AudioController.Play(AudioName, me, numba + 0.4f, 0f, 0f);
            }
            yield return new WaitForSeconds((float)UnityEngine.Random.Range((float)0.01, (float)0.2));
        }
    }

    public virtual void Main()
    {
    }
}
