using UnityEngine;

/// <summary>Counts the checks ticked off (CheckLister adds one as each is disabled).</summary>
[System.Serializable]
public class OutOfHome : MonoBehaviour
{
    public int CheckList;
}
