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

    public virtual IEnumerator OnMouseDown()
    {
        bool @on = default(bool);
        @on = true;
        bool yeBar = default(bool);
        bool yeBar2 = default(bool);
        while (!yeBar)
        {
            if ((!(Mathf.Abs(this.Player.transform.position.x - this.transform.position.x) >= 0.5f)) && ((PointGo2)this.Player.GetComponent(typeof(PointGo2))).MidAnimation == @on)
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
            if (!(((Camera)this.MainCamera.GetComponent(typeof(Camera))).orthographicSize <= 1.1f))
            {
                ((Camera)this.MainCamera.GetComponent(typeof(Camera))).orthographicSize = ((Camera)this.MainCamera.GetComponent(typeof(Camera))).orthographicSize - this.speed;
            }
            if (!(this.MainCamera.transform.position.y <= this.transform.position.y))
            {
                float a = default(float);
                float x = default(float);
                a = (x = this.MainCamera.transform.position.y - this.speed);
                Vector3 y = default(Vector3);
                Vector3 b = default(Vector3);
                b = (y = this.MainCamera.transform.position);
                float z = default(float);
                b.y = (z = a);
                Vector3 aa = default(Vector3);
                this.MainCamera.transform.position = (aa = b);
            }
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
        bool a = default(bool);
        a = true;
        if (this.AudioName != String.Empty)
        {
            AudioController.Play(AudioName, 1, 0, 0);
        }
        bool yebar = default(bool);
        if ((!this.EndByDialog) || ((Dialogue)this.GetComponent(typeof(Dialogue))).Finished == a)
        {
            if (this.ObjToActive)
            {
                this.ObjToActive.SetActive(true);
            }
            
            if (this.ObjToDeactive)
            {
                this.ObjToDeactive.SetActive(false);
            }
            
            yield return new WaitForSeconds((float) 3);
            ((CameraFollow)this.MainCamera.GetComponent(typeof(CameraFollow))).Following = true;
            ((Animator)this.Player.GetComponent(typeof(Animator))).speed = 0.5f;
            yield return new WaitForSeconds((float) 2);
            ((PointGo2)this.Player.GetComponent(typeof(PointGo2))).DisableWalking = false;
            ((Animator)this.Player.GetComponent(typeof(Animator))).speed = (float) 1;
        }
        else
        {
            while (!yebar)
            {
                if (((Dialogue)this.GetComponent(typeof(Dialogue))).Finished == a)
                {
                    ((CameraFollow)this.MainCamera.GetComponent(typeof(CameraFollow))).Following = true;
                    ((Animator)this.Player.GetComponent(typeof(Animator))).speed = 0.1f;
                    yield return new WaitForSeconds((float) 1);
                    ((Animator)this.Player.GetComponent(typeof(Animator))).speed = (float) 1;
                    yield return new WaitForSeconds((float) 1);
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
