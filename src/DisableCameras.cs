/*
 * When enabled, it removes Cam1's FirstCamera component, which stops that component's watch
 * coroutine, and plays SecurityCamera2-2 on Cam2.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class DisableCameras : MonoBehaviour {

	 public GameObject Cam1;
	 public GameObject Cam2;
	public DisableCameras() {
	}

	public virtual void OnEnable () {
		 Destroy(Cam1.GetComponent(typeof(FirstCamera)));
		( (Animation) Cam2.GetComponent(typeof(Animation))).Play("SecurityCamera2-2");
	}

	public virtual void Main () {
	}

}
