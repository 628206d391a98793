/*
 * Activates ObjectToActive when this component is destroyed, including when its scene unloads.
 */
using UnityEngine;

public class EnableOnDestroy : MonoBehaviour
{
	public GameObject ObjectToActive;

	public virtual void OnDestroy()
	{
		ObjectToActive.SetActive(true);
	}

	public virtual void Main()
	{
	}
}
