using UnityEngine;

[System.Serializable]
//script to change the animation speed by animation dontt
public class ChangeAnimationSpeedByEvent : MonoBehaviour 
{
    public float MinSpeed;
    public float MaxSpeed;
		
     public void AnimationSpeed (float AnimSpeed)
        {
    		// This changes only the default clip's speed, whichever clip is playing.
    		GetComponent<Animation>()[GetComponent<Animation>().clip.name].speed = AnimSpeed;
        }
       /// <summary>
       /// The parameter is unused. The speed is drawn between MinSpeed and MaxSpeed.
       /// </summary>
       public void RandomSpeed (float RndPutZero)
        {
        	//put 0 to work StartWalkRndSpeed
        	GetComponent<Animation>()[GetComponent<Animation>().clip.name].speed = Random.Range(MinSpeed, MaxSpeed);
        }
}
