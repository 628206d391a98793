[System.Serializable]
public class HiddenInDvds : UnityEngine.MonoBehaviour
{
    public string PrefName;
    public string PrefValue;
    public UnityEngine.GameObject PicObj;
    public void Start()
    {
        // The picture stays hidden when the key is missing or holds any other value; a key kept as
        // a number (ifTouchSetPref's "item" keys) is compared by its digits.
        if (UnityEngine.PlayerPrefs.HasKey(PrefName))
        {
            if (UnityEngine.PlayerPrefs.GetString(PrefName, UnityEngine.PlayerPrefs.GetInt(PrefName) + "") == PrefValue)
            {
                PicObj.SetActive(true);
            }
        }
    }
} 
