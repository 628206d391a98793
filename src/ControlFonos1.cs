using UnityEngine;

public class ControlFonos1 : MonoBehaviour {
    bool once;
    public ControlFonos1()
    {
    }
	// Use this for initialization
	public void Start () {
        GetComponent<Animator>().SetInteger("Position", 4);
	}
	
	// Update is called once per frame
	public void Update () {
        if ((transform.position.x < 1.241f) && (once == false))
        {
            GetComponent<Animator>().SetInteger("Position", 0);
            once = true;
        }
	}
}
