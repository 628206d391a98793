/*
 * Menu button handlers. Each one plays "uibtn", waits one scaled second so the sound can be heard,
 * and then reloads the current scene, opens the menu scene or loads LevelName.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

[System.Serializable]
public class Ui3Menu : MonoBehaviour {

	public string LevelName;

	public void ResetScene (){
		StartCoroutine(ResetScene2()		);
	}
	
	public void Exit (){
		StartCoroutine(Exit2()		);
	}	
	
	public void GoLevel(){
		StartCoroutine(GoLevel2()		);
	}
	
	public IEnumerator ResetScene2 (){
		AudioController.Play("uibtn");
		yield return new WaitForSeconds(1 );
		SceneManager.LoadScene(SceneManager.GetActiveScene().name);
	}
	
	public IEnumerator Exit2 (){
		AudioController.Play("uibtn");
		yield return new WaitForSeconds(1 );
		SceneManager.LoadScene("02.MenuSound");
	}
	
	public IEnumerator GoLevel2 (){
		AudioController.Play("uibtn");
		yield return new WaitForSeconds(1 );
		// An empty LevelName leaves the player in the current scene after the sound.
		if(LevelName != "")
		SceneManager.LoadScene(LevelName);
	}
	
}
