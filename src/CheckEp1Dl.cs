/// <summary>
/// In Awake, sets the sibling FadeInOut's LevelToGo to AttentionRoom when the saved PlayerPrefs
/// string under PrefName equals PrefValue. Otherwise it sets EpisodeDlRoom, which includes the case
/// where the key was never saved.
/// </summary>
[System.Serializable]
public class CheckEp1Dl : UnityEngine.MonoBehaviour
{
    public string PrefName;
    public string PrefValue;
    public string EpisodeDlRoom;
    public string AttentionRoom;
    public virtual void Awake()
    {
        if ((UnityEngine.PlayerPrefs.HasKey(PrefName) && (UnityEngine.PlayerPrefs.GetString(PrefName) == PrefValue)))
        {
            ((FadeInOut)this.GetComponent(typeof(FadeInOut))).LevelToGo = AttentionRoom;
        }
        else
        {
            ((FadeInOut)this.GetComponent(typeof(FadeInOut))).LevelToGo = EpisodeDlRoom;
        }
    }
    public virtual void Main()
    {
    }
}
