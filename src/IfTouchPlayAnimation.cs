using UnityEngine;
using System.Collections;

/// <summary>A tap plays the object's animation; EndAnimBool turns true once it has played out
/// (GuardFloor1 and WeSeeYou wait for it).</summary>
[System.Serializable]
public class IfTouchPlayAnimation : MonoBehaviour
{
    public bool EndAnimBool;

    public virtual IEnumerator OnMouseDown()
    {
        Animation anim = GetComponent<Animation>();
        anim.Play();
        while (anim.isPlaying)
            yield return null;
        EndAnimBool = true;
    }
}
