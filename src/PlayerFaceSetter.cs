/*
 * Moves the player to (xx, yy) and sets which way it faces, both when the object starts and each
 * time it is enabled. Start and OnEnable run the same steps; on the first activation Unity calls
 * OnEnable before Start, so both run. Facing is set in two places: PointGo2.FacingRight and the
 * sign of the x scale. FaceToRight true gives a positive scale with FacingRight false. TurnToAmado
 * turns the player's HeadChanger off and TurnToSina turns it back on.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerFaceSetter : MonoBehaviour
{
	public GameObject Player;

	public bool FaceToRight;

	public bool ChangePos;

	public float xx;

	public float yy;

	public PlayerFaceSetter()
	{
	}

	public virtual void Start()
	{
		if (this.ChangePos)
		{
			// transform.position returns a Vector3 copy, so each edited copy must be assigned
			// back. z is never changed.
			Vector3 position = this.Player.transform.position;
			position.x = this.xx;
			this.Player.transform.position = position;
			Vector3 position2 = this.Player.transform.position;
			position2.y = this.yy;
			this.Player.transform.position = position2;
		}
		if (this.FaceToRight)
		{
			PointGo2 walker = this.Player.GetComponent(typeof(PointGo2)) as PointGo2;
			walker.FacingRight = false;
			Vector3 scale = this.Player.transform.localScale;
			// Both branches write the same magnitude and differ only in sign, so any other x scale
			// already on the player is replaced.
			scale.x = 0.09530669f;
			this.Player.transform.localScale = scale;
		}
		if (!this.FaceToRight)
		{
			PointGo2 walker2 = this.Player.GetComponent(typeof(PointGo2)) as PointGo2;
			walker2.FacingRight = true;
			Vector3 scale2 = this.Player.transform.localScale;
			scale2.x = -0.09530669f;
			this.Player.transform.localScale = scale2;
		}
	}

	public virtual void OnEnable()
	{
		if (this.ChangePos)
		{
			Vector3 position = this.Player.transform.position;
			position.x = this.xx;
			this.Player.transform.position = position;
			Vector3 position2 = this.Player.transform.position;
			position2.y = this.yy;
			this.Player.transform.position = position2;
		}
		if (this.FaceToRight)
		{
			PointGo2 walker = this.Player.GetComponent(typeof(PointGo2)) as PointGo2;
			walker.FacingRight = false;
			Vector3 scale = this.Player.transform.localScale;
			scale.x = 0.09530669f;
			this.Player.transform.localScale = scale;
		}
		if (!this.FaceToRight)
		{
			PointGo2 walker2 = this.Player.GetComponent(typeof(PointGo2)) as PointGo2;
			walker2.FacingRight = true;
			Vector3 scale2 = this.Player.transform.localScale;
			scale2.x = -0.09530669f;
			this.Player.transform.localScale = scale2;
		}
	}

	public virtual void TurnToAmado()
	{
		HeadChanger headChanger = this.Player.GetComponent(typeof(HeadChanger)) as HeadChanger;
		headChanger.enabled = false;
	}

	public virtual void TurnToSina()
	{
		HeadChanger headChanger = this.Player.GetComponent(typeof(HeadChanger)) as HeadChanger;
		headChanger.enabled = true;
	}
}
