/*
 * Empty component: Start, Update and Main do nothing.
 */
using UnityEngine;

public class JinDeadChecked : MonoBehaviour {
	public virtual void Start() {
	}
	
	public virtual void Update() {
	}
    public virtual void Main() {
    }
}
