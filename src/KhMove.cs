/*
 * Moves a companion character either as an automatic follower of Player or, when MainPlayerIsKh is
 * set, as the directly controlled character. Update first stores the horizontal gap to Player in
 * Distance, and OnGUI reads that value to decide whether to show a swap button. Pressing the
 * button flips MainPlayerIsKh and retargets the main camera's CameraFollow, which moves Update
 * between its following branch and its tilt-or-keyboard branch. Facing is shown by setting the x
 * scale to plus or minus 0.14.
 */
using UnityEngine;

[System.Serializable]
public class KhMove : MonoBehaviour  {
public bool ChangeAbility;
public float speed = 10;
public Transform Player;
private Texture PlayerIcon;
public Texture KhIcon;
public Texture SinaIcon;
public bool MainPlayerIsKh;
public bool testOnMob;

public bool Following = true;
public float dampTime = 0.3f;
public float Height;
/// <summary>
/// Holds the inspector value of dampTime, saved in Start so the fade override below can be undone.
/// </summary>
private float FirstDamp;
private Vector3 point;
private Vector3 delta; 
private Vector3 destination;

private float Distance;

public float KhYPos = 0.6f;
public float FirstX;
public float FirstY;

public virtual void  Start (){
FirstDamp = dampTime;
}

public virtual void  Update (){
Distance = Mathf.Abs(transform.position.x - Player.transform.position.x);

if (MainPlayerIsKh == false){
if (Camera.main && Camera.main.GetComponent<FadeControl>()){
// While the fade is fully opaque the damp becomes 99; at 60 frames per second the Lerp factor is
// about 99 × 0.0167 ≈ 1.65, which Lerp clamps to 1, so the character jumps straight to its target
// while unseen.
if( Camera.main.GetComponent<FadeControl>().alpha == 1){
dampTime = 99;
} else {
dampTime = FirstDamp;
}
}

if (Following == true){

// Within one unit the character stands 0.5 to the side Player faces; a gap of exactly 1 matches
// neither this branch nor the next, so nothing moves that frame.
if(Distance < 1){
if (Player.GetComponent<PointGo2>().FacingRight == true)
{
	Vector3 scale = transform.localScale;
	scale.x = -0.14f;
	transform.localScale = scale;
	transform.position = Vector3.Lerp(transform.position, new Vector3(
 			Player.position.x + 0.5f,
 			Player.position.y - Height,
 			0), Time.deltaTime * dampTime);
}
if (Player.GetComponent<PointGo2>().FacingRight == false)
{
	Vector3 scale = transform.localScale;
	scale.x = 0.14f;
	transform.localScale = scale;
	transform.position = Vector3.Lerp(transform.position, new Vector3(
 			Player.position.x - 0.5f,
 			Player.position.y - Height,
 			0), Time.deltaTime * dampTime);
}
} 
if(Distance > 1){
if (transform.position.x < Player.transform.position.x)
{
	Vector3 scale = transform.localScale;
	scale.x = 0.14f;
	transform.localScale = scale;
	transform.position = Vector3.Lerp(transform.position, new Vector3(
 			Player.position.x - 0.5f,
 			Player.position.y - Height,
 			0), Time.deltaTime * dampTime);
}
if (transform.position.x > Player.transform.position.x)
{
	Vector3 scale = transform.localScale;
	scale.x = -0.14f;
	transform.localScale = scale;
	transform.position = Vector3.Lerp(transform.position, new Vector3(
 			Player.position.x + 0.5f,
 			Player.position.y - Height,
 			0), Time.deltaTime * dampTime);
}
}
}

} 
if (MainPlayerIsKh == true && ChangeAbility == true){
// Tilt control runs on non-desktop devices, or on desktop when testOnMob is set.
if (SystemInfo.deviceType != DeviceType.Desktop || testOnMob){
// Keeps the character inside a fixed box, x from 56 to 177.7 and y from −3.72 to −2.1; the clamp
// is applied before this frame's move.
if (transform.position.x < 56){
Vector3 pos = transform.position;
pos.x = 56;
transform.position = pos;
}
if (transform.position.x > 177.7f){
Vector3 pos = transform.position;
pos.x = 177.7f;
transform.position = pos;
}
if (transform.position.y < -3.72f){
Vector3 pos = transform.position;
pos.y = -3.72f;
transform.position = pos;
}
if (transform.position.y > -2.1f){
Vector3 pos = transform.position;
pos.y = -2.1f;
transform.position = pos;
}

if (Input.acceleration.x > 0.1f){
	Vector3 scale = transform.localScale;
	scale.x = 0.14f;
	transform.localScale = scale;
}
if (Input.acceleration.x < -0.1f){
	Vector3 scale = transform.localScale;
	scale.x = -0.14f;
	transform.localScale = scale;
}

Vector3 v = Vector3.zero;
v.x = Input.acceleration.x;
// Vertical input is forward tilt offset by KhYPos and doubled: with z = −0.6 and KhYPos 0.6 the
// result is 0, so holding the device at that angle stops vertical motion.
v.y = (-Input.acceleration.z - KhYPos)  * 2;

// Caps the input at length 1, while small tilts still give proportionally slower movement.
if (v.sqrMagnitude > 1) v.Normalize();

v *= Time.deltaTime;

transform.Translate(v * speed);
} else {
if (Input.GetKey("up"))
transform.Translate(new Vector3(0, 1, 0) * Time.deltaTime * speed);
if (Input.GetKey("down"))
transform.Translate(new Vector3(0, -1, 0) * Time.deltaTime * speed);
if (Input.GetKey("left"))
{
transform.Translate(new Vector3(-1, 0, 0) * Time.deltaTime * speed);
	Vector3 scale = transform.localScale;
	scale.x = -0.14f;
	transform.localScale = scale;
}
if (Input.GetKey("right"))
{
transform.Translate(new Vector3(1, 0, 0) * Time.deltaTime * speed);
	Vector3 scale = transform.localScale;
	scale.x = 0.14f;
	transform.localScale = scale;
}
}
}
}

public virtual void  OnGUI (){
// The button appears only when unpaused, when swapping is allowed, and when the characters are
// less than 2 units apart; the main camera must carry a TouchPauseMenu.
if(Camera.main && Camera.main.GetComponent<TouchPauseMenu>().isPaused == false &&
ChangeAbility &&
Distance < 2){
GUI.depth = -800;
// Scales later GUI drawing from an 800×480 layout to the real screen, so the Rect below is given
// in those reference units.
GUIUtility.ScaleAroundPivot (new Vector2 (Screen.width/800.0f, Screen.height/480.0f), Vector2.zero);
// The icon shows the character the button will switch to.
if (MainPlayerIsKh == true)
PlayerIcon = SinaIcon;
else
PlayerIcon = KhIcon;
if (GUI.Button(new Rect(12 , 410, 64, 64), PlayerIcon, "")) {
MainPlayerIsKh = !(MainPlayerIsKh);
if (MainPlayerIsKh == false){
Camera.main.GetComponent<CameraFollow>().target = Player;
} else {
Camera.main.GetComponent<CameraFollow>().target = transform;
}
}
}
}

public virtual void  Main (){
}

}
