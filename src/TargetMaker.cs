/*
 * Spawns copies of Prefab at random heights from this spawner, turned by Anglee around the z axis.
 * While GunRange.TheEnd is set, it still waits but spawns nothing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TargetMaker : MonoBehaviour {

	public Transform Prefab;
	public float MinTime;
	public float MaxTime;
	public float MinY;
	public float MaxY;
	public float Anglee;
	public float IncreaseSpeed;
	private float increaseValue;
	
	// Use this for initialization
	public IEnumerator  Start (){
		while(1==1){
			if(GunRange.TheEnd == false){
				// The longest wait shrinks by IncreaseSpeed per spawn until MaxTime -
				// increaseValue is no longer above 0.5. With MaxTime 3 and IncreaseSpeed 0.1, that
				// takes about 25 spawns, after which waits fall between MinTime and about 0.5.
				if(MaxTime - increaseValue > 0.5f) 
			    increaseValue += IncreaseSpeed;
				Vector3 pos = new Vector3(transform.position.x , transform.position.y + Random.Range(MinY, MaxY) , transform.position.z);
				Instantiate (Prefab,pos, Quaternion.AngleAxis(Anglee, Vector3.forward));
				
			}
			yield return new WaitForSeconds(Random.Range(MinTime, MaxTime - increaseValue));
		}
	}
}
