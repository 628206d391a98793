using System;

[Serializable]
public class KillHurted : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Shown while the target is alive, and hidden when it is clicked.
    /// </summary>
    public UnityEngine.GameObject Hurted;
    public UnityEngine.GameObject Killed;
    public virtual void OnMouseDown()
    {
        // Unity treats an unassigned or destroyed GameObject as false, so the swap only happens
        // when both references are set.
        if (this.Hurted && this.Killed)
        {
            this.Hurted.SetActive(false);
            this.Killed.SetActive(true);
        }
    }
    public virtual void Main()
    {
    }
}
[Serializable]
public class LightActive : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject ToActive;
    /// <summary>
    /// Unity calls this when this object's renderer becomes visible to any camera, so ToActive
    /// mirrors the renderer's visibility.
    /// </summary>
    public virtual void OnBecameVisible()
    {
        ToActive.SetActive(true);
    }
    public virtual void OnBecameInvisible()
    {
        ToActive.SetActive(false);
    }
    public virtual void Main()
    {
    }
}
[Serializable]
public class TouchDeadEnemy : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject LastDoor;
    public UnityEngine.GameObject Cam2;
    public UnityEngine.GameObject Player;
    /// <summary>
    /// Makes the camera handoff below happen on the first click only.
    /// </summary>
    private bool once;
    public UnityEngine.GameObject JinController;
    public virtual void OnMouseDown()
    {
        ((Open666)LastDoor.GetComponent(typeof(Open666))).FoundPass = true;
        if (!once)
        {
            ((TouchPauseMenu)UnityEngine.Camera.main.GetComponent(typeof(TouchPauseMenu))).enabled = false;
            ((Inventory)UnityEngine.Camera.main.GetComponent(typeof(Inventory))).Showing = false;
            ((UnityEngine.Camera)UnityEngine.Camera.main.GetComponent(typeof(UnityEngine.Camera))).enabled = false;
            // The main camera, its pause menu and its inventory display are switched off first, so
            // Cam2 takes over the view.
            Cam2.SetActive(true);
            ((JinCheck)JinController.GetComponent(typeof(JinCheck))).BoolOk = true;
            once = true;
        }
    }
    public virtual void Main()
    {
    }
}
[Serializable]
public class ifTouchMeHurted : UnityEngine.MonoBehaviour
{
    public UnityEngine.Camera Cam2;
    public UnityEngine.GameObject ObjectToActive;
    public UnityEngine.GameObject Player;
    public bool once;
    public virtual void OnMouseDown()
    {
        if (!once)
            if (!(this.transform.position.x <= Player.transform.position.x))
            {
                ((TouchPauseMenu)UnityEngine.Camera.main.GetComponent(typeof(TouchPauseMenu))).enabled = false;
                ((Inventory)UnityEngine.Camera.main.GetComponent(typeof(Inventory))).Showing = false;
                ((UnityEngine.Camera)UnityEngine.Camera.main.GetComponent(typeof(UnityEngine.Camera))).enabled = false;
                ObjectToActive.SetActive(true);
                this.Cam2.gameObject.SetActive(true);
                once = true;
            }
    }
    public virtual void Main()
    {
    }
}
[Serializable]
public class Camera133End : UnityEngine.MonoBehaviour
{
    public string SceneToLoad;
    public UnityEngine.Camera MainCamera;
    public virtual void Start()
    {
        ((Inventory)MainCamera.GetComponent(typeof(Inventory))).Showing = false;
    }
    public virtual void Update()
    {
        // Checked every frame: an orthographic size of 0.69 loads SceneToLoad, while 0.7 or more
        // does not.
        if (!(((UnityEngine.Camera)this.GetComponent(typeof(UnityEngine.Camera))).orthographicSize >= 0.7f))
            UnityEngine.Application.LoadLevel(SceneToLoad);
    }
    public virtual void Main()
    {
    }
}
