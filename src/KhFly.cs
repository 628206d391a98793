/*
 * Makes this object trail the player, flipping its sprite to face the same way. It eases toward a
 * point 0.5 units on the side the player faces and Height below the player.
 */
using UnityEngine;

public class KhFly : MonoBehaviour {
	public bool Following;
	public float dampTime;
	public Transform Player;
    public float Height;
    float FirstDamp;
    Vector3 point;
    Vector3 delta;
    Vector3 destination;
    float speed;

    public KhFly()
    {
		Following = true;
		dampTime = 0.3f;
    }
	
	public void Start () {
        FirstDamp = dampTime;
    }
    public void Update()
    {
        // While the camera's FadeControl is fully opaque, dampTime becomes 99. At 60 fps,
        // Time.deltaTime times 99 is about 1.65, which Lerp clamps to 1, so the object snaps to
        // its target. Otherwise the value saved in Start is used.
        if (Camera.main != null)
            if (Camera.main.GetComponent<FadeControl>() != null)
                if (Camera.main.GetComponent<FadeControl>().alpha == 1)
                    dampTime = 99;
                else
                    dampTime = FirstDamp;

        if (Following == true)
        {
            if (Player.GetComponent<PointGo2>().FacingRight == true)
            {
                Vector3 scale = transform.localScale;
                scale.x = -0.14f;
                transform.localScale = scale;
                transform.position = Vector3.Lerp(transform.position, new Vector3(Player.position.x + 0.5f, Player.position.y - Height, 0), Time.deltaTime * dampTime);
            }
            if (Player.GetComponent<PointGo2>().FacingRight == false)
            {
                Vector3 scale = transform.localScale;
                scale.x = 0.14f;
                transform.localScale = scale;
                transform.position = Vector3.Lerp(transform.position, new Vector3(Player.position.x - 0.5f, Player.position.y - Height, 0), Time.deltaTime * dampTime);
            }
        }
    }
}
