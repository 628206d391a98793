using UnityEngine;
using System.Collections;

[System.Serializable]
public class ifTouchLCD : MonoBehaviour {

	public GameObject Player; //Reference player to check if press this colider

	//Functions
	public GameObject CamToActive; //if any CameraActive . should be deactive it !
	public GameObject MainCamera; //Get main camera
	public GameObject[] ObjToActive; //Active any gameobj
	public GameObject[] ObjToDeactive; //Deactive any gameobj
	//Key for level
	public string ObjNeedName; //if all, Execute functions
	
	/// <summary>
	/// When true, the object removes itself after the toggles run.
	/// </summary>
	public bool SelfDestroy;

	//Work for checking
	private bool once = false;
	private bool once2 = false;
	private int i,j;
	public IEnumerator OnMouseDown () {
		// Without MainCamera, once2 stays false and nothing runs.
		if(MainCamera){
			// Loops only while an item is selected and its NeedName matches ObjNeedName. If either
			// changes before the player arrives, it ends with nothing done.
			while(((Inventory)MainCamera.GetComponent(typeof(Inventory))).NeedName == ObjNeedName && once == false && ((Inventory)MainCamera.GetComponent(typeof(Inventory))).selected == true){
				// The player must also be in PointGo2's MidAnimation state.
				if ( Mathf.Abs(Player.transform.position.x - this.transform.position.x) < 0.5f &&
				    ((PointGo2)Player.GetComponent(typeof(PointGo2))).MidAnimation == true ){

					if(this.GetComponent(typeof(LampKey)))
						((LampKey)this.GetComponent(typeof(LampKey))).LampIsOk = false; //Disable Lamp LCD

					((Inventory)MainCamera.GetComponent(typeof(Inventory))).removing = true; //Remove item from inevntory
					((TouchPauseMenu)MainCamera.GetComponent(typeof(TouchPauseMenu))).enabled = false; //Disable Pause Menu
					((Type)MainCamera.GetComponent(typeof(Type))).ShowText = false; //Hide text dialog

					once = true;
					once2 = true;

				}
				
				yield return new WaitForSeconds (0.01f);
			}
		}

		// Runs one pass only, because once2 is cleared at the end.
		while(once2 == true){
			if (CamToActive)  //Active any camera if you added
				CamToActive.SetActive(true);
			
			// The camera switches 0.5 s before objects are toggled.
			yield return new WaitForSeconds (0.5f);
			// Active game objects
			for (i = 0; i < ObjToActive.Length; i++){
				if(ObjToActive[i])
					ObjToActive[i].SetActive(true);
			}
			//Then deactive other game objects
			for (j = 0; j < ObjToDeactive.Length; j++){
				// Deactivation runs after activation, so an object in both arrays ends inactive.
				if(ObjToDeactive[j])
					ObjToDeactive[j].SetActive(false);
			}
			// Removing this object after complet it!
			if (i == ObjToActive.Length && j == ObjToDeactive.Length && SelfDestroy)
				Destroy (this.gameObject);
			//Check if all off it off and on!
			once2 = false;
			yield return new WaitForSeconds (0.1f);
		}
	}
	
	public void Main (){}
}
