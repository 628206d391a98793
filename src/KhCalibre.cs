/*
 * Slider callback that copies the slider value into Kh's KhYPos and logs it.
 */
using UnityEngine;
using UnityEngine.UI;

public class KhCalibre : MonoBehaviour {
    public GameObject Kh;

    public KhCalibre()
    {
    }
	
    public void SliderCalibre()
    {
        Kh.GetComponent<KhMove>().KhYPos = GetComponent<Slider>().value;
        Debug.Log(GetComponent<Slider>().value);
    }
}
