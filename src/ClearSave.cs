using UnityEngine;

[System.Serializable]
public class ClearSave : MonoBehaviour 
{
	/// <summary>
	/// Every time this object starts, all PlayerPrefs keys are deleted.
	/// </summary>
	public void Start ()
	{
		//delete all save to restart for all files again
		 PlayerPrefs.DeleteAll();
	}
}
