/*
 * Shows a four-button pause menu in OnGUI while isPaused is set; Escape toggles the pause by
 * setting Time.timeScale to 0 or 1. Arrow and W/S keys move selectedIndex through menuOptions, and
 * Return sets clicked. OnGUI moves GUI focus to the selected button's name, and a button acts when
 * it is pressed, or when clicked is set and it holds focus.
 */
using UnityEngine;

[System.Serializable]
public class PauseMenu : MonoBehaviour {
    // Pauses and unpauses the game

    public bool isPaused;
    private string[] menuOptions = new string[4];
    public int selectedIndex;
    private bool clicked;
    public int FaseleLeft;
    public int FaseleUp;
    public int FaseleDokme1;
    public int FaseleDokme2;
    public int FaseleDokme3;
    public int FaseleDokme4;
    public int ErtefaDokme;
    public int TulDokme;
    public string Dokme1;
    public string Dokme2;
    public string Dokme3;
    public string Dokme4;

    public GUISkin MySkin;

    /// <summary>
    /// Wraps at the ends: with 4 items, up from 0 gives 3 and down from 3 gives 0. Any other
    /// direction returns the index unchanged.
    /// </summary>
    public virtual int menuSelection(string[] menuItems, int selectedItem, string direction) {
        // Depending on the direction, move the selected item up or down
        if (direction == "up") {
            if (selectedItem == 0) {
                selectedItem = menuItems.Length - 1;
            }
            else {
                selectedItem--;
            }
        }
        if (direction == "down") {
            if (selectedItem == (menuItems.Length - 1)) {
                selectedItem = 0;
            }
            else {
                selectedItem++;
            }
        }

        // Return the new selected item number
        return selectedItem;
    }

    // Main names the menu items the keys move between; nothing else calls it.
    public void Awake() {
        // Awake runs before any OnGUI, so the names exist before FocusControl reads them.
        Main();
    }

    public void Update() {
       if (Input.GetKeyDown("escape") && isPaused== false) {

        Time.timeScale = 0;
        isPaused = true;
      }

       else if (Input.GetKeyDown("escape") && isPaused ==true) {

        Time.timeScale = 1;
        isPaused = false;
      }


      int oldIndex = selectedIndex;
        if (Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.DownArrow)) {
            selectedIndex = menuSelection(menuOptions, selectedIndex, "down");
        }

        if (Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.UpArrow)) {
            selectedIndex = menuSelection(menuOptions, selectedIndex, "up");
        }
        if (Input.GetKeyDown(KeyCode.Return)) {
            clicked = true;
        }

        // Moving the selection cancels a pending Return.
        if (oldIndex != selectedIndex) {
            clicked = false;
        }
    }

    public void OnGUI() {

      GUI.skin = MySkin;

        // Scales all following GUI so the layout fields are in an 890×500 space; at 1780×1000, for
        // example, every rectangle doubles.
        GUIUtility.ScaleAroundPivot(new Vector2(Screen.width/ 890.0F, Screen.height / 500.0F), Vector2.zero);


        if (isPaused == true) {
          	GUI.SetNextControlName ("Tutorial");
          // Tutorial can take focus but does nothing when activated.
          if( GUI.Button(new Rect(FaseleLeft, FaseleDokme1 + FaseleUp,TulDokme, ErtefaDokme), Dokme1,"")  || (clicked == true))
          	if (GUI.GetNameOfFocusedControl() == "Tutorial") {
          		
          	}
          GUI.SetNextControlName ("Play");
          if(GUI.Button(new Rect(FaseleLeft,FaseleDokme2 + FaseleUp ,TulDokme, ErtefaDokme), Dokme2,"") || (clicked == true))
          	if (GUI.GetNameOfFocusedControl() == "Play") {
          		  	selectedIndex=0;
          	isPaused = false;
          	Time.timeScale = 1;

          	}
           GUI.SetNextControlName ("High Scores");
           if(GUI.Button(new Rect(FaseleLeft,FaseleDokme3 + FaseleUp,TulDokme, ErtefaDokme), Dokme3,"") || (clicked == true))
           	if (GUI.GetNameOfFocusedControl() == "High Scores") {
           			  	selectedIndex=0;
           	isPaused = false;
           	// timeScale is reset to 1 because it carries over into the loaded scene.
           	Application.LoadLevel("05.Level1");
           	Time.timeScale = 1;
           	}
          GUI.SetNextControlName ("Exit");
          if(GUI.Button(new Rect(FaseleLeft,FaseleDokme4 + FaseleUp,TulDokme, ErtefaDokme), Dokme4,"") || (clicked == true))
           	if (GUI.GetNameOfFocusedControl() == "Exit") {
		  	selectedIndex=0;

				isPaused = false;
				Time.timeScale = 1;
				Application.LoadLevel("03.MainMenu");
           }
      // The focus set here is what GetNameOfFocusedControl reports on later GUI passes, so Return
      // acts on the highlighted button.
      GUI.FocusControl(menuOptions[selectedIndex]);

        }
    }
    public void Main() {
        menuOptions[0] = "Tutorial";
        menuOptions[1] = "Play";
        menuOptions[2] = "High Scores";
        menuOptions[3] = "Exit";
    }
}
