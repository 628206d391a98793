using UnityEngine;

public class CamFollowControl : MonoBehaviour
{
	
	public GameObject DestinationObj;
	public GameObject MainCam;
	public float varr;
	public float varr2;
	
	void Start ()
	{
		
	}
	
	
	void Update ()
	{
		varr = Mathf.Abs(DestinationObj.transform.position.x - MainCam.transform.position.x)/varr2;
		// Distance / (distance / varr2) is varr2, also where the camera stands on the destination.
		MainCam.GetComponent<CameraFollow>().MaxZoom = varr2;
		Debug.Log(varr2);
	}
}
