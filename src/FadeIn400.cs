/// <summary>
/// Fades a full-screen tinted texture from opaque to clear. The Start coroutine lowers the opacity
/// from 1.1 by FadeSpeed per second, so FadeSpeed 0.5 reaches zero in about 2.2 s. At that point
/// the opacity is pinned to 0 and the component is disabled, which stops OnGUI from drawing.
/// </summary>
[System.Serializable]
public class FadeIn400 : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture FadeTexture;
    public float FadeSpeed;
    public float Red;
    public float Green;
    public float Blue;
    private float FadeOpacity;
    public FadeIn400()
    {
        FadeOpacity = 1.1f;
    }
    public virtual System.Collections.IEnumerator Start()
    {
        while ((FadeOpacity > 0))
        {
            FadeOpacity -= FadeSpeed * UnityEngine.Time.deltaTime;
            yield return null;
        }
        while ((FadeOpacity <= 0.01f))
        {
            FadeOpacity = 0;
            this.enabled = false;
            yield return null;
        }
    }
    public virtual void OnGUI()
    {
        UnityEngine.GUI.depth = -450;
        UnityEngine.GUI.color = new UnityEngine.Color(Red, Green, Blue, FadeOpacity);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), FadeTexture);
    }
    public virtual void Main()
    {
    }
}
