using UnityEngine;

/// <summary>A character's lines.</summary>
[System.Serializable]
public class Dialogue : MonoBehaviour
{
    public int DialogueNumber;
    public bool Finished;
    public bool PreventChange;

    public void GoNextByAnim()
    {
    }
}
