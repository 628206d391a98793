/// <summary>
/// Runs a shooting-range round. StartIt enables play, and each tap in Update spends one bullet from
/// the static Bullet count until it reaches zero and TheEnd is set. Bullet, Score, TheEnd and
/// Unlimited are static, so they outlive scene loads, which is why Awake resets all but Unlimited.
/// Outside unlimited mode, triggers tagged Magazine add bullets. Each button method plays a UI
/// sound, waits a second, then reloads the scene or loads the menu.
/// </summary>
[System.Serializable]
public class GunRange : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform Gun;
    public UnityEngine.GameObject Arm;
    public UnityEngine.GameObject Head;
    public UnityEngine.GameObject Target;
    public float DistanceTarget;
    float ShootArea;
    bool once;
    [System.NonSerialized]
    public static bool Unlimited;
    [System.NonSerialized]
    public static int Bullet = 30;
    public void Awake()
    {
        TheEnd = false;
        Score = 0;
        // In unlimited mode the round starts with 14 bullets and UnlimiTitle is shown. Otherwise
        // it starts with 30.
        if (Unlimited == true)
        {
            Bullet = 14;
            UnlimiTitle.SetActive(true);
        }
        else
        {
            Bullet = 30;
        }
    }
    public UnityEngine.Rigidbody2D BulletPrefab;
    public UnityEngine.Rigidbody2D BulletUnlimited;
    public float BulletSpeed;
   
    public float xx;
    public float yy;

    [System.NonSerialized]
    public static int Score;
    public UnityEngine.Font EngFont;
    public UnityEngine.GameObject ScoreObj, TargetMaker , BulletObj , UnlimiTitle;
    [System.NonSerialized]
    public static bool TheEnd;
    public bool StartGame;
    bool once2;
    bool once3;
    public void StartIt()
    {
        StartGame = true;
        GetComponent<UnityEngine.Animator>().speed = 1;
    }
    /// <summary>
    /// After StartIt and until the end, a tap fires one bullet from the gun toward the tapped point;
    /// the round ends when no bullet is left. BulletObj shows the bullets left, ScoreObj the score.
    /// </summary>
    public void Update()
    {
        if (StartGame && !TheEnd && UnityEngine.Input.GetMouseButtonDown(0) && Bullet > 0)
        {
            // The Vector2 cast below drops the z part before normalizing, so only x and y set the
            // direction.
            UnityEngine.Vector3 aim = UnityEngine.Camera.main.ScreenToWorldPoint(UnityEngine.Input.mousePosition) - Gun.position;
            UnityEngine.Rigidbody2D shot = UnityEngine.Object.Instantiate(Unlimited ? BulletUnlimited : BulletPrefab, Gun.position, Gun.rotation);
            // The speed is BulletSpeed whatever the tap distance. For example, an aim of (3, 4)
            // normalizes to (0.6, 0.8).
            shot.velocity = ((UnityEngine.Vector2)aim).normalized * BulletSpeed;
            Bullet -= 1;
        }
        // Only Awake clears TheEnd, so a magazine picked up after the last bullet does not reopen
        // the round.
        if (StartGame && Bullet <= 0) TheEnd = true;
        BulletObj.GetComponent<UnityEngine.TextMesh>().text = "" + Bullet;
        ScoreObj.GetComponent<UnityEngine.TextMesh>().text = "" + Score;
        // The score is shown only after the round has ended.
        ScoreObj.SetActive(TheEnd);
    }
    public void ResetScene() { StartCoroutine(ResetScene2()); }
    public void Exit() { StartCoroutine(Exit2()); }
    public void ExitNoSave() { StartCoroutine(ExitNoSave2()); }

    public System.Collections.IEnumerator ResetScene2()
    {
        // Normal time is restored first because WaitForSeconds counts scaled time and would never
        // finish while timeScale is 0.
        UnityEngine.Time.timeScale = 1;
        AudioController.Play("uibtn");
        yield return new UnityEngine.WaitForSeconds(1);
        UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevelName);
    }
    public System.Collections.IEnumerator Exit2()
    {
        UnityEngine.Time.timeScale = 1;
        AudioController.Play("uibtn");
        yield return new UnityEngine.WaitForSeconds(1);
        UnityEngine.Application.LoadLevel("02.MenuSound");
    }
    public System.Collections.IEnumerator ExitNoSave2()
    {
        UnityEngine.Time.timeScale = 1;
        AudioController.Play("uibtn");
        yield return new UnityEngine.WaitForSeconds(1);
        UnityEngine.Application.LoadLevel("02.MenuSound");
    }
    public void OnTriggerEnter2D(UnityEngine.Collider2D coll)
    {
        if (coll.gameObject.tag == "Magazine")
        {
            coll.gameObject.GetComponent<UnityEngine.Animation>().Play("TargetDestroy");
            // In unlimited mode the magazine still plays its animation and is destroyed, but adds
            // no bullets.
            if (!Unlimited)
                Bullet += 10;
            UnityEngine.Object.Destroy(coll.gameObject, 1);
        }
    }
  
} 
