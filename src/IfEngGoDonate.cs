/// <summary>
/// On load, redirects by the saved "lang" preference. "eng" loads LevelToGoEn, any other stored
/// value loads LevelToGoFa, and a missing key leaves the current scene running.
/// </summary>
[System.Serializable]
public class IfEngGoDonate : UnityEngine.MonoBehaviour
{
    public string LevelToGoEn;
    public string LevelToGoFa;
    public void Start()
    {
        if (UnityEngine.PlayerPrefs.HasKey("lang"))
        {
            if (UnityEngine.PlayerPrefs.GetString("lang") == "eng")
            {
                UnityEngine.Application.LoadLevel(LevelToGoEn);
            }
            else
            {
                UnityEngine.Application.LoadLevel(LevelToGoFa);
            }
        }
    }
} 
