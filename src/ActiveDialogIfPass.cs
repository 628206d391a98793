using UnityEngine;

/// <summary>Marker that SwordSceneStarter enables once the sword scene may talk.</summary>
[System.Serializable]
public class ActiveDialogIfPass : MonoBehaviour
{
}
