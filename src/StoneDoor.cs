using UnityEngine;
using System.Collections;
using Rect = UnityEngine.Rect;

[System.Serializable]
public class StoneDoor : MonoBehaviour
{
	// Last STone Door scene
	
	public GameObject Player;
	public GameObject MainCamera;
	public GameObject Shadow;
	public GameObject Dust;
	private bool once;
	private bool once2;
	public Texture2D fadeOutTexture; // the texture that will overlay the screen. This can be a black image or a loading graphic
	private float fadeSpeed; // the fading speed
	public float alpha;
	private int fadeDir; // the direction to fade: in = -1 or out = 1

	public StoneDoor ()
	{
		once = true;
		fadeSpeed = 0.5f;
	}

	public virtual IEnumerator Start ()
	{
		float up_down = 0;
		Vector3 OldPlayerPos = this.transform.position;
		Vector3 OldShadowPos = Shadow.transform.position;
			
		
		while (once) {
			if (up_down < 0.03f) {
				Shadow.transform.position = new Vector3 (Shadow.transform.position.x , Shadow.transform.position.y + up_down, Shadow.transform.position.z);
				this.transform.position = new Vector3 (this.transform.position.x , this.transform.position.y + up_down, this.transform.position.z);
				up_down += 0.00001f;
			} else {
				up_down = 0;
				Player.transform.position = OldPlayerPos;
				Shadow.transform.position = OldShadowPos;
			}
			yield return new WaitForSeconds(0.01f);
		}
	}

	public virtual void Update ()
	{
		if (alpha > 0.99f && once2 == false && ((FadeOutAudio)this.GetComponent(typeof(FadeOutAudio))).Volume < 0.01f) {
			StartCoroutine (GoLevel ());
			once2 = true;
		}

	}

	public virtual IEnumerator Do ()
	{
		fadeDir = 1;

		yield return new WaitForSeconds(1);


		((FadeOutAudio)this.GetComponent(typeof(FadeOutAudio))).enabled = true;
		Dust.GetComponent<ParticleEmitter>().emit = false;
	}
		
	public virtual IEnumerator GoLevel ()
	{
		
		yield return new WaitForSeconds(2);
		Application.LoadLevel ("Episode03-03");
		
	}


	public virtual void OnGUI ()
	{
		// fade in or out depending on what fadeDir is equal to
		alpha += fadeDir * fadeSpeed * Time.deltaTime;
		alpha = Mathf.Clamp01(alpha);
		
		// change the color of the screen to new alpha value
		GUI.color = new Color(0, 0, 0, alpha);
		
		// always render loading stuff above all other gameObject
		GUI.depth = -1000;
		
		// draw black texture and fade alpha between 1 and 0 depending on the color set above
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
		
		if (alpha > 0.99f && fadeDir == 1)
			alpha = 1;
	}


}
