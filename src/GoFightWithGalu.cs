/*
 * Every 0.01 s, checks whether the player is left of this object and the last inventory item is
 * named DSword. If so, it hides the Type text, enables FadeOutGoLevel and stops polling.
 */
using UnityEngine;
using System.Collections;

public class GoFightWithGalu : MonoBehaviour {
    bool once;
    public GameObject Player;
	// Use this for initialization
	IEnumerator Start () {
        while (once == false)
        {
            if(Player.transform.position.x < transform.position.x)
                if(Camera.main.GetComponent<Inventory>().item.Count > 0 && Camera.main.GetComponent<Inventory>().item[Camera.main.GetComponent<Inventory>().item.Count-1].itemName == "DSword")
                {
                    Camera.main.GetComponent<Type>().ShowText = false;
                    GetComponent<FadeOutGoLevel>().enabled = true;
                    once = true;
                }

            yield return new WaitForSeconds(0.01f);
        }
	}
}
