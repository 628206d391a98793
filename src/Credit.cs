/*
 * Scrolls this object upward at Speed units per second. While GoBack is set (true by default), it
 * loads the "04.Extra" scene once its y passes CreditExit or Escape is pressed.
 */
using System;
using UnityEngine;

[Serializable]
public class Credit : MonoBehaviour
{
    public float CreditExit;

    public float Speed;

    public bool GoBack;

    public Credit()
    {
        GoBack = true;
    }

    public virtual void Update()
    {
        Vector3 position = this.transform.position;
        position.y = this.transform.position.y + Speed * Time.deltaTime;
        this.transform.position = position;
        if (this.GoBack)
        {
            if (this.transform.position.y > this.CreditExit || Input.GetKeyDown(KeyCode.Escape))
            {
                Application.LoadLevel("04.Extra");
            }
        }
    }

    public virtual void Main()
    {
    }
}
