/*
 * Once the object first becomes visible, an endless coroutine moves it along x between LeftLimit
 * and RightLimit, starting leftward. Each step, about every 0.01 s, shifts x by Speed times that
 * frame's deltaTime.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class MoveBackAndForth : MonoBehaviour
{
    private bool Ok;
    public float RightLimit;
    public float LeftLimit;
    public float Speed;
    private bool GoRight;
    private bool GoLeft;
    public MoveBackAndForth()
    {
        Ok = true;
        GoLeft = true;
    }
    public virtual IEnumerator OnBecameVisible()
    {
        // Only the first sight starts the endless loop; later ones would add another.
        if (!Ok) yield break;
        Ok = false;
        while (true)
        {
            if (GoRight)
            {
                // The >= test only stops movement after a step lands on or past the limit, so x
                // can overshoot by up to one step. For example, RightLimit 2, x 1.95 and a step of
                // 0.1 give 2.05 before the direction flips.
                if (!(transform.position.x >= RightLimit))
                {
                    Vector3 position = transform.position;
                    position.x += Speed * Time.deltaTime;
                    transform.position = position;
                }
                else
                {
                    // Setting GoLeft here lets the GoLeft block below move the object left within
                    // this same step.
                    GoRight = false;
                    GoLeft = true;
                }
            }
            if (GoLeft)
            {
                if (!(transform.position.x <= LeftLimit))
                {
                    Vector3 position = transform.position;
                    position.x -= Speed * Time.deltaTime;
                    transform.position = position;
                }
                else
                {
                    GoLeft = false;
                    GoRight = true;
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
