/*
 * Puts Obj at world x xx and y yy while keeping its z, and can also set its local x scale and its
 * Animator's Position integer. The same steps run in both Start and OnEnable, so they apply on
 * first activation and again on each re-activation.
 */
using System;
using UnityEngine;
[Serializable]
public class ObjectPositionSetter : MonoBehaviour
{
    public GameObject Obj;
    public float xx;
    public float yy;
    public float XxScale;
    public bool ChangeAnimPos;
    public int PositionNumber;
    public ObjectPositionSetter()
    {
    }
    public virtual void Start()
    {
        if (ChangeAnimPos)
        {
            ((Animator)Obj.GetComponent(typeof(Animator))).SetInteger("Position", PositionNumber);
        }
        // Transform.position returns a copy, so each axis is set on that copy and then written
        // back.
        Vector3 position = Obj.transform.position;
        position.x = xx;
        Obj.transform.position = position;
        position = Obj.transform.position;
        position.y = yy;
        Obj.transform.position = position;
        // XxScale 0 leaves the scale untouched. Any other value replaces local x; for example, -1
        // mirrors the object horizontally.
        if (XxScale != 0)
        {
            Vector3 scale = Obj.transform.localScale;
            scale.x = XxScale;
            Obj.transform.localScale = scale;
        }
    }
    public virtual void OnEnable()
    {
        if (ChangeAnimPos)
        {
            ((Animator)Obj.GetComponent(typeof(Animator))).SetInteger("Position", PositionNumber);
        }
        Vector3 position = Obj.transform.position;
        position.x = xx;
        Obj.transform.position = position;
        position = Obj.transform.position;
        position.y = yy;
        Obj.transform.position = position;
        if (XxScale != 0)
        {
            Vector3 scale = Obj.transform.localScale;
            scale.x = XxScale;
            Obj.transform.localScale = scale;
        }
    }
    public virtual void Main()
    {
    }
}
