/*
 * Pressing Escape loads the scene whose name is in LevelToGo.
 */
using UnityEngine;

public class EscToScene : MonoBehaviour
{
	public string LevelToGo;

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(LevelToGo);
		}
	}

	public virtual void Main()
	{
	}
}
