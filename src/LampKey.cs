using UnityEngine;

/// <summary>A lamp's switch: while the lamp works (LampIsOk, set by LampOk and cleared by ifTouchLCD),
/// a tap turns it on or off; wait is true while it is on.</summary>
[System.Serializable]
public class LampKey : MonoBehaviour
{
    public bool LampIsOk;
    public bool wait;

    public virtual void OnMouseDown()
    {
        if (LampIsOk)
            wait = !wait;
    }
}
