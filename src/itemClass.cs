using UnityEngine;

/// <summary>One item held in the Inventory: its name (matched against a need), description and icon.</summary>
[System.Serializable]
public class itemClass
{
    public string itemName;
    public string itemDesc;
    public Texture itemIcon;
}
