[System.Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.BoxCollider2D))]
public class IfTouchBoolean : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// True only while the pointer is held down on this object's collider, which OnMouse events
    /// need.
    /// </summary>
    public bool @bool;

    public void OnMouseDown()
    {
        @bool = true;
    }

    public void OnMouseUp()
    {
        @bool = false;
    }
}
