/// <summary>
/// Only the first call to WalkAndDestroy has an effect. It gives the player walking back through
/// PointGo2 and destroys this object half a second later.
/// </summary>
[System.Serializable]
public class IfTouchWalkAndDisable : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject Player;
    bool once;
    public void WalkAndDestroy()
    {
        if (!once)
        {
            Player.GetComponent<PointGo2>().DisableWalking = false;
            UnityEngine.Object.Destroy(this.gameObject, .5f);
            once = true;
        }
    }
}
