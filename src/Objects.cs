/*
 * Handles clicks on scene objects. Each frame it looks up the object under PointGo2.hit, takes the
 * last Objects component in that object's hierarchy, and treats it as a pickup, as a target for
 * the selected inventory item, or as a door. Pickups fade out and are passed to the Inventory. Use
 * targets take the item and hide, reveal or swap other objects. Doors whose names end in A or B
 * fade the screen and move the player and camera to the paired door. Every Objects instance runs
 * this same Update against the same hit object, so the one-shot flags bul, yekbar and once on the
 * target keep effects from repeating.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
[RequireComponent(typeof(BoxCollider2D))]
public class Objects : MonoBehaviour {
    public List<DescriptClass> itemDescription = new List<DescriptClass>();
    /// <summary>
    /// The player's Animator "Look" integer, read once in Start; every branch below needs it to be
    /// zero.
    /// </summary>
    private int Negah;
    public bool Pickable;
    public bool IsOpenDoor;
    /// <summary>
    /// Horizontal offset added to this door's x when the player arrives here from its partner.
    /// </summary>
    public float DoorPlayerPosX;
    public bool IsStopper;
    public bool ChangeAnother;
    public Pos ObjectPos;
    public Texture itemIcon;
    /// <summary>
    /// Set once the item has been handed to or taken from the Inventory, so that step isn't
    /// repeated while the object finishes.
    /// </summary>
    private bool bul;
    public string Need;
    public GameObject ChangeObj;
    public GameObject OtherObject;
    public string ComponentName;
    public string AudioChange;
    /// <summary>
    /// Door gate: set when the player is nearer the clicked door than its partner, and cleared
    /// after the teleport.
    /// </summary>
    private bool once = true;
    private GameObject Player;
    /// <summary>
    /// Read from the hit object's root component. It is cleared after a swap or a door trip, and
    /// set again on the arrival door so that door can be used to return.
    /// </summary>
    private bool yekbar = true;
    private bool CanGoToTheDoor;
    public bool MidAnim;

    public void Start() {
               // Needs an active object named "Player" with an Animator; Update also uses its
               // PointGo2 and GetColorRoom.
               Player= GameObject.Find("Player");
        Negah=Player.GetComponent<Animator>().GetInteger("Look");
    }

    public void Update() {
        if (PointGo2.hit.collider) {

            // Resolves the hit by name, so it gets the first active object that carries the
            // collider's name.
            GameObject GameObjectHit =  GameObject.Find(PointGo2.hit.collider.name);

            Objects[] TheScripts = null;
            if (GameObjectHit) {
                TheScripts=GameObjectHit.GetComponentsInChildren<Objects>();
            }

            Objects TheScript = null;
            if (TheScripts!=null) {
             // Each pass overwrites TheScript, so with several Objects in the hierarchy the last
             // one returned is acted on, not the root's.
             foreach( Objects script in TheScripts){
                TheScript = script;
            }
            }


            if (GameObjectHit && GameObjectHit.GetComponent<Objects>() && GameObjectHit.GetComponent<Objects>().yekbar==true && TheScript) {
                if (TheScript.Pickable==true ) {
                    if (Camera.main) {
                        // Clicking a pickup clears any selected inventory item.
                        Camera.main.GetComponent<Inventory>().selected=false;

                    }



                        // Pickup goes ahead only while the item count is not 10 and PointGo2
                        // reports MidAnimation.
                        if (Camera.main&&Camera.main.GetComponent<Inventory>()&&Camera.main.GetComponent<Inventory>().item.Count!=10&&Negah==0&& Player.GetComponent<PointGo2>().MidAnimation==true) {
                            TheScript.MidAnim=true;


                            SpriteRenderer[] renderers=GameObjectHit.GetComponentsInChildren<SpriteRenderer>();
                            foreach (SpriteRenderer item in renderers) {
                            // Alpha drops 5 per second of frame time, so an opaque sprite passes
                            // below zero in about 0.2 s (about 12 frames at 60 fps). Color isn't
                            // clamped, which lets the check below see a negative value.
                            item.color=new Color(item.color.r,item.color.g,item.color.b,item.color.a-5*Time.deltaTime);

                            }

                        // Reads the root's own SpriteRenderer, so the root must have one.
                        if (GameObjectHit.GetComponent<SpriteRenderer>().color.a<0) {
                                if (TheScript.bul==false ) {
                                    Camera.main.GetComponent<Inventory>().adding=true;
                                    TheScript.bul=true;
                                }

                                AudioController.Play("pickup", 1, 0f, 0f);


                            Camera.main.GetComponent<Type>().Clicked=true;

                                // Clearing MidAnimation makes the condition above false on the
                                // next frame, so the sound and this block run once per pickup.
                                Player.GetComponent<PointGo2>().MidAnimation=false;
                                Destroy(GameObjectHit,1);

                            }



                        }



                }else
                if (TheScript.Pickable==false &&Camera.main && Camera.main.GetComponent<Type>().Clicked==false &&Negah==0 ) {
                    // A use succeeds once, and only if the target's Need equals the Inventory's
                    // NeedName while an item is selected.
                    if (TheScript.bul==false&& TheScript.Need==Camera.main.GetComponent<Inventory>().NeedName && Camera.main.GetComponent<Inventory>().selected==true && Player.GetComponent<PointGo2>().MidAnimation==true ) {
                        TheScript.MidAnim=true;

                        Camera.main.GetComponent<Inventory>().removing=true;
                        TheScript.bul=true;


                        if (TheScript.AudioChange!=string.Empty ) {
                            AudioController.Play(TheScript.AudioChange,1,0f,0f);
                        }



                        // Without ChangeAnother, the target itself turns transparent and is
                        // destroyed after one second, and ChangeObj, if set, is shown in its
                        // place.
                        if (TheScript.ChangeAnother==false ) {

                        SpriteRenderer[] renderers=GameObjectHit.GetComponentsInChildren<SpriteRenderer>();
                            foreach (SpriteRenderer item in renderers) {
                            item.color=new Color(item.color.r,item.color.g,item.color.b,0);
                            }
                            if (TheScript.ChangeObj) {
                                TheScript.ChangeObj.SetActive(true);
                            }
                            GameObject.Destroy(GameObjectHit,1);
                        }
                        // With ChangeAnother, the target stays. A Behaviour named by ComponentName
                        // is enabled on it, OtherObject is made transparent, and with ChangeObj
                        // set, ChangeObj replaces OtherObject.
                        if (TheScript.ChangeAnother==true ) {
                            if (TheScript.ComponentName!=string.Empty ) {
                                (GameObjectHit.GetComponent(TheScript.ComponentName) as Behaviour).enabled = true;
                            }
                            if (TheScript.OtherObject) {
                                Color OtherColor=TheScript.OtherObject.GetComponent<Renderer>().material.color;
                                TheScript.OtherObject.GetComponent<Renderer>().material.color=new Color(OtherColor.r,OtherColor.g,OtherColor.b,0);
                            }
                            if (TheScript.ChangeObj) {
                                TheScript.ChangeObj.SetActive(true);
                                Destroy(TheScript.OtherObject,1);
                            }
                            // Stops further handling of this target through the root yekbar check.
                            TheScript.yekbar=false;
                        }

                    }

                    // Door handling doesn't depend on the item check above.
                    if (TheScript.IsOpenDoor==true ) {
                        // A name ending in A pairs with the same name ending in B, e.g. "Door1A"
                        // with "Door1B".
                        if (GameObjectHit.name.Substring(GameObjectHit.name.Length-1,1)=="A" ) {
                            GameObject SecondObject=GameObject.Find(GameObjectHit.name.Remove(GameObjectHit.name.Length-1)+("B"));
                            // Only a click on the door nearer the player starts the fade, so after
                            // arriving at the partner this check fails there.
                            if (SecondObject &&Vector2.Distance(Player.transform.position,GameObjectHit.transform.position)<Vector2.Distance(Player.transform.position,SecondObject.transform.position)) {
                            Camera.main.GetComponent<FadeControl>().enabled=true;
                                StartCoroutine(Camera.main.GetComponent<FadeControl>().fadeOut());
                            PointGo2.typekon =true;
                            TheScript.once=true;
                            }
                            if (Player.GetComponent<PointGo2>().MidAnimation==true && TheScript.once==true && SecondObject) {
                            // The player lands at the partner's position, shifted by the partner's
                            // DoorPlayerPosX and raised 0.7389050; the camera follows 0.52 above
                            // the player.
                            Player.transform.position=new Vector2(SecondObject.transform.position.x+SecondObject.GetComponent<Objects>().DoorPlayerPosX,SecondObject.transform.position.y+0.7389050f);
                                Camera.main.transform.position=new Vector2(Player.transform.position.x,Player.transform.position.y+0.52f);
                                Player.GetComponent<GetColorRoom>().room();
                                TheScript.once=false;
                            TheScript.yekbar=false;
                            // Swaps which door of the pair responds, so the next click on the
                            // arrival door leads back.
                            SecondObject.GetComponent<Objects>().yekbar=true;
                                PointGo2.typekon = false;
                            }
                        }




                        // Mirror of the A case with the suffixes reversed.
                        if (GameObjectHit.name.Substring(GameObjectHit.name.Length-1,1)=="B" ) {
                            GameObject SecondObject=GameObject.Find(GameObjectHit.name.Remove(GameObjectHit.name.Length-1)+("A"));
                            if (SecondObject &&Vector2.Distance(Player.transform.position,GameObjectHit.transform.position)<Vector2.Distance(Player.transform.position,SecondObject.transform.position)) {
                       Camera.main.GetComponent<FadeControl>().enabled=true;
                                StartCoroutine(Camera.main.GetComponent<FadeControl>().fadeOut());
                                PointGo2.typekon = true;
                                TheScript.once=true;
                            }
                            if (Player.GetComponent<PointGo2>().MidAnimation==true&& TheScript.once==true && SecondObject ) {
                                Player.transform.position=new Vector2(SecondObject.transform.position.x+SecondObject.GetComponent<Objects>().DoorPlayerPosX,SecondObject.transform.position.y+0.7389050f);
                                Camera.main.transform.position=new Vector2(Player.transform.position.x,Player.transform.position.y+0.52f);
                                Player.GetComponent<GetColorRoom>().room();
                                TheScript.once=false;
                                TheScript.yekbar=false;
                                SecondObject.GetComponent<Objects>().yekbar=true;
                                PointGo2.typekon = false;
                            }
                        }
                    }

                }





            }
        }
    }
}
