/*
 * Draws a full-screen black overlay on each GUI call and moves its alpha by fadeDir times
 * fadeSpeed times the frame time, toward opaque when fadeDir is 1 or toward clear when it is -1.
 */
using UnityEngine;

public class CamFade : MonoBehaviour
{
	
   public float fadeSpeed = 1;
   private int drawDepth = -1000;
   public float alpha = 1; 
   public int fadeDir = -1;
   
   
   
   void OnGUI()
   {
     alpha += fadeDir*fadeSpeed*Time.deltaTime;
     alpha = Mathf.Clamp01(alpha);
      GUI.color = new Color(0,0,0,alpha);
      GUI.depth = drawDepth;
      GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),Texture2D.whiteTexture);
      
      // Near the end of a darkening fade, alpha snaps straight to fully opaque.
      if(alpha > 0.9f)
      {
      if(fadeDir == 1)
      alpha = 1;
      }
      
      
      if(alpha < 0.02f)
      {
      if(fadeDir == -1)
      alpha = 0;
      }
   }
}
