/*
 * Every 0.02 seconds, checks whether the player is left of this object with FoundKey and CupUsed
 * both set. When all three hold, it sets cutanim to 5, hides the text, pause menu, inventory and
 * main camera, switches the music to "suslast", activates Cam2 and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class JinController : MonoBehaviour {
	public GameObject Cam2;
	public Camera MainCamera;
	public GameObject Player;
	public GameObject MusicLevel;
	public bool FoundKey;
	public bool CupUsed;
	private bool once;
	
	
	public virtual IEnumerator Start() {
		for (;;) {
			if (!once) {
				if (Player.transform.position.x >= transform.position.x) {
				}
				else if (!FoundKey) {
				}
				else if (!CupUsed) {
				}
				else {
					((PointGo2)Player.GetComponent(typeof(PointGo2))).cutanim = 5;
					((Type)MainCamera.GetComponent(typeof(Type))).ShowText = false;
					((TouchPauseMenu)MainCamera.GetComponent(typeof(TouchPauseMenu))).enabled = false;
					((Inventory)MainCamera.GetComponent(typeof(Inventory))).Showing = false;
					MainCamera.orthographicSize = 1;
					((Camera)MainCamera.GetComponent(typeof(Camera))).enabled = false;
					((MusicRandom)MusicLevel.GetComponent(typeof(MusicRandom))).AudioName = "suslast";
					Cam2.SetActive(true);
					once = true;
					// Destroying the object also stops this coroutine, so once only guards the
					// loop until then.
					Destroy(gameObject);
				}
			}
			yield return new WaitForSeconds(0.02f);
		}
	}
    public virtual void Main() {
    }
}
