[System.Serializable]
public class HeadChanger : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject SinaHead;
    public UnityEngine.GameObject AmadoHead;
    public UnityEngine.GameObject AmadoEye, AmadoMouth;
    /// <summary>
    /// Enabling shows the Sina head and hides the Amado head, eye and mouth; disabling reverses
    /// this.
    /// </summary>
    public void OnEnable()
    {
        float a = 256;
        //ChangeAlpha
        UnityEngine.Color t = SinaHead.GetComponent<UnityEngine.SpriteRenderer>().color;
        t.a = a;
        SinaHead.GetComponent<UnityEngine.SpriteRenderer>().color = t;

        float b = 0;
        UnityEngine.Color t2 = AmadoHead.GetComponent<UnityEngine.SpriteRenderer>().color;
        t2.a = b;
        AmadoHead.GetComponent<UnityEngine.SpriteRenderer>().color = t2;
        AmadoEye.SetActive(false);
        AmadoMouth.SetActive(false);
    }
    public void OnDisable()
    {
        float a = 0;
        //ChangeAlpha
        UnityEngine.Color t = SinaHead.GetComponent<UnityEngine.SpriteRenderer>().color;
        t.a = a;
        SinaHead.GetComponent<UnityEngine.SpriteRenderer>().color = t;

        float b = 256;

        UnityEngine.Color t2 = AmadoHead.GetComponent<UnityEngine.SpriteRenderer>().color;
        t2.a = b;
        AmadoHead.GetComponent<UnityEngine.SpriteRenderer>().color = t2;
        AmadoEye.SetActive(true);
        AmadoMouth.SetActive(true);
    }
} 
