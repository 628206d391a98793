using UnityEngine;

/// <summary>The player's footsteps.</summary>
[System.Serializable]
public class PlayerFoot : MonoBehaviour
{
    public string AudioWalk = "walk";
    public string AudioRun = "run";
    public bool Run;
}
