/*
 * Spawns AmountOfFire copies of ParticlePrefab around this position, pausing 0.01–1 s between
 * them; one random offset moves both x and y, so the copies lie on a diagonal.
 */
using UnityEngine;
using System.Collections;
[System.Serializable] 
public class Particle2D : MonoBehaviour {

	public Transform ParticlePrefab;
	public float AmountOfFire;
	public float Randomness;

	// Use this for initialization
	IEnumerator Start () {
		int i = 0;
		while (i < AmountOfFire)
		{
			float RandomPosition = Random.Range(-Randomness,Randomness);
			if (ParticlePrefab) {
			Instantiate(ParticlePrefab,new Vector3(transform.position.x+RandomPosition,transform.position.y+RandomPosition,0),Quaternion.identity);
			yield return new WaitForSeconds(Random.Range(0.01f,1));
			}
			i++;
		}
	}
}
