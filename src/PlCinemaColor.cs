/*
 * Copies this object's sprite color to every child sprite, this one included, except those named
 * "Eye". Each keeps its own alpha. This runs at Start and again whenever room() is called.
 */
using UnityEngine;
[System.Serializable]
public class PlCinemaColor : MonoBehaviour {

private bool once;
	private float red;
	private float green;
	private float blue;
	private float alpha;

	public void Start () {
        room();
	}

    public void room() {
 red = GetComponent<SpriteRenderer>().color.r;
      green = GetComponent<SpriteRenderer>().color.g;
     blue = GetComponent<SpriteRenderer>().color.b;

       SpriteRenderer[] renderers=GetComponentsInChildren<SpriteRenderer>();
            foreach (SpriteRenderer item in renderers) {
            if (item.gameObject.name!="Eye") {
       item.color=new Color(red,green,blue,item.color.a);

            }
            
}
}
}
