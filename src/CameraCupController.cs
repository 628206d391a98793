/// <summary>
/// Each frame reads an index from the player's AnimPos component, glides the camera toward the
/// matching target, and applies that index's effect: shrink the orthographic size at 0, make Sar's
/// opacity fade at speed 5 at 1, play a sound and enable ShakyMove once at 2, and activate
/// CupActive at 3.
/// </summary>
[System.Serializable]
public class CameraCupController : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject Player;
    public int WhichOne;
    public float CamSpeed = 0.3f;
    public UnityEngine.Transform[] target;
    public float Height;
    public UnityEngine.GameObject CupActive;
    public string AudioName;
    public UnityEngine.GameObject Sar;
    private UnityEngine.Vector3 point;
    private UnityEngine.Vector3 delta;
    private UnityEngine.Vector3 destination;
    private float speed;
    private bool once;
    public virtual void Update()
    {
        WhichOne = ((AnimPos)Player.GetComponent(typeof(AnimPos))).Positionn;
        if (target[WhichOne])
        {
            // Target minus the world point at the viewport centre; adding it to the camera
            // position centres the target on screen. The y value is then replaced by the target's
            // height plus Height.
            delta = target[WhichOne].position - this.GetComponent<UnityEngine.Camera>().ViewportToWorldPoint(new UnityEngine.Vector3(0.5f, 0.5f, 0));
            destination = this.transform.position + delta;
            destination.y = target[WhichOne].transform.position.y + Height;
        }
        if (WhichOne == 0)
        {
            ((UnityEngine.Camera)this.GetComponent(typeof(UnityEngine.Camera))).orthographicSize = ((UnityEngine.Camera)this.GetComponent(typeof(UnityEngine.Camera))).orthographicSize - 0.02f * UnityEngine.Time.deltaTime;
        }
        if (WhichOne == 1)
        {
            ((opacity)Sar.GetComponent(typeof(opacity))).increase = false;
            ((opacity)Sar.GetComponent(typeof(opacity))).speed = 5;
        }
        if ((WhichOne == 2) && !once)
        {
            AudioController.Play(AudioName, 1, 0, 0);
            // Keeps the sound and shake to one run, even though WhichOne stays 2 for many frames.
            once = true;
            ((ShakyMove)this.GetComponent(typeof(ShakyMove))).enabled = true;
        }
        if (WhichOne == 3)
        {
            CupActive.SetActive(true);
        }
        this.transform.position = UnityEngine.Vector3.Lerp(this.transform.position, destination, UnityEngine.Time.deltaTime * CamSpeed);
    }
    public virtual void Main()
    {
    }
}
