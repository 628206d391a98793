/*
 * Saves display defaults, then moves to the next scene. Start applies the current resolution
 * full-screen, stores ResW, ResH, fx and Graphic, and after two seconds copies FPS into finalFPS;
 * Button waits 2.5 s more before loading LevelToLoad.
 */
using UnityEngine;
using System.Collections;

public class ResolutionChooser : MonoBehaviour {

	private float deltaTime;
	public float TextY,TextBgY;
	public GUIStyle TextStyle;
	public GUIStyle EngTextStyle;
	public  float FPS;
	public float finalFPS;
	string Graphic;
	float ScWidth, ScHeight,SaveChange;

	public string LevelToLoad;

	public IEnumerator Start()
	{
		Screen.SetResolution (Screen.width, Screen.height, true);
		ScWidth = Screen.width;
		ScHeight = Screen.height;

		PlayerPrefs.SetFloat ("ResW", Screen.width);
		PlayerPrefs.SetFloat ("ResH", Screen.height);
		PlayerPrefs.SetString ("fx", "on");
		PlayerPrefs.SetString ("Graphic", "High");
		PlayerPrefs.Save ();
		finalFPS = -1;
		yield return new WaitForSeconds (2);
		finalFPS = FPS;
		// Nothing else starts Button, which goes on to LevelToLoad.
		StartCoroutine (Button ());
	}

	void Update()
	{
		// Smooths frame time with weight 0.1: at 0.02 s, a 0.03 s frame gives 0.021, so FPS rounds
		// 47.6 to 48.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
		FPS = 1.0f / deltaTime;
		FPS = Mathf.RoundToInt(FPS);
	}
		
	public IEnumerator Button()
	{

		yield return new WaitForSeconds (0.5f);

		finalFPS = -1;
		SaveChange = 1;
		yield return new WaitForSeconds (2);
		Application.LoadLevel (LevelToLoad);


	}

}
