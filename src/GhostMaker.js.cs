/*
 * After waitBeforeStart seconds, loops without end: it spawns a Ghost at a random point, then 1–3
 * s later an OtherObj at another random point, then waits a random delay before the next pair.
 * Update raises GhostDelayMin and GhostDelayMax by IcreaseSpeed per second, which shortens that
 * delay over time.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GhostMaker : MonoBehaviour
{
	public int waitBeforeStart;
	public Transform Ghost;
	public Transform OtherObj;
	public float MaxDelay;
	public float MinDelay;
	public float GhostDelayMax;
	public float GhostDelayMin;
	public float IcreaseSpeed;

	public GhostMaker()
	{
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(waitBeforeStart);
		for (;;)
		{
			Vector3 newPos = new Vector3(UnityEngine.Random.Range(-1.3f, 1.3f), UnityEngine.Random.Range(-0.9f, 0.7f), 0);
			Vector3 newPos2 = new Vector3(UnityEngine.Random.Range(-1.5f, 1.5f), UnityEngine.Random.Range(-1f, 1f), 0);
			Instantiate(Ghost, newPos, Quaternion.Euler(0, 0, 0));
			yield return new WaitForSeconds(UnityEngine.Random.Range(1f, 3f));
			Instantiate(OtherObj, newPos2, Quaternion.Euler(0, 0, 0));
			// The delay range is MinDelay − GhostDelayMin to MaxDelay − GhostDelayMax; MinDelay 3
			// and MaxDelay 6 with offsets 0 give 3–6 s.
			yield return new WaitForSeconds(UnityEngine.Random.Range(MinDelay - GhostDelayMin, MaxDelay - GhostDelayMax));
		}
	}

	public virtual void Update()
	{
		// Growth stops once the upper bound reaches 0 and the lower bound 0.5, though one frame's
		// step can overshoot a little. With MaxDelay 6 and IcreaseSpeed 0.1, the upper bound
		// reaches 0 after about 60 s.
		if (MaxDelay - GhostDelayMax > 0)
		{
			GhostDelayMax += IcreaseSpeed * Time.deltaTime;
		}
		if (MinDelay - GhostDelayMin > 0.5f)
		{
			GhostDelayMin += IcreaseSpeed * Time.deltaTime;
		}
	}

	public virtual void Main()
	{
	}
}
