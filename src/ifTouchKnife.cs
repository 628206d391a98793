/*
 * On the first click, adds one to the Checkeds count of Checker's ifTouchJinDead component.
 */
using System;
using UnityEngine;

[Serializable]
public class ifTouchKnife : MonoBehaviour
{
    public GameObject Checker;
    private bool once;

    public ifTouchKnife() { }

    public virtual void OnMouseDown()
    {
        if (!once)
        {
            Checker.GetComponent<ifTouchJinDead>().Checkeds = Checker.GetComponent<ifTouchJinDead>().Checkeds + 1;
            // Each instance counts at most once, however often it is clicked.
            once = true;
        }
    }

    public virtual void Main() { }
}
