/*
 * Each frame copies the kill counts from HealthObj's HealthController and shows JinKilled as a
 * Devil count on this TextMesh.
 */
using UnityEngine;

public class MiniGameScore : MonoBehaviour {
	public GameObject HealthObj;
	public int Score;
	public int Ghost;
	
	
	public virtual void Update() {
		Score = ((HealthController)HealthObj.GetComponent(typeof(HealthController))).JinKilled;
		Ghost = ((HealthController)HealthObj.GetComponent(typeof(HealthController))).GhostKilled;
		// Only counts above 1 use the plural, so 0 shows "0 Devil".
		if (Score > 1) {
			((TextMesh)GetComponent(typeof(TextMesh))).text = "You killed " + Score + " Devils";
		}
		else {
			((TextMesh)GetComponent(typeof(TextMesh))).text = "You killed " + Score + " Devil";
		}
	}
    public virtual void Main() {
    }
}
