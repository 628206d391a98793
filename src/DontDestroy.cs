/*
 * Keeps its object across scene loads and destroys it once the loaded scene is neither its
 * starting scene nor listed in DontDestroyOn.
 */
using UnityEngine;

public class DontDestroy : MonoBehaviour
{
	public string[] DontDestroyOn;

	private string thisLevel;

	public virtual void Awake()
	{
		thisLevel = Application.loadedLevelName;
		DontDestroyOnLoad(this.gameObject);
	}

	public virtual void Update()
	{
		// An empty list keeps the object in every scene.
		bool listed = DontDestroyOn.Length == 0 || Application.loadedLevelName == thisLevel;
		for (int i = 0; i < DontDestroyOn.Length; i++)
		{
			if (Application.loadedLevelName == DontDestroyOn[i])
			{
				listed = true;
			}
		}
		if (!listed)
		{
			Destroy(this.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
