/// <summary>
/// Swaps which character head shows by changing SpriteRenderer alpha. Enabling the component shows
/// SinaHead and hides AmadoHead along with its eye and mouth objects. Disabling it does the
/// reverse. Both head objects stay active throughout.
/// </summary>
[System.Serializable]
public class HeadChanger : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject SinaHead;
    public UnityEngine.GameObject AmadoHead;
    public UnityEngine.GameObject AmadoEye, AmadoMouth;
    public void OnEnable()
    {
        //ChangeAlpha
        UnityEngine.Color sinaColor = SinaHead.GetComponent<UnityEngine.SpriteRenderer>().color;
        sinaColor.a = 256;
        // Color is a struct, so the edited copy must be written back for the renderer to change.
        SinaHead.GetComponent<UnityEngine.SpriteRenderer>().color = sinaColor;

        UnityEngine.Color amadoColor = AmadoHead.GetComponent<UnityEngine.SpriteRenderer>().color;
        amadoColor.a = 0;
        AmadoHead.GetComponent<UnityEngine.SpriteRenderer>().color = amadoColor;
        AmadoEye.SetActive(false);
        AmadoMouth.SetActive(false);
    }
    public void OnDisable()
    {
        //ChangeAlpha
        UnityEngine.Color sinaColor = SinaHead.GetComponent<UnityEngine.SpriteRenderer>().color;
        sinaColor.a = 0;
        SinaHead.GetComponent<UnityEngine.SpriteRenderer>().color = sinaColor;

        UnityEngine.Color amadoColor = AmadoHead.GetComponent<UnityEngine.SpriteRenderer>().color;
        amadoColor.a = 256;
        AmadoHead.GetComponent<UnityEngine.SpriteRenderer>().color = amadoColor;
        AmadoEye.SetActive(true);
        AmadoMouth.SetActive(true);
    }
} 
