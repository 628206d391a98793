/*
 * Declares a serializable description type and ObjectSimple. ObjectSimple requires a BoxCollider2D
 * and holds a list of those descriptions along with ObjectPos and ObjectDistance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class objectDescriptClass
{
    public string itemDesc;
    public string itemDescEng;
    public objectDescriptClass()
    {
    }
}
[Serializable]
[RequireComponent(typeof(BoxCollider2D))]
public class ObjectSimple : MonoBehaviour
{
    public List<objectDescriptClass> objectDescription;
    public Poss ObjectPos;
    public objDistance ObjectDistance;
    public ObjectSimple()
    {
        // The list is created here so it starts out non-null.
        objectDescription = new List<objectDescriptClass>();
    }
    public virtual void Main()
    {
    }
}
