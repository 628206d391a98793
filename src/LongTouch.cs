/*
 * Runs a press-and-hold on this object. The hold counts only while the button stays down, the
 * press began on this collider, the cursor stays within 0.4 world units of the object's x, and the
 * Player's PointGo2 reports MidAnimation. A valid hold sets the Player animator's Position to 110
 * and starts two coroutines: Timer counts whole seconds into Second, and Scan shows the Scanner
 * after one second. Once Second passes MaxSecond, Position becomes 108, ObjeToActive is activated
 * and the named components are switched, and this happens a single time. Moving off the object or
 * releasing the button resets the count and hides the Scanner.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class LongTouch : MonoBehaviour
{
    public GameObject Player;
    public Camera MainCam;
    public GameObject ObjeToActive;
    public GameObject Scanner;
    /// <summary>
    /// check is set by a press on this collider and cleared on release or when the cursor leaves
    /// the 0.4 band. Clearing it ends the Timer loop and aborts Scan.
    /// </summary>
    private bool check;
    public float Second;
    public int MaxSecond;
    private bool once;
    private bool once2;
    public string[] ComponentToActive;
    public string[] ComponentToDeactive;
    private bool Succeful;
    public LongTouch()
    {
        MaxSecond = 3;
    }
    public virtual void Update()
    {
        if (Second == 0)
        {
            Scanner.SetActive(false);
            if ((AudioSource)GetComponent(typeof(AudioSource)))
            {
                ((AudioSource)GetComponent(typeof(AudioSource))).enabled = false;
            }
        }
        if (Mathf.Abs(MainCam.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x) < 0.4f)
        {
            if (Input.GetMouseButton(0) && check && ((PointGo2)Player.GetComponent(typeof(PointGo2))).MidAnimation)
            {
                if (!once && Second == 0)
                {
                    StartCoroutine(Scan());
                    ((Animator)Player.GetComponent(typeof(Animator))).SetInteger("Position", 110);
                    StartCoroutine(Timer());
                    once = true;
                }
            }
        }
        else
        {
            Second = 0;
            check = false;
            Scanner.SetActive(false);
            if ((AudioSource)GetComponent(typeof(AudioSource)))
            {
                ((AudioSource)GetComponent(typeof(AudioSource))).enabled = false;
            }
        }
        // Timer sets Second to 1 at once and then adds 1 each second. With MaxSecond 3, Second
        // reaches 4 and this branch fires after about 3 s of holding.
        if (Second > MaxSecond && !once2)
        {
            Succeful = true;
            ((Animator)Player.GetComponent(typeof(Animator))).SetInteger("Position", 108);
            ObjeToActive.SetActive(true);
            for (int i = 0; i < ComponentToActive.Length; i++)
            {
                (GetComponent(ComponentToActive[i]) as Behaviour).enabled = true;
            }
            for (int k = 0; k < ComponentToDeactive.Length; k++)
            {
                (GetComponent(ComponentToDeactive[k]) as Behaviour).enabled = false;
            }
            once2 = true;
        }
    }
    public virtual void OnMouseDown()
    {
        check = true;
    }
    public virtual IEnumerator OnMouseUp()
    {
        if (!Succeful)
        {
            ((Animator)Player.GetComponent(typeof(Animator))).SetInteger("Position", 0);
        }
        check = false;
        Second = 0;
        Scanner.SetActive(false);
        if ((AudioSource)GetComponent(typeof(AudioSource)))
        {
            ((AudioSource)GetComponent(typeof(AudioSource))).enabled = false;
        }
        // once stays set for 0.5 s after release, so a new press can only restart the hold after
        // that delay.
        yield return new WaitForSeconds(0.5f);
        once = false;
    }
    public virtual IEnumerator Timer()
    {
        Second = 0;
        while (check)
        {
            Second = Second + 1;
            yield return new WaitForSeconds(1);
        }
    }
    public virtual IEnumerator Scan()
    {
        Scanner.SetActive(false);
        yield return new WaitForSeconds(1);
        if (!check) yield break;
        Scanner.SetActive(true);
        if ((AudioSource)GetComponent(typeof(AudioSource)))
        {
            ((AudioSource)GetComponent(typeof(AudioSource))).enabled = true;
        }
    }
    public virtual void Main()
    {
    }
}
