/*
 * A component whose Start and Update callbacks are empty, so it has no effect.
 */
using UnityEngine;

public class BulletMaker : MonoBehaviour
{
	void Start()
	{
	}
	
	void Update ()
	{
	}
}
