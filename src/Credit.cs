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
        bool @bool = default(bool);
        @bool = true;
        float a = default(float);
        a = this.transform.position.y + Speed * Time.deltaTime;
        Vector3 b = default(Vector3);
        Vector3 h = default(Vector3);
        h = (b = this.transform.position);
        float i = default(float);
        h.y = (i = a);
        Vector3 j = default(Vector3);
        this.transform.position = (j = h);
        if (this.GoBack == @bool)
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
