using UnityEngine;

[System.Serializable]
public class SaveSystem : MonoBehaviour
{

	public	virtual  void  Start (){
		// Names this scene under "GameLevel", the key the main menu resumes from; it reaches disk at the next PlayerPrefs save.
		PlayerPrefs.SetString("GameLevel", Application.loadedLevelName);
	}
}
