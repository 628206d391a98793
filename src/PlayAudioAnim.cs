/*
 * Plays the AudioController clip AudioName at this transform each time the object is enabled.
 */
using UnityEngine;

[System.Serializable]
public class PlayAudioAnim : MonoBehaviour  {

public string AudioName;

public virtual void  OnEnable (){
AudioController.Play(AudioName,transform, 1, 0, 0);
}

public virtual void  Main (){
}

}
