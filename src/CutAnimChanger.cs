/*
 * Provides one method that writes a given number into the cutanim field of the Player's PointGo2
 * component.
 */
using System;
using UnityEngine;

[Serializable]
public class CutAnimChanger : MonoBehaviour
{
    public GameObject Player;

    public virtual void CutAnimSetter(int CutAnimNumber)
    {
        ((PointGo2)this.Player.GetComponent(typeof(PointGo2))).cutanim = CutAnimNumber;
    }

    public virtual void Main()
    {
    }
}
