using UnityEngine;

/// <summary>Enabled by SwordSceneStarter: once the player passes it on the side ComeFromLeft names, as ActiveIfPAss
/// tests, the Dialogue on its own object starts, once. Walking goes on.</summary>
[System.Serializable]
public class ActiveDialogIfPass : MonoBehaviour
{
	public bool ComeFromLeft;
	public GameObject Player;
	private bool once;

	void Update ()
	{
		Vector3 p = Player.transform.position;
		bool passed = ComeFromLeft ? p.x > transform.position.x : p.x < transform.position.x;
		if (once == false && passed && p.y > transform.position.y) {
			((Dialogue)GetComponent(typeof(Dialogue))).enabled = true;
			once = true;
		}
	}
}
