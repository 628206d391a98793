/*
 * Every frame copies ObjectToMoveWith's world position onto this object, so it follows that object
 * exactly.
 */
using System;
using UnityEngine;
[Serializable]
public class MoveAlong : MonoBehaviour
{
    public GameObject ObjectToMoveWith;
    public MoveAlong()
    {
    }
    public virtual void Update()
    {
        transform.position = ObjectToMoveWith.transform.position;
    }
    public virtual void Main()
    {
    }
}
