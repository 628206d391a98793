/// <summary>
/// On start, sets CupUsed on JinController. Then, on each frame where this object's x is beyond
/// PointX, it shows the broken glass and its sound object and hides RedEye, repeating these calls
/// every frame after that.
/// </summary>
[System.Serializable]
public class CupGlassBreake : UnityEngine.MonoBehaviour
{
    public float PointX;
    public UnityEngine.GameObject BrokenGlass;
    public UnityEngine.GameObject BrokenGlassSound;
    public UnityEngine.GameObject RedEye;
    public UnityEngine.GameObject JinCtrl;
    public virtual void Start()
    {
        ((JinController)JinCtrl.GetComponent(typeof(JinController))).CupUsed = true;
    }
    public virtual void Update()
    {
        if ((this.transform.position.x > PointX))
        {
            BrokenGlass.SetActive(true);
            BrokenGlassSound.SetActive(true);
            RedEye.SetActive(false);
        }
    }
    public virtual void Main()
    {
    }
}
