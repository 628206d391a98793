/*
 * While the pointer is held on this UI element, Update slides Obj along world x at speed units per
 * second; pointer down sets MoveIt and pointer up clears it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UiButnPress : MonoBehaviour,IPointerDownHandler,IPointerUpHandler {

	public GameObject Obj;
	public float speed;
	public bool MoveIt;
	void Update()
	{
		if (MoveIt) {
			Obj.transform.position = new Vector3 (Obj.transform.position.x + speed * Time.deltaTime, Obj.transform.position.y, Obj.transform.position.z);
		}

	}
	   public void OnPointerUp(PointerEventData eventData){
		MoveIt=false;
	}
	   public void OnPointerDown(PointerEventData eventData){
		MoveIt=true;
        }
}
