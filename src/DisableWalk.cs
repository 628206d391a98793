/*
 * Sets DisableWalking on the Player's PointGo2 while this component is enabled and clears it when
 * disabled.
 */
using UnityEngine;

public class DisableWalk : MonoBehaviour
{
	public GameObject Player;

	public virtual void OnEnable()
	{
		((PointGo2)Player.GetComponent(typeof(PointGo2))).DisableWalking = true;
	}

	public virtual void OnDisable()
	{
		((PointGo2)Player.GetComponent(typeof(PointGo2))).DisableWalking = false;
	}

	public virtual void Main()
	{
	}
}
