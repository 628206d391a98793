/*
 * On start, loads DemoScene instead when the Demo flag is set.
 */
using UnityEngine;

public class IfDemo : MonoBehaviour {
    public bool Demo;
    public string DemoScene;

	// Use this for initialization
    public void Start () {
	    if (Demo == true)
            Application.LoadLevel(DemoScene);
	}
}
