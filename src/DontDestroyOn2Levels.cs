/*
 * Carries its object across scene loads and destroys it on the first Update in a scene other than
 * DontDestroy1, DontDestroy2 or its starting scene.
 */
using UnityEngine;

public class DontDestroyOn2Levels : MonoBehaviour
{
	public string DontDestroy1;

	public string DontDestroy2;

	public string thisLevel;

	public virtual void Awake()
	{
		thisLevel = Application.loadedLevelName;
		DontDestroyOnLoad(this.gameObject);
	}

	public virtual void Update()
	{
		if (Application.loadedLevelName != DontDestroy1 && Application.loadedLevelName != DontDestroy2 && Application.loadedLevelName != thisLevel)
		{
			Destroy(this.gameObject);
		}
		else
		{
			DontDestroyOnLoad(this.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
