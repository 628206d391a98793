/*
 * A component whose Start and Update callbacks are both empty, so it has no effect.
 */
using UnityEngine;

public class AmadoEscape : MonoBehaviour
{
	void Start()
	{
	}
	
	void Update()
	{
	}
}
