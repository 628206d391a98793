/*
 * Loads the scene named in SceneName when Escape is pressed, which Unity also reports for the
 * Android back key.
 */
using UnityEngine;

[System.Serializable]
public class SecretCodes : MonoBehaviour
{
	public	string SceneName;
	
	public	virtual  void  Start (){
		
	}
	
	public	virtual  void  Update (){
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel(SceneName);
		}
	}
}
