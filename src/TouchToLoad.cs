/*
 * Pressing the mouse on this object loads Level02 when continuee is set, and 02.MenuSound when
 * exit is set.
 */
using System;
using UnityEngine;

[Serializable]
public class TouchToLoad : MonoBehaviour
{
    public bool continuee;

    public bool exit;

    public virtual void OnMouseDown()
    {
        if (continuee)
        {
            Application.LoadLevel("Level02");
        }
        if (exit)
        {
            Application.LoadLevel("02.MenuSound");
        }
    }

    public virtual void Main()
    {
    }
}
