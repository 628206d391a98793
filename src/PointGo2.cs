using UnityEngine;

/// <summary>Walking by tap, on the Player.</summary>
[System.Serializable]
public class PointGo2 : MonoBehaviour
{
    public static RaycastHit2D hit;
    public static bool typekon;
    public bool AnimBool;
    public bool DisableRun;
    public bool DisableWalking;
    public bool FacingRight;
    public bool MidAnimation;
    public int cutanim;
    public Transform MainCamera;
}
