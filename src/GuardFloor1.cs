/// <summary>
/// Moves a floor guard through two phases. While the Vase's IfTouchPlayAnimation has not set
/// EndAnimBool, Update patrols the guard between x = -24 and x = -4 at WalkSpeed. Once EndAnimBool
/// is set, the Start coroutine sets Position 3 and turns the guard left. Every 0.01 s it then sets
/// once4 while the guard is more than one unit right of the player, so Update walks it left. When
/// the guard gets within that distance, the coroutine takes an item from Cam's inventory, activates
/// Cinema and removes the guard.
/// </summary>
[System.Serializable]
public class GuardFloor1 : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject Vase;
    public UnityEngine.GameObject Player;
    public UnityEngine.GameObject Cinema;
    bool once;
    bool once2;
    bool once3;
    bool once4;
    public bool Ok;
    public System.Collections.IEnumerator Start()
    {
        while (!once)
        {
            if (Vase.GetComponent<IfTouchPlayAnimation>().EndAnimBool == true)
            {
                GetComponent<UnityEngine.Animator>().SetInteger("Position", 3);
                // A negative x scale mirrors the sprite to face left. The patrol's rightward leg
                // uses the positive value.
                this.transform.localScale = new UnityEngine.Vector3(-0.1115915f, this.transform.localScale.y,
                this.transform.localScale.z);
                once = true;
            }
            yield return new UnityEngine.WaitForSeconds(.1f);
        }
        while (once == true)
        {
            if (this.transform.position.x > Player.transform.position.x + 1)
            {
                this.transform.localScale = new UnityEngine.Vector3(-0.1115915f, this.transform.localScale.y,
                this.transform.localScale.z);
                once4 = true;
            }
            else
            {
                once4 = false;
                if (Cam != null)
                {
                    // Drops the last entry of Cam's Inventory item list. The list must not be
                    // empty here, since RemoveAt(Count - 1) on an empty list throws.
                    Cam.GetComponent<Inventory>().item.RemoveAt(Cam.GetComponent<Inventory>().item.Count - 1);
                }
                UnityEngine.Object.Destroy(this.gameObject, .5f);

                Cinema.SetActive(true);
                // Deactivating the GameObject stops its coroutines and Update, so this is the last
                // pass of the loop.
                this.gameObject.SetActive(false);
                once = false;
            }
            yield return new UnityEngine.WaitForSeconds(.01f);
        }



    }
   public float WalkSpeed;
   public UnityEngine.GameObject Cam;
   public void Update()
   {
        if (once4 == true)
        {
                // This chase moves at a fixed 4 units per second, independent of WalkSpeed.
                this.transform.position = new UnityEngine.Vector3(this.transform.position.x - 4 * UnityEngine.Time.deltaTime, this.transform.position.y,
this.transform.position.z);
            }


            if (Vase.GetComponent<IfTouchPlayAnimation>().EndAnimBool == false)
        {
            // Walks left until x reaches -24, where once3 latches true and the rightward branch
            // takes over.
            if (this.transform.position.x > -24)
            {
                if (!once3)
                {
                    GetComponent<UnityEngine.Animator>().SetInteger("Position", 4);
                    this.transform.localScale = new UnityEngine.Vector3(-0.1115915f, this.transform.localScale.y,
                    this.transform.localScale.z);
                    this.transform.position = new UnityEngine.Vector3(this.transform.position.x - (WalkSpeed) * UnityEngine.Time.deltaTime, this.transform.position.y, 
                        this.transform.position.z);
                }
            }
            else
                once3 = true;
            // Walks right while x < -4 and once3 is set. At -4 or more, once3 clears and the guard
            // turns left again. For example, starting at x = 0 the guard goes left to -24, right
            // to -4, then left again.
            if (this.transform.position.x < -4)
            {
                if (once3 == true)
                {
                    GetComponent<UnityEngine.Animator>().SetInteger("Position", 4);

                    this.transform.localScale = new UnityEngine.Vector3(0.1115915f, this.transform.localScale.y,
                    this.transform.localScale.z);
                    this.transform.position = new UnityEngine.Vector3(this.transform.position.x + (WalkSpeed) * UnityEngine.Time.deltaTime, this.transform.position.y, 
                        this.transform.position.z);
                }
            }
            else
                once3 = false;
        }
    }
}
