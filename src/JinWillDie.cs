/*
 * Runs the trap animation sequence as soon as the component starts.
 */
using UnityEngine;

public class JinWillDie : MonoBehaviour {
	public virtual void Start() {
		GetComponent<Animation>().PlayQueued("JinRun", QueueMode.PlayNow);
		// JinInTrap waits for JinRun to finish, so it plays second.
		GetComponent<Animation>().PlayQueued("JinInTrap", QueueMode.CompleteOthers);
	}
	
	public virtual void Update() {
	}
    public virtual void Main() {
    }
}
