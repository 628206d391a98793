using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A character's lines, shown one after another while enabled. A tap moves to the next line
/// unless PreventChange holds it; GoNextByAnim moves on whatever PreventChange says. A tap on the
/// last line sets Finished.
/// </summary>
[System.Serializable]
public class Dialogue : MonoBehaviour
{
    public List<TextsClass> Texts = new List<TextsClass>();
    // Takes each line's FirstPersonPos; this object's own Animator takes SecondPersonPos.
    public GameObject Player;
    // Takes each line's CameraPos, when set.
    public GameObject CameraObject;
    public float xx;
    public float yy;
    public GUIStyle TextStyle;
    public GUIStyle TextStyleEng;
    public Color FirstPersonColor = Color.white;
    public Color SecondPersonColor = Color.white;
    public int DialogueNumber;
    public bool Finished;
    public bool PreventChange;

    void Update()
    {
        if (Input.GetMouseButtonDown(0) && PreventChange == false)
            GoNextByAnim();
    }

    public void GoNextByAnim()
    {
        if (Finished)
            return;
        if (DialogueNumber < Texts.Count - 1)
        {
            DialogueNumber++;
            // The first line keeps the poses its starter set (StartTalking, DoorSound, Guard1);
            // each later line sets its own.
            TextsClass line = Texts[DialogueNumber];
            if (Player)
                Player.GetComponent<Animator>().SetInteger("Position", line.FirstPersonPos);
            if (GetComponent<Animator>())
                GetComponent<Animator>().SetInteger("Position", line.SecondPersonPos);
            if (CameraObject)
                CameraObject.GetComponent<Animator>().SetInteger("Position", line.CameraPos);
        }
        else
            Finished = true;
    }

    void OnGUI()
    {
        if (Finished)
            return;
        TextsClass line = Texts[DialogueNumber];
        GUI.depth = -990;
        GUI.color = line.IsItFirstPerson ? FirstPersonColor : SecondPersonColor;
        GUIUtility.ScaleAroundPivot(new Vector2(Screen.width / 800f, Screen.height / 480f), Vector2.zero);
        if (PlayerPrefs.GetString("lang") == "eng") GUI.Label(new Rect(xx, yy, 800, 50), line.TextEng, TextStyleEng);
        else GUI.Label(new Rect(xx, yy, 800, 50), PersianFix.Persian.Fix(line.Text, 99), TextStyle);
    }
}
