using UnityEngine;

[System.Serializable]
public class SaveSystem : MonoBehaviour
{

	public	virtual  void  Start (){
		// Sets "SavedLevel" only; it reaches disk at the next PlayerPrefs save.
		PlayerPrefs.SetString("SavedLevel", Application.loadedLevelName);
	}
}
