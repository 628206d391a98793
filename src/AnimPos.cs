using UnityEngine;

/// <summary>The player's animation position, read by CameraCupController.</summary>
[System.Serializable]
public class AnimPos : MonoBehaviour
{
    public int Positionn;
}
