/*
 * Declares a private flag and an empty Main, and has no Unity callbacks.
 */
using UnityEngine;

public class DisableEffects : MonoBehaviour
{
	private bool once;

	public virtual void Main()
	{
	}
}
