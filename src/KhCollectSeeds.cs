/*
 * Drives Kh eating seeds. A seed trigger takes two passes: the first marks the seed eatable, and
 * the second, after Kh has left and re-entered it, eats the seed and counts it. Seed counts step
 * the SeedDialog forward. Start polls until all seeds are eaten and Kh is past x 173, then hands
 * control back to the player and starts the cinematic.
 */
using UnityEngine;
using System.Collections;

public class KhCollectSeeds : MonoBehaviour {
	
	public int Seeds;
    public int MaxSeeds;
	public GameObject SeedDialog;
	public GameObject Cinematic;
    public Transform Player;
    public GameObject KhAnimObject;
	bool once;
    bool once2;
    bool once3;
    bool eatable;
    public KhCollectSeeds()
    {
        MaxSeeds = 2;
    }

	/// <summary>
	/// Unity runs this as a coroutine, so the waits below delay later steps without blocking other
	/// trigger events.
	/// </summary>
	IEnumerator OnTriggerEnter2D (Collider2D coll) {
		if (coll.gameObject.tag == "seed")
        {
			if (Seeds < MaxSeeds)
            {
				// once2 stops repeated entries from replaying the first-contact animation and
				// sound before the seed has been eaten.
				if ((eatable == false) && (once2 == false))
                {
					KhAnimObject.GetComponent<Animator>().SetInteger("Position", 3);
					AudioController.Play("seed", 1, 0, 0);
                    coll.gameObject.GetComponent<Seed>().Eatable = true;
                    once2 = true;
                }
				// eatable is only set by OnTriggerExit2D, so a seed is eaten only on an entry that
				// follows an exit from a seed.
				if (eatable == true) {
                    KhAnimObject.GetComponent<Animator>().SetInteger("Position", 4);
					AudioController.Play("seedeat", 1, 0, 0);
					Destroy(coll.gameObject);
					Seeds++;
                    eatable = false;
                    once2 = false;
				}
			}
			
			// With the default MaxSeeds of 2, eating the second seed triggers this final step. The
			// 5 and 10 branches below only matter if MaxSeeds is set higher.
			if (Seeds == MaxSeeds) {
				KhAnimObject.GetComponent<Animator>().SetInteger("Position", 0);
				SeedDialog.GetComponent<Dialogue>().GoNextByAnim();
				AudioController.Play("happy", 1, 0, 0);
				yield return new WaitForSeconds(5);
				SeedDialog.SetActive(false);
			}
			if ((Seeds == 1) && (once3 == false)) {
                SeedDialog.GetComponent<Dialogue>().GoNextByAnim();
				once3 = true;
				yield return new WaitForSeconds(5);
				SeedDialog.GetComponent<Dialogue>().GoNextByAnim();
			}
			
			if ((Seeds == 5) && (once3 == true)) {
				SeedDialog.GetComponent<Dialogue>().GoNextByAnim();
				once3 = false;
				yield return new WaitForSeconds(5);
                SeedDialog.GetComponent<Dialogue>().GoNextByAnim();	
			}		
			
			if ((Seeds == 10) && (once3 == false)) {
				SeedDialog.GetComponent<Dialogue>().GoNextByAnim();
				once3 = true;
                yield return new WaitForSeconds(5);
				SeedDialog.GetComponent<Dialogue>().GoNextByAnim();
			}				
		}		
	}
	
	void OnTriggerExit2D (Collider2D coll) {
		if (coll.gameObject.tag == "seed")
			eatable = true;
	}
	
    IEnumerator Start()
    {
        while (once == false)
        {
            if (Seeds == MaxSeeds)
                if (transform.position.x > 171)
                {
                    GetComponent<KhMove>().MainPlayerIsKh = false;
                    if (Seeds == MaxSeeds)
                        if (transform.position.x > 173)
                        {
                            GetComponent<KhMove>().ChangeAbility = false;
                            Camera.main.GetComponent<CameraFollow>().target = Player;
                            Cinematic.SetActive(true);
                            Player.GetComponent<Animator>().SetInteger("Position", 0);
                            Destroy(this, 1);
                            once = true;
                        }
                }
            yield return new WaitForSeconds(0.1f);
        }
    }
}
