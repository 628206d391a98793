/// <summary>
/// Starts a chase when the Brick object is gone and Timer's PelbetorCounter has not set
/// TimeFinished. Start polls for this every 0.2 s, then freezes the player's walking and sets once.
/// Update then walks the guard left at Speed with Animator Position 5. When the guard is no more
/// than one unit right of the player, Update activates Cinema and clears once, which stops it.
/// </summary>
[System.Serializable]
public class GuardFloor2 : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject Player;
    public UnityEngine.GameObject Cinema;
    public UnityEngine.GameObject Timer;
    public UnityEngine.GameObject Brick;
    bool once;
    public float Speed;
    public System.Collections.IEnumerator Start()
    {
        while(!once)
        {
            if(!Timer.GetComponent<PelbetorCounter>().TimeFinished)
            {
                // Unity's null check is also true once the Brick object has been destroyed.
                if(Brick == null)
                {
                    Player.GetComponent<PointGo2>().DisableWalking = true;
                    once = true;
                }
            }
            yield return new UnityEngine.WaitForSeconds(.2f);
        }
    }
    public void Update()
    {
        if(once == true)
        {
            // For example, with the player at x = 2 the guard keeps walking while its x is above
            // 3.
            if(this.transform.position.x > Player.transform.position.x + 1)
            {
                GetComponent<UnityEngine.Animator>().SetInteger("Position", 5);
                this.transform.localScale = new UnityEngine.Vector3(-0.1115915f, this.transform.localScale.y,
                this.transform.localScale.z);
                this.transform.position = new UnityEngine.Vector3(this.transform.position.x - (Speed) * UnityEngine.Time.deltaTime, this.transform.position.y,
                        this.transform.position.z);
            }
            else
            {
                Cinema.SetActive(true);
                once = false;
            }
        }
    }
} 
