/*
 * Spawns DropPrefab here, then waits a random 1 to 3 seconds, repeating while the component runs.
 */
using System;
using System.Collections;
using UnityEngine;

public class DropMaker : MonoBehaviour
{
	public Transform DropPrefab;

	public virtual IEnumerator Start()
	{
		while (true)
		{
			Instantiate(DropPrefab, this.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(UnityEngine.Random.Range(1.0f, 3.0f));
		}
	}

	public virtual void Main()
	{
	}
}
