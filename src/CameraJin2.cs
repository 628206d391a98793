/// <summary>
/// Runs a timed cut-scene. Start hides the main camera and its inventory, poses the player through
/// PlayerAnim, fades the black overlay in if FadeIn is set, and calls fadeOut after WaitTime.
/// Escape calls fadeOut early when CanPassScene is set. PlayerAnim sets the player's x and scale
/// with cutanim 0, then switches cutanim to 4 after waitForPlayerAnim. fadeOut drives the overlay
/// to black, waits 1.9 s, re-enables CameraToActive and the main camera's components, restores the
/// player's cutanim and facing, and deactivates each listed object and finally this object.
/// </summary>
[System.Serializable]
public class CameraJin2 : UnityEngine.MonoBehaviour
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
    public float waitForPlayerAnim;
    public CameraJin2()
    {
        fadeSpeed = 1f;
        drawDepth = -1000;
        alpha = 1f;
    }
    public virtual System.Collections.IEnumerator Start()
    {
        // Camera.main returns only an enabled camera tagged MainCamera, so it can be null here;
        // the check skips the component calls in that case.
        if (UnityEngine.Camera.main)
        {
            ((Inventory)UnityEngine.Camera.main.GetComponent(typeof(Inventory))).Showing = false;
            ((UnityEngine.Camera)UnityEngine.Camera.main.GetComponent(typeof(UnityEngine.Camera))).enabled = false;
        }
        // Started without waiting, so the player's pose and the WaitTime countdown run side by
        // side.
        StartCoroutine(PlayerAnim());
        if (this.FadeIn)
        {
            fadeDir = -1;
        }
        yield return new UnityEngine.WaitForSeconds(WaitTime);
        StartCoroutine(fadeOut());
    }
    public virtual System.Collections.IEnumerator PlayerAnim()
    {
        ((PointGo2)Player.GetComponent(typeof(PointGo2))).cutanim = 0;
        UnityEngine.Vector3 position = Player.transform.position;
        position.x = -0.2186871f;
        Player.transform.position = position;
        UnityEngine.Vector3 scale = Player.transform.localScale;
        scale.x = 0.09530669f;
        Player.transform.localScale = scale;
        yield return new UnityEngine.WaitForSeconds(waitForPlayerAnim);
        ((PointGo2)Player.GetComponent(typeof(PointGo2))).cutanim = 4;
    }
    public virtual void Update()
    {
        if ((UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape) && CanPassScene))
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
        // The wait lets OnGUI push alpha to black first. At fadeSpeed 1, alpha climbs from 0 past
        // 0.9 in about 0.9 s and is then pinned at 1, so the camera swap happens behind the
        // overlay.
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
        ((PointGo2)Player.GetComponent(typeof(PointGo2))).FacingRight = false;
        // Null entries are skipped, so the array may contain empty slots.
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
