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
		var isTrue = true;
		if (this.ChangePos == isTrue)
		{
			float newX = this.xx;
			Vector3 position = this.Player.transform.position;
			position.x = newX;
			this.Player.transform.position = position;
			float newY = this.yy;
			Vector3 position2 = this.Player.transform.position;
			position2.y = newY;
			this.Player.transform.position = position2;
		}
		if (this.FaceToRight == isTrue)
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

	public virtual void OnEnable()
	{
		var isTrue = true;
		if (this.ChangePos == isTrue)
		{
			float newX = this.xx;
			Vector3 position = this.Player.transform.position;
			position.x = newX;
			this.Player.transform.position = position;
			float newY = this.yy;
			Vector3 position2 = this.Player.transform.position;
			position2.y = newY;
			this.Player.transform.position = position2;
		}
		if (this.FaceToRight == isTrue)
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
