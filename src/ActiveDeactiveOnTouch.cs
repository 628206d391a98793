/*
 * On the first mouse click on this object's collider, turns on up to three assigned objects and
 * turns off up to three others, skipping empty slots. Later clicks change nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class ActiveDeactiveOnTouch : MonoBehaviour
{
    public GameObject ObjToActive1;
    public GameObject ObjToActive2;
    public GameObject ObjToActive3;
    public GameObject ObjToDeactive1;
    public GameObject ObjToDeactive2;
    public GameObject ObjToDeactive3;
    private bool once;

    public ActiveDeactiveOnTouch() { }

    public virtual void OnMouseDown()
    {
        if (!once)
        {
            if (ObjToActive1) ObjToActive1.SetActive(true);
            if (ObjToActive2) ObjToActive2.SetActive(true);
            if (ObjToActive3) ObjToActive3.SetActive(true);
            if (ObjToDeactive1) ObjToDeactive1.SetActive(false);
            if (ObjToDeactive2) ObjToDeactive2.SetActive(false);
            if (ObjToDeactive3) ObjToDeactive3.SetActive(false);
            // Set after the toggles, so every later click is ignored.
            once = true;
        }
    }

    public virtual void Main() { }
}
