/*
 * Types out, letter by letter, the description of the object tapped while ShowText is on, then
 * clears it after a pause. Update raycasts at each new press and keeps the hit object. An enabled
 * Objects description comes first, then an enabled ObjectSimple one, each in the language
 * PlayerPrefs names. The TypeText coroutine grows currentWord, and OnGUI draws it every frame in
 * an 800x480 layout. Starting a new text stops the old typing.
 */
using UnityEngine;
using System.Collections;

/// <summary>Shows a tapped object's description, on the main camera.</summary>
[System.Serializable]
public class Type : MonoBehaviour
{
    public bool ShowText;
    public bool Clicked;

    // Layout in the 800x480 screen.
    public float xx;
    public float yy;
    public GUIStyle TextStyle;
    public GUIStyle TextStyleEng;

    private string currentWord = string.Empty;
    /// <summary>
    /// Each letter takes 0.05 s, and the text clears 5 s after the last one: a 20-letter line shows
    /// in 1 s and is gone 6 s after it starts. WaitForSeconds counts scaled time, so the typing
    /// halts while timeScale is 0.
    /// </summary>
    private float letterPause = 0.05f;
    private float CleanTime = 5f;
    private GameObject Tapped;
    private GameObject Player;

    void Start()
    {
        Player = GameObject.Find("Player");
    }

    void Update()
    {
        // Each tap starts afresh: Objects sets Clicked once this tap's object is picked up.
        if (Input.GetMouseButtonDown(0) && Camera.main)
        {
            Clicked = false;
            Tapped = null;
            RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            // An object is kept only if ShowText is on at the moment of the press.
            if (ShowText && hit)
                Tapped = hit.collider.gameObject;
        }
        if (ShowText && Tapped)
        {
            string text = null;
            Objects objects = Tapped.GetComponent<Objects>();
            ObjectSimple simple = Tapped.GetComponent<ObjectSimple>();
            if (objects && objects.enabled && objects.itemDescription.Count > 0)
                text = PlayerPrefs.GetString("lang") == "eng" ? objects.itemDescription[0].itemDescEng : objects.itemDescription[0].itemDesc;
            else if (simple && simple.enabled && simple.objectDescription.Count > 0)
            {
                // A Near object is read only once the player stands beside it.
                if (simple.ObjectDistance == objDistance.Near && Mathf.Abs(Player.transform.position.x - Tapped.transform.position.x) >= 0.5f)
                    return;
                text = PlayerPrefs.GetString("lang") == "eng" ? simple.objectDescription[0].itemDescEng : simple.objectDescription[0].itemDesc;
            }
            // Clearing Tapped starts the text once per tap. If neither component has a
            // description, nothing is typed.
            Tapped = null;
            if (text != null)
            {
                // Stopping the earlier typing also drops its pending clear, so that clear cannot
                // wipe the new text early.
                StopAllCoroutines();
                StartCoroutine(TypeText(text));
            }
        }
    }

    IEnumerator TypeText(string word)
    {
        currentWord = string.Empty;
        foreach (char letter in word.ToCharArray())
        {
            currentWord += letter;
            yield return new WaitForSeconds(letterPause);
        }
        yield return new WaitForSeconds(CleanTime);
        currentWord = string.Empty;
    }

    public virtual void OnGUI()
    {
        if (ShowText)
        {
            GUI.depth = -990;
            // The scale is applied from the top-left corner. On a 1600x960 screen, xx, yy and the
            // label size all double.
            GUIUtility.ScaleAroundPivot(new Vector2(Screen.width / 800f, Screen.height / 480f), Vector2.zero);
            // Persian text is shaped by PersianFix with a line length of 99; English is drawn as
            // it is.
            if (PlayerPrefs.GetString("lang") == "eng") GUI.Label(new Rect(xx, yy, 800, 50), currentWord, TextStyleEng);
            else GUI.Label(new Rect(xx, yy, 800, 50), PersianFix.Persian.Fix(currentWord, 99), TextStyle);
        }
    }
}
