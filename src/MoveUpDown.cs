/*
 * Once the object first becomes visible, an endless coroutine moves it along y between DownLimit
 * and UpLimit, starting downward, with one step about every 0.01 s.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class MoveUpDown : MonoBehaviour
{
    private bool Ok;
    public float UpLimit;
    public float DownLimit;
    public float UpSpeed;
    public float DownSpeed;
    private bool GoUp;
    private bool GoDown;
    public MoveUpDown()
    {
        Ok = true;
        GoDown = true;
    }
    public virtual IEnumerator OnBecameVisible()
    {
        // Only the first sight starts the endless loop; later ones would add another.
        if (!Ok) yield break;
        Ok = false;
        while (true)
        {
            if (GoUp)
            {
                if (!(transform.position.y >= UpLimit))
                {
                    Vector3 position = transform.position;
                    // Steps are a fixed size per iteration and are not scaled by frame time. For
                    // example, UpSpeed 5 moves 0.05 units each step, so the actual speed depends
                    // on how often steps run.
                    position.y += UpSpeed / 100;
                    transform.position = position;
                }
                else
                {
                    GoUp = false;
                    GoDown = true;
                }
            }
            if (GoDown)
            {
                // As with the upward test, y can pass DownLimit by up to one step before the
                // direction flips. GoUp set here only takes effect on the next iteration, because
                // the GoUp block has already run in this one.
                if (!(transform.position.y <= DownLimit))
                {
                    Vector3 position = transform.position;
                    position.y -= DownSpeed / 100;
                    transform.position = position;
                }
                else
                {
                    GoDown = false;
                    GoUp = true;
                }
            }
            yield return new WaitForSeconds(0.01f);
        }
    }
    // A deactivated object's loop stops with it; the next sight starts it again.
    public virtual void OnDisable()
    {
        Ok = true;
    }
    public virtual void Main()
    {
    }
}
