using UnityEngine;

/// <summary>A target in Kh's shooting game: each bullet that reaches it takes one from Life, and
/// Bullet destroys it once Life is used up.</summary>
[System.Serializable]
public class KhTarget : MonoBehaviour
{
    public int Life;

    public void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Bullet")
            Life -= 1;
    }
}
