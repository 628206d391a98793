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
		MainCam.GetComponent<CameraFollow>().MaxZoom = Mathf.Abs(DestinationObj.transform.position.x - MainCam.transform.position.x)/varr;
		Debug.Log(Mathf.Abs(DestinationObj.transform.position.x - MainCam.transform.position.x)/varr);
	}
}
