/*
 * Runs a three-stage door cutscene as a coroutine. When the player passes left of this object it
 * freezes walking, starts the dialogue and sound, then eases the camera zoom down, then waits for
 * the dialogue to end before restoring control. The single once flag is flipped at the end of each
 * stage so that the next while loop starts.
 */
using UnityEngine;
using System.Collections;

public class DoorSound : MonoBehaviour {
    public GameObject Player;
    public GameObject MainCam;
    bool once;

    public DoorSound()
    {
        once = true;
    }

	// Use this for initialization
	IEnumerator Start () {
        while(once == true)
        {
            if (Player.transform.position.x < transform.position.x)
            {
                GetComponent<Dialogue>().enabled = true;
                MainCam.GetComponent<CameraFollow>().MaxZoom = 1.5f;
                Player.GetComponent<PointGo2>().DisableWalking = true;
                Player.GetComponent<Animator>().SetInteger("Position", 15);
                AudioController.Play("amadodoor", 1, 0, 0);
                once = false;
            }
            yield return new WaitForSeconds(0.05f);
        }

        while(once == false)
        {
            // Dropping 0.003 every 0.05 s takes about 134 steps, roughly 6.7 seconds, to go from
            // 1.5 to 1.1.
            if (MainCam.GetComponent<CameraFollow>().MaxZoom > 1.1f)
                MainCam.GetComponent<CameraFollow>().MaxZoom -= 0.003f;
            else
                once = true;
            yield return new WaitForSeconds(0.05f);
        }

        while (once == true)
        {
            yield return new WaitForSeconds(1);
            if (GetComponent<Dialogue>().Finished == true)
            {
                Player.GetComponent<Animator>().SetInteger("Position", 0);
                MainCam.GetComponent<CameraFollow>().MaxZoom = 1.3f;
                MainCam.GetComponent<CameraFollow>().Following = true;
                Player.GetComponent<PointGo2>().DisableWalking = false;
                once = false;
            }
            yield return new WaitForSeconds(0.05f);
        }
	}
}
