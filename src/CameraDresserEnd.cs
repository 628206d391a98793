/// <summary>
/// Draws a full-screen black overlay whose alpha moves by fadeDir on each GUI pass. On Escape or
/// BackBtnBool, when CanPassScene is set and Key is absent, it fades to black and hands control to
/// CameraToActive. Start disables that camera and its TouchPauseMenu, and if FadeIn is set it fades
/// the overlay from opaque to clear. fadeOut polls until alpha passes 0.9 and waits 1.9 s. It then
/// re-enables the camera, pause menu, Inventory and Type text, resets the player's cutanim, marks
/// the key found on JinController, and deactivates Dresser and this object.
/// </summary>
[System.Serializable]
public class CameraDresserEnd : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject Player;
    public UnityEngine.Camera CameraToActive;
    public UnityEngine.Texture2D fadeOutTexture;
    public float fadeSpeed;
    private int drawDepth;
    public float alpha;
    private int fadeDir;
    /// <summary>
    /// Cleared by the first fadeOut that reaches the opaque threshold, so the hand-off runs once
    /// even when fadeOut is started again on later frames.
    /// </summary>
    private bool once;
    public bool FadeIn;
    public bool CanPassScene;
    public UnityEngine.GameObject Key;
    public UnityEngine.GameObject JinCtrl;
    public UnityEngine.GameObject Dresser;
    public bool BackBtnBool;
    public CameraDresserEnd()
    {
        fadeSpeed = 1f;
        drawDepth = -1000;
        alpha = 1f;
        once = true;
    }
    public virtual void Start()
    {
        if (CameraToActive)
        {
            ((TouchPauseMenu)CameraToActive.GetComponent(typeof(TouchPauseMenu))).enabled = false;
            ((UnityEngine.Camera)CameraToActive.GetComponent(typeof(UnityEngine.Camera))).enabled = false;
        }
        if (this.FadeIn)
        {
            fadeDir = -1;
        }
    }
    public virtual void Update()
    {
        if ((UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape) && CanPassScene) && !Key)
        {
            StartCoroutine(fadeOut());
        }
        if ((BackBtnBool && CanPassScene) && !Key)
        {
            StartCoroutine(fadeOut());
        }
    }
    public virtual void OnGUI()
    {
        // fadeDir stays 0 until Start or fadeOut sets it, so without FadeIn alpha stays at its
        // initial 1. With fadeSpeed 1, a full fade from 1 to 0 takes about one second.
        alpha += fadeDir * fadeSpeed * UnityEngine.Time.deltaTime;
        alpha = UnityEngine.Mathf.Clamp01(alpha);
        UnityEngine.GUI.color = new UnityEngine.Color(0, 0, 0, alpha);
        UnityEngine.GUI.depth = drawDepth;
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), fadeOutTexture);
        if (((alpha > 0.9f) && (fadeDir == 1)))
        {
            alpha = 1;
        }
        if (((alpha < 0.02f) && (fadeDir == -1)))
        {
            alpha = 0;
        }
    }
    public virtual System.Collections.IEnumerator fadeOut()
    {
        fadeDir = 1;
        while (once)
        {
            if ((alpha > 0.9f))
            {
                once = false;
                yield return new UnityEngine.WaitForSeconds(1.9f);
                ((UnityEngine.Camera)CameraToActive.GetComponent(typeof(UnityEngine.Camera))).enabled = true;
                ((TouchPauseMenu)CameraToActive.GetComponent(typeof(TouchPauseMenu))).enabled = true;
                ((Type)CameraToActive.GetComponent(typeof(Type))).ShowText = true;
                ((Inventory)CameraToActive.GetComponent(typeof(Inventory))).enabled = true;
                ((PointGo2)Player.GetComponent(typeof(PointGo2))).cutanim = 0;
                ((JinController)JinCtrl.GetComponent(typeof(JinController))).FoundKey = true;
                Dresser.SetActive(false);
                this.gameObject.SetActive(false);
            }
            yield return new UnityEngine.WaitForSeconds(0.1f);
        }
    }
    public virtual void Main()
    {
    }
}
