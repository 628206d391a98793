/// <summary>
/// Ends a cut-scene shown on this object's camera. Start hides the main camera and its inventory,
/// fades the black overlay in from opaque if FadeIn is set, and starts fadeOut after WaitTime.
/// Escape with CanPassScene, or BackBtnBool being set, starts fadeOut early. fadeOut drives the
/// overlay to black, waits 1.9 s, and re-enables CameraToActive and the main camera with its pause
/// menu, Type text and inventory. It then resets the player's cutanim and deactivates the listed
/// objects and this object, which stops the overlay being drawn.
/// </summary>
[System.Serializable]
public class CameraTvEnd : UnityEngine.MonoBehaviour
{
    public float WaitTime;
    public UnityEngine.GameObject Player;
    public UnityEngine.Camera CameraToActive;
    public UnityEngine.GameObject[] ObjToDeActive;
    public UnityEngine.Texture2D fadeOutTexture;
    public float fadeSpeed;
    private int drawDepth;
    public float alpha;
    private int fadeDir;
    private bool once;
    public bool FadeIn;
    public bool CanPassScene;
    public bool BackBtnBool;
    public CameraTvEnd()
    {
        fadeSpeed = 1f;
        drawDepth = -1000;
        alpha = 1f;
    }
    public virtual System.Collections.IEnumerator Start()
    {
        if (UnityEngine.Camera.main)
        {
            ((Inventory)UnityEngine.Camera.main.GetComponent(typeof(Inventory))).Showing = false;
            ((UnityEngine.Camera)UnityEngine.Camera.main.GetComponent(typeof(UnityEngine.Camera))).enabled = false;
        }
        if (this.FadeIn)
        {
            fadeDir = -1;
        }
        // If FadeIn is off, fadeDir stays 0 and alpha stays at 1, so the screen remains black for
        // the whole WaitTime.
        yield return new UnityEngine.WaitForSeconds(WaitTime);
        StartCoroutine(fadeOut());
    }
    public virtual void Update()
    {
        if ((UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape) && CanPassScene))
        {
            StartCoroutine(fadeOut());
        }
        if (BackBtnBool)
        {
            StartCoroutine(fadeOut());
        }
    }
    public virtual void OnGUI()
    {
        alpha += fadeDir * fadeSpeed * UnityEngine.Time.deltaTime;
        alpha = UnityEngine.Mathf.Clamp01(alpha);
        UnityEngine.GUI.color = new UnityEngine.Color(0, 0, 0, alpha);
        UnityEngine.GUI.depth = drawDepth;
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), fadeOutTexture);
        // Snaps the value once it passes a threshold. A fade to black pins alpha at 1 above 0.9,
        // and a fade in pins it at 0 below 0.02, which skips the last small steps.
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
        yield return new UnityEngine.WaitForSeconds(1.9f);
        ((UnityEngine.Camera)CameraToActive.GetComponent(typeof(UnityEngine.Camera))).enabled = true;
        if (UnityEngine.Camera.main)
        {
            ((UnityEngine.Camera)UnityEngine.Camera.main.GetComponent(typeof(UnityEngine.Camera))).enabled = true;
            ((TouchPauseMenu)UnityEngine.Camera.main.GetComponent(typeof(TouchPauseMenu))).enabled = true;
            ((Type)UnityEngine.Camera.main.GetComponent(typeof(Type))).enabled = true;
            ((Type)UnityEngine.Camera.main.GetComponent(typeof(Type))).ShowText = true;
            ((Inventory)UnityEngine.Camera.main.GetComponent(typeof(Inventory))).enabled = true;
            ((Inventory)UnityEngine.Camera.main.GetComponent(typeof(Inventory))).Showing = true;
        }
        ((PointGo2)Player.GetComponent(typeof(PointGo2))).cutanim = 0;
        // Each non-null entry is deactivated; null slots are skipped.
        for (int i = 0; (i < ObjToDeActive.Length); i++)
        {
            if (ObjToDeActive[i])
            {
                ObjToDeActive[i].SetActive(false);
            }
        }
        this.gameObject.SetActive(false);
    }
    public virtual void Main()
    {
    }
}
