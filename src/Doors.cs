/*
 * Moves the Player to OtherDoor's x position, keeping y and z, after this door is clicked.
 */
using System.Collections;
using UnityEngine;

public class Doors : MonoBehaviour
{
	public GameObject Player;

	public GameObject OtherDoor;

	private bool once;

	public Doors()
	{
		once = true;
	}

	public virtual IEnumerator OnMouseDown()
	{
		// One click keeps polling every 0.01 seconds until the Player is within 0.5 units in x and
		// y, and clearing once then ends the loop and blocks later clicks.
		while (once)
		{
			if (Vector2.Distance(Player.transform.position, this.transform.position) < 0.5f)
			{
				Vector3 playerPosition = Player.transform.position;
				playerPosition.x = OtherDoor.transform.position.x;
				Player.transform.position = playerPosition;
				once = false;
			}
			yield return new WaitForSeconds(0.01f);
		}
	}

	public virtual void Main()
	{
	}
}
