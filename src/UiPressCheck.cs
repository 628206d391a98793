/*
 * Logs each pointer event that reaches this UI element, enter, exit, down, up and click, plus
 * selection, to the console for checking event delivery.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UiPressCheck : MonoBehaviour,IPointerDownHandler,IPointerUpHandler,IPointerClickHandler,IPointerEnterHandler,IPointerExitHandler,ISelectHandler {
	public void OnPointerEnter(PointerEventData eventData){
		Debug.Log ("Pointer Enter");

	}
	public void OnPointerExit(PointerEventData eventData){
		Debug.Log ("Pointer Exit");
	}
	/// <summary>
	/// The EventSystem sends a click after Pointer Up, only when press and release fall on the same
	/// object.
	/// </summary>
	public void OnPointerClick(PointerEventData eventData){
		Debug.Log ("Pointer Click");
	}
	public void OnPointerUp(PointerEventData eventData){
		Debug.Log ("Pointer Up");
	}
	public void OnPointerDown(PointerEventData eventData){
		Debug.Log ("Pointer Down");
	}       
	/// <summary>
	/// Logged only when the EventSystem makes this object its current selection.
	/// </summary>
	public void OnSelect(BaseEventData eventData){
		Debug.Log ("Select");
	}       
}
