/*
 * When Player enters this 2D trigger, KhMove's ChangeAbility and MainPlayerIsKh are cleared and
 * the main camera follows Player. Leaving the trigger while below y = 0 sets ChangeAbility again.
 */
using UnityEngine;

[System.Serializable]
public class ChangePlayerDisable : MonoBehaviour
{
public GameObject Kh;
public Transform Player;
public void OnTriggerEnter2D(Collider2D coll)
{
	if (coll.transform == Player)
	{
		Kh.GetComponent<KhMove>().ChangeAbility = false;
		Kh.GetComponent<KhMove>().MainPlayerIsKh = false;
		Camera.main.GetComponent<CameraFollow>().target = Player;
	}
}
public void OnTriggerExit2D(Collider2D coll)
{
	if (coll.transform == Player)
	    if (!(Player.transform.position.y >= 0))
		Kh.GetComponent<KhMove>().ChangeAbility = true;
}
}
