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
        bool z = true;
        // Only the first sight starts the endless loop; later ones would add another.
        if (!Ok) yield break;
        Ok = false;
        while (true)
        {
            if (GoRight == z)
            {
                if (!(transform.position.x >= RightLimit))
                {
                    float a = transform.position.x + Speed * Time.deltaTime;
                    Vector3 position = transform.position;
                    position.x = a;
                    transform.position = position;
                }
                else
                {
                    GoRight = false;
                    GoLeft = true;
                }
            }
            if (GoLeft == z)
            {
                if (!(transform.position.x <= LeftLimit))
                {
                    float a = transform.position.x - Speed * Time.deltaTime;
                    Vector3 position = transform.position;
                    position.x = a;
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
