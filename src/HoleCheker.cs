/*
 * When the player enters this trigger while running with brush as the last inventory item,
 * disables ObjectSimple and activates aic. Any other entry by the player re-enables ObjectSimple.
 */
using UnityEngine;

public class HoleCheker : MonoBehaviour {
    public GameObject Player;
    public GameObject aic;

    public HoleCheker()
    {
    }
	
    void OnTriggerEnter2D (Collider2D coll)
    {
        if (coll.gameObject == Player)
            if ((Player.GetComponent<PlayerFoot>().Run == true) && (Camera.main.GetComponent<Inventory>().item.Count > 0 && Camera.main.GetComponent<Inventory>().item[Camera.main.GetComponent<Inventory>().item.Count-1].itemName == "brush"))
            {
                GetComponent<ObjectSimple>().enabled = false;
                aic.SetActive(true);
            }
            else
                GetComponent<ObjectSimple>().enabled = true;
    }
}
