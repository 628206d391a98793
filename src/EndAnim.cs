/*
 * Declares only empty Start, Update and Main methods, so it does nothing.
 */
using UnityEngine;

public class EndAnim : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
