using UnityEngine;

/// <summary>Shows a tapped object's description, on the main camera.</summary>
[System.Serializable]
public class Type : MonoBehaviour
{
    public bool ShowText;
    public bool Clicked;
}
