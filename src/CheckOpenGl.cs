/*
 * Start switches the screen to the first reported resolution in fullscreen and records a
 * resolution label. OnGUI shows that label, the graphics memory and a smoothed FPS in a button at
 * height yy.
 */
using UnityEngine;

[System.Serializable]
public class CheckOpenGl : MonoBehaviour 
{

 private float deltaTime = 0.0f;
 public float yy;
 public float FPS;
 public string Resolutionn;
     public void Start () {
    Resolution[] resolutions = Screen.resolutions;
  

print (resolutions);
// Each pass overwrites the label, so it ends up as the last listed resolution.
foreach (Resolution resolution in resolutions)
	//check the screen resolution
Resolutionn = (resolution.width + "x" + resolution.height);

Screen.SetResolution(resolutions[0].width, resolutions[0].height, true);

}     
 
     public void OnGUI ()
     {
        // deltaTime eases toward the frame time, as in ResolutionChooser.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
		// For example, a smoothed frame time of 0.02 seconds gives 50 FPS.
		FPS = 1.0f / deltaTime;
        GUI.Button (new Rect (5, yy, 400, 20), "Res:"+ Resolutionn +"  GraphicRam:" + SystemInfo.graphicsMemorySize + "  FPS:"+FPS );
     }
}
