/*
 * Crossfades the Animator to a named state, either at once or only after a call count exceeds a
 * threshold redrawn at random on each call.
 */
using UnityEngine;

[System.Serializable]
public class ChangeAnimByAnimator : MonoBehaviour 
{
	public int Times;
    public int MinTimes = 1;
    public int MaxTimes = 5;
    public int AfterTimes;

	public void ChangeAnimaToOnce (string AnimationName) 
	{
		
			Times ++;
		     AfterTimes = Random.Range(MinTimes, MaxTimes);
	         if (Times > AfterTimes)
             {
				// The last argument, a normalized time offset of 0.5, starts the target state
				// halfway through.
				GetComponent<Animator>().CrossFade(AnimationName, 0.5f, -1, 0.5f);
				Times = 0;
             }

    }
    	 
     public void ChangeAnimToLoop(string AnimationName)
        {
    		GetComponent<Animator>().CrossFade(AnimationName, 0.9f, -1, 0.5f);
        }

}
