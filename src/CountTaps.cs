/// <summary>
/// Counts taps on this object's collider and, when MaxTaps arrive with gaps no longer than MaxTime,
/// runs a one-time teleport of the player. Each tap plays a sound and resets timer, and Update
/// clears the count once timer exceeds MaxTime. On reaching MaxTaps, OnMouseDown waits 1 s and goes
/// ahead only if the count still equals MaxTaps, so one more tap cancels it. DoTheTask chooses a
/// destination from the player's height, moves the player there with cutanim 6 and a sound, and
/// destroys this object.
/// </summary>
[System.Serializable]
public class CountTaps : UnityEngine.MonoBehaviour
{
    public int MaxTaps;
    public float MaxTime = 1;
    public string AudioName;
    public string AudioPortName;
    public string AudioPortBack;
    public int Taps;
    /// <summary>
    /// Seconds since the last tap. For example, with MaxTime 1, taps 0.4 s apart keep timer below 1
    /// and the count grows, while a 1.2 s pause resets Taps to 0.
    /// </summary>
    public float timer;
    private bool again;
    private bool finished;
    public UnityEngine.GameObject ObjToActive;
    public UnityEngine.GameObject ObjToDeactive;
    public UnityEngine.GameObject CamToActive;
    public UnityEngine.Camera MainCamera;
    public UnityEngine.GameObject Player;
    public virtual System.Collections.IEnumerator OnMouseDown()
    {
        if (!finished)
        {
            AudioController.Play(AudioName, 1, 0, 0);
            Taps++;
            timer = 0;
            again = true;
            if ((Taps == MaxTaps))
            {
                yield return new UnityEngine.WaitForSeconds(1);
                if ((Taps == MaxTaps))
                {
                    StartCoroutine(DoTheTask());
                }
            }
        }
    }
    public virtual void Update()
    {
        if (((Taps != 0) && again))
        {
            timer += 1 * UnityEngine.Time.deltaTime;
        }
        if ((timer > MaxTime))
        {
            Taps = 0;
            timer = 0;
            again = false;
        }
    }
    public virtual System.Collections.IEnumerator DoTheTask()
    {
        if (ObjToActive)
        {
            ObjToActive.SetActive(true);
        }
        if (ObjToDeactive)
        {
            ObjToDeactive.SetActive(false);
        }
        if (CamToActive)
        {
            CamToActive.SetActive(true);
        }
        // A player above y -2 is moved to the lower spot and time is slowed to 0.8. Otherwise the
        // player goes back to the upper spot, time returns to 1, and the main camera is disabled.
        if ((Player.transform.position.y > -2))
        {
            if (MainCamera)
            {
                ((Inventory)MainCamera.GetComponent(typeof(Inventory))).Showing = false;
                ((TouchPauseMenu)MainCamera.GetComponent(typeof(TouchPauseMenu))).enabled = false;
            }
            ((PointGo2)Player.GetComponent(typeof(PointGo2))).cutanim = 6;
            AudioController.Play(AudioPortName, 1, 0, 0);
            UnityEngine.Vector3 position = Player.transform.position;
            position.x = -12.41f;
            Player.transform.position = position;
            position = Player.transform.position;
            position.y = -16.55938f;
            Player.transform.position = position;
            yield return new UnityEngine.WaitForSeconds(1);
            ((PointGo2)Player.GetComponent(typeof(PointGo2))).cutanim = 0;
            UnityEngine.Time.timeScale = 0.8f;
            UnityEngine.Object.Destroy(this.gameObject, 1);
        }
        else
        {
            if (MainCamera)
            {
                ((UnityEngine.Camera)MainCamera.GetComponent(typeof(UnityEngine.Camera))).enabled = false;
            }
            ((PointGo2)Player.GetComponent(typeof(PointGo2))).cutanim = 6;
            AudioController.Play(AudioPortBack, 1, 0, 0);
            UnityEngine.Vector3 position = Player.transform.position;
            position.x = -12.66799f;
            Player.transform.position = position;
            position = Player.transform.position;
            position.y = -0.0285027f;
            Player.transform.position = position;
            UnityEngine.Time.timeScale = 1f;
            yield return new UnityEngine.WaitForSeconds(1);
            ((PointGo2)Player.GetComponent(typeof(PointGo2))).cutanim = 0;
            UnityEngine.Object.Destroy(this.gameObject, 1);
        }
        // Reached after the 1 s wait. From here OnMouseDown ignores taps until Destroy removes the
        // object a second later.
        finished = true;
    }
    public virtual void Main()
    {
    }
}
