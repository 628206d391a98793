using UnityEngine;

/// <summary>Set by BattleCry once the last door's password is found.</summary>
[System.Serializable]
public class Open666 : MonoBehaviour
{
    public bool FoundPass;
}
