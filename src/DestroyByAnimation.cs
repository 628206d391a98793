/*
 * Destroys this GameObject when Dest is called with 1; any other argument leaves it in place.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyByAnimation : MonoBehaviour
{
    public DestroyByAnimation()
    {
    }

    public virtual void Dest(int OkToDest)
    {
        if (OkToDest == 1)
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
