/*
 * Runs a click-triggered close-up on this object. It waits until the player is within 0.5 units of
 * it horizontally and mid-animation, then freezes the player, detaches the camera, and zooms and
 * lowers the camera onto this object. When the zoom ends, OnMouseDown starts BackToNormal.
 * BackToNormal may play a sound and may wait for this object's Dialogue to finish, then toggles
 * two objects and returns control to the player and camera. Player needs PointGo2 and Animator
 * components, and MainCamera needs Camera and CameraFollow.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ControlMainCameraAndPlayer : MonoBehaviour
{
    public GameObject MainCamera;

    public GameObject Player;

    public GameObject ObjToActive;

    public GameObject ObjToDeactive;

    public float speed;

    public bool EndByDialog;

    public string AudioName;

    private Vector3 currentPosition;

    /// <summary>
    /// Unity runs this as a coroutine on click. Phase one polls every 0.1 s; phase two steps every
    /// 0.01 s, so speed is an amount per step, not per second.
    /// </summary>
    public virtual IEnumerator OnMouseDown()
    {
        bool yeBar = default(bool);
        bool yeBar2 = default(bool);
        while (!yeBar)
        {
            // Both conditions must hold in the same poll. Setting the Animator speed to 0.001
            // holds the current pose almost still rather than stopping it.
            if ((!(Mathf.Abs(this.Player.transform.position.x - this.transform.position.x) >= 0.5f)) && ((PointGo2)this.Player.GetComponent(typeof(PointGo2))).MidAnimation)
            {
                ((PointGo2)this.Player.GetComponent(typeof(PointGo2))).DisableWalking = true;
                ((Animator)this.Player.GetComponent(typeof(Animator))).speed = 0.001f;
                ((CameraFollow)this.MainCamera.GetComponent(typeof(CameraFollow))).Following = false;
                yeBar = true;
            }
            yield return new WaitForSeconds(0.1f);
        }
        while (!yeBar2)
        {
            // Shrinks the view by speed per step until it is at or below 1.1; for example, from 5
            // with speed 0.1 that takes about 39 steps.
            if (!(((Camera)this.MainCamera.GetComponent(typeof(Camera))).orthographicSize <= 1.1f))
            {
                ((Camera)this.MainCamera.GetComponent(typeof(Camera))).orthographicSize = ((Camera)this.MainCamera.GetComponent(typeof(Camera))).orthographicSize - this.speed;
            }
            if (!(this.MainCamera.transform.position.y <= this.transform.position.y))
            {
                Vector3 position = this.MainCamera.transform.position;
                position.y = this.MainCamera.transform.position.y - this.speed;
                this.MainCamera.transform.position = position;
            }
            // Finishes only once the size is under 1.2 and the camera is strictly below this
            // object's y, so both the zoom and the descent must have run.
            if ((!yeBar2) && !(((Camera)this.MainCamera.GetComponent(typeof(Camera))).orthographicSize >= 1.2f))
            {
                if (!(this.MainCamera.transform.position.y >= this.transform.position.y))
                {
                    StartCoroutine(BackToNormal());
                    yeBar2 = true;
                }
            }
            yield return new WaitForSeconds(0.01f);
        }
    }

    public virtual IEnumerator BackToNormal()
    {
        // The sound starts before either branch, so it plays even while the dialogue is still
        // running.
        if (this.AudioName != String.Empty)
        {
            AudioController.Play(AudioName, 1, 0, 0);
        }
        bool yebar = default(bool);
        // Without EndByDialog, or if this object's Dialogue has already finished, the objects
        // toggle first and control returns after 3 s plus 2 s. Otherwise the else branch polls
        // Finished every 0.1 s and toggles the objects only after control is back. EndByDialog
        // needs a Dialogue component on this object.
        if ((!this.EndByDialog) || ((Dialogue)this.GetComponent(typeof(Dialogue))).Finished)
        {
            if (this.ObjToActive)
            {
                this.ObjToActive.SetActive(true);
            }
            
            if (this.ObjToDeactive)
            {
                this.ObjToDeactive.SetActive(false);
            }
            
            yield return new WaitForSeconds(3f);
            ((CameraFollow)this.MainCamera.GetComponent(typeof(CameraFollow))).Following = true;
            ((Animator)this.Player.GetComponent(typeof(Animator))).speed = 0.5f;
            yield return new WaitForSeconds(2f);
            ((PointGo2)this.Player.GetComponent(typeof(PointGo2))).DisableWalking = false;
            ((Animator)this.Player.GetComponent(typeof(Animator))).speed = 1f;
        }
        else
        {
            while (!yebar)
            {
                if (((Dialogue)this.GetComponent(typeof(Dialogue))).Finished)
                {
                    ((CameraFollow)this.MainCamera.GetComponent(typeof(CameraFollow))).Following = true;
                    ((Animator)this.Player.GetComponent(typeof(Animator))).speed = 0.1f;
                    // In this branch the player animates at 0.1 speed for 1 s and at full speed
                    // for 1 s before walking is allowed again.
                    yield return new WaitForSeconds(1f);
                    ((Animator)this.Player.GetComponent(typeof(Animator))).speed = 1f;
                    yield return new WaitForSeconds(1f);
                    ((PointGo2)this.Player.GetComponent(typeof(PointGo2))).DisableWalking = false;

                    if (this.ObjToActive)
                    {
                        this.ObjToActive.SetActive(true);
                    }
                    
                    if (this.ObjToDeactive)
                    {
                        this.ObjToDeactive.SetActive(false);
                    }
                    
                    yebar = true;
                }
                yield return new WaitForSeconds(0.1f);
            }
        }
    }

    public virtual void Main()
    {
    }
}
