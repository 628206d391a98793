using UnityEngine;

/// <summary>Set by BattleCry once the jin is dealt with.</summary>
[System.Serializable]
public class JinCheck : MonoBehaviour
{
    public bool BoolOk;
}
