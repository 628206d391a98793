/// <summary>
/// Runs a guard encounter from three coroutine loops that share the once flag, each flip of which
/// ends one phase. Every 0.1 s the first loop checks whether the player's x is below the guard's x
/// + 1. When it is, the loop opens a dialogue, freezes the player's walking through PointGo2 and
/// sets the Animator's Position to 1. The second loop waits until a dialogue reports Finished, then
/// gives walking back. The last loop sets Position to 0 once.
/// </summary>
[System.Serializable]
public class Guard1 : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject Player;
    public UnityEngine.GameObject Body;
    public UnityEngine.GameObject Basket;
    public UnityEngine.GameObject BasketFull;
    bool once;
    bool once2;
    public System.Collections.IEnumerator Start()
    {
        while (!once)
        {
            if (Player.transform.position.x < this.transform.position.x + 1)
            {

                // The guard's own Dialogue opens only while Basket still exists and BasketFull is
                // hidden. The next check covers the opposite case, where Body's Dialogue opens.
                // Any other mix keeps the loop polling.
                if (Basket != null && BasketFull.activeInHierarchy == false)
                {
                    GetComponent<Dialogue>().enabled = true;
                    GetComponent<UnityEngine.Animator>().SetInteger("Position", 1);
                    Player.GetComponent<PointGo2>().DisableWalking = true;
                    once = true;
                }
                if ((Basket == null && BasketFull.activeInHierarchy == true))
                {
                    Body.GetComponent<Dialogue>().enabled = true;
                    GetComponent<UnityEngine.Animator>().SetInteger("Position", 1);
                    Player.GetComponent<PointGo2>().DisableWalking = true;
                    once = true;
                }

            }
            yield return new UnityEngine.WaitForSeconds(.1f);
        }
        while (once == true)
        {
            // Both dialogues are checked because either one may be the one that was opened.
            if (GetComponent<Dialogue>().Finished == true)
            {
                Player.GetComponent<PointGo2>().DisableWalking = false;
                once = false;
            }
            if (Body.GetComponent<Dialogue>().Finished == true)
            {
                Player.GetComponent<PointGo2>().DisableWalking = false;
                once = false;
            }
            yield return new UnityEngine.WaitForSeconds(.1f);
        }
        // Entered because the previous loop cleared once. It makes a single pass, since it sets
        // once back to true.
        while (!once)
        {
            GetComponent<UnityEngine.Animator>().SetInteger("Position", 0);
            once = true;
            yield return new UnityEngine.WaitForSeconds(.1f);
        }
    }
}
