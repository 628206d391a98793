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

    // Layout in the 800x480 screen: the first icon's corner and the icons' size.
    public float xx = 10;
    public float yy = 410;
    public float IconSize = 60;
    public Texture SelectedTex;
    public GUIStyle TextStyle;
    public GUIStyle TextStyleEng;

    void Update()
    {
        // Objects sets adding when its pickup has faded: the object PointGo2.hit names joins the items.
        if (adding)
        {
            if (item.Count < 10)
            {
                Objects[] scripts = GameObject.Find(PointGo2.hit.collider.name).GetComponentsInChildren<Objects>();
                Objects picked = scripts[scripts.Length - 1];
                itemClass itemToAdd = new itemClass();
                itemToAdd.itemName = picked.gameObject.name;
                if (picked.itemDescription.Count > 0)
                    itemToAdd.itemDesc = PlayerPrefs.GetString("lang") == "eng" ? picked.itemDescription[0].itemDescEng : picked.itemDescription[0].itemDesc;
                itemToAdd.itemIcon = picked.itemIcon;
                item.Add(itemToAdd);
            }
            adding = false;
        }
        // The script that used the selected item sets removing: the item leaves and nothing stays selected.
        if (removing)
        {
            if (selected)
                item.Remove(item.Find(x => x.itemName == NeedName));
            selected = false;
            NeedName = string.Empty;
            removing = false;
        }
    }

    public void OnGUI()
    {
        if (Showing)
        {
            GUI.depth = -950;
            GUIUtility.ScaleAroundPivot(new Vector2(Screen.width / 800f, Screen.height / 480f), Vector2.zero);
            for (int i = 0; i < item.Count; i++)
            {
                Rect place = new Rect(xx + i * (IconSize + 5), yy, IconSize, IconSize);
                if (selected && item[i].itemName == NeedName)
                {
                    GUI.DrawTexture(place, SelectedTex);
                    if (PlayerPrefs.GetString("lang") == "eng") GUI.Label(new Rect(xx, yy - 50, 800, 50), item[i].itemDesc, TextStyleEng);
                    else GUI.Label(new Rect(xx, yy - 50, 800, 50), PersianFix.Persian.Fix(item[i].itemDesc, 99), TextStyle);
                }
                // A tap selects the item to use on the world; a tap on the selected one lets it go.
                if (GUI.Button(place, item[i].itemIcon, string.Empty))
                {
                    if (selected && item[i].itemName == NeedName)
                    {
                        selected = false;
                        NeedName = string.Empty;
                    }
                    else
                    {
                        selected = true;
                        NeedName = item[i].itemName;
                    }
                }
            }
        }
    }
}
