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

	/// <summary>
	/// Copies the player's x every frame; y and z stay as placed.
	/// </summary>
	public virtual void Update () {
		var playerX = Player.transform.position.x;
		var vector = this.transform.position;
		vector.x = playerX;
		this.transform.position = vector;
	}

	public virtual void Main () {
	}

}
