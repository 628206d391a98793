/*
 * Escape quits the application and the Menu key reloads the current scene.
 */
using UnityEngine;

public class EscToExit : MonoBehaviour
{
	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
		if (Input.GetKeyDown(KeyCode.Menu))
		{
			Application.LoadLevel(Application.loadedLevel);
		}
	}

	public virtual void Main()
	{
	}
}
