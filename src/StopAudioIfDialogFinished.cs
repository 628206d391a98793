/*
 * Checks every half second whether the Dialogue on this object has finished. The first time it
 * has, it stops the named audio with a fade. Clearing once then ends the coroutine.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class StopAudioIfDialogFinished : MonoBehaviour {

	public string AudioName;
	public float FadeTime;
	private bool once;
	
	public StopAudioIfDialogFinished (){
		once = true;
	}

	public IEnumerator Start (){
		while(once == true){
		if((GetComponent(typeof(Dialogue)) as Dialogue).Finished == true){
		AudioController.Stop (AudioName ,  FadeTime  );
		once = false;
		}	
		yield return new WaitForSeconds(0.5f);
		}	
	}
}
