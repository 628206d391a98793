using UnityEngine;
[System.Serializable]
public class PlCinemaColor : MonoBehaviour {

private bool once;
	private float rr;
	private float gg;
	private float bb;
	private float aa;

	public void Start () {
        room();
	}

    public void room() {
 rr = GetComponent<SpriteRenderer>().color.r;
      gg = GetComponent<SpriteRenderer>().color.g;
     bb = GetComponent<SpriteRenderer>().color.b;

     SpriteRenderer[] hit ;	
    hit = null;
       hit=GetComponentsInChildren<SpriteRenderer>();
            foreach (SpriteRenderer item in hit) {
            if (item.gameObject.name!="Eye") {
       item.color=new Color(rr,gg,bb,item.color.a);

            }
            
}
}
}
