/*
 * Sets this object's X to the player's X every frame and keeps its own Y and Z, so it follows the
 * player horizontally.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ForgroundMove : MonoBehaviour {

	 public GameObject Player;
	 private float PosNow;
	public ForgroundMove() {
	}

	public virtual void Start () {
		PosNow = this.transform.position.x;
	}

	public virtual void Update () {
		var position = this.transform.position;
		position.x = Player.transform.position.x;
		this.transform.position = position;
	}

	public virtual void Main () {
	}

}
