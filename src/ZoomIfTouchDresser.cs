/*
 * Clicking zooms Cam and the main camera in together, glides Cam to Key, holds for WaitTime,
 * glides both cameras back to their starting positions and zooms out to Cam's starting field of
 * view.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ZoomIfTouchDresser : MonoBehaviour
{
	public Camera Cam;
	float FirstZoom;
	public float TargetZoom;
	public float ZoomInSpeed;
	public float ZoomOutSpeed;
	public float MoveSpeed;
	public float WaitTime;
	public bool once = true;
	public List<objClass> ObjectsToDisable = new List<objClass>();
	public GameObject Key;
	IEnumerator OnMouseDown()
	{
		while (once)
		{
			var PosBefore = Cam.transform.position;
			var PosBeforeCross = Camera.main.transform.position;
			var ZoomBefore = Cam.fieldOfView;
			// Both cameras drop by the same step; from 60 with TargetZoom 40 and ZoomInSpeed 7 it
			// ends at 39.
			while (Cam.fieldOfView>TargetZoom){
				Cam.fieldOfView-=ZoomInSpeed;
				Camera.main.fieldOfView-=ZoomInSpeed;
				yield return new WaitForSeconds(0.01f);
			}
			while (Vector3.Distance(Cam.transform.position,Key.transform.position)>0.1){
				// Each step covers a MoveSpeed × deltaTime fraction of the remaining gap, so Cam
				// slows near Key.
				Cam.transform.position = Vector3.Lerp(Cam.transform.position,Key.transform.position,MoveSpeed*Time.deltaTime);
				yield return new WaitForSeconds(0.01f);
			}
			
			yield return new WaitForSeconds(WaitTime);
			
			while (Cam.transform.position!=PosBefore){
				Cam.transform.position = Vector3.Lerp(Cam.transform.position,PosBefore,MoveSpeed*Time.deltaTime);
				Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position,PosBeforeCross,MoveSpeed*Time.deltaTime);
				yield return new WaitForSeconds(0.01f);
			}
			while (Cam.fieldOfView<ZoomBefore){
				Cam.fieldOfView+=ZoomOutSpeed;
				Camera.main.fieldOfView+=ZoomOutSpeed;
				yield return new WaitForSeconds(0.01f);
			}
			
			yield return new WaitForSeconds(0.1f);
			once = false;
		}
	}
	/// <summary>
	/// Activates every listed object that still exists when this component is destroyed.
	/// </summary>
	void OnDestroy(){
		for (var g = 0; g<ObjectsToDisable.Count; g++){
			if (ObjectsToDisable[g].Obj2Disable)
			ObjectsToDisable[g].Obj2Disable.SetActive(true);
		}
	}
}
