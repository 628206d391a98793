/*
 * Crossfades the Animation component to a named clip, either at once or only after a randomly
 * chosen number of calls.
 */
using UnityEngine;

[System.Serializable]
public class ChangeAnimByAnim : MonoBehaviour 
{
    public int Times;
    public int MinTimes = 1;
    public int MaxTimes = 5;
    public int AfterTimes;
	public void ChangeAnimaToOnce (string AnimationName) 
	{
		     	Times ++;
		     // Random.Range with ints excludes MaxTimes, so with the defaults the threshold is 1
		     // to 4, redrawn on every call.
		     AfterTimes = Random.Range(MinTimes, MaxTimes);
	         if (Times > AfterTimes)
             {
             	GetComponent<Animation>().CrossFade(AnimationName, 0.5f);
            	Times = 0;
    		  }
    }
    public void ChangeAnimToLoop(string AnimationName)
	{
       		GetComponent<Animation>().CrossFade(AnimationName, 0.5f);
    }
}
