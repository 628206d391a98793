using UnityEngine;

[System.Serializable]
public class ChangeGameSpeed : MonoBehaviour 
{
	public float GameSpeed;
	
	public bool ChangeSpeed;
	 public void Update ()
	 {
	 	// Audio pitch follows the time scale so sound matches game speed.
	 	if (Input.GetKeyDown("space") || ChangeSpeed)
	 	{
	 		if (GetComponent<AudioSource>())
	 			GetComponent<AudioSource>().pitch =this.GameSpeed;
	 		Time.timeScale = this.GameSpeed;
	 	}
	 	// Each press raises the speed used on the next space press by 1.
	 	if (Input.GetKeyDown(KeyCode.RightArrow))
	 		this.GameSpeed +=1;
	 	// Releasing space, or ChangeSpeed being false while space is up, resets to normal speed.
	 	if (Input.GetKeyUp("space") || !ChangeSpeed && !Input.GetKey("space"))
	 	{
	 		if (GetComponent<AudioSource>())
	 			GetComponent<AudioSource>().pitch = 1;
	 		Time.timeScale = 1;		
	 	}

	 }
}
