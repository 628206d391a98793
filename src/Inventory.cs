using UnityEngine;
using System.Collections.Generic;

/// <summary>The items the player carries, on the main camera.</summary>
[System.Serializable]
public class Inventory : MonoBehaviour
{
    public List<itemClass> item = new List<itemClass>();
    public bool Showing;
    public bool adding;
    public bool removing;
    public bool selected;
    public string NeedName;
}
