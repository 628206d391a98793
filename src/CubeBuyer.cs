/*
 * Manages a cube balance kept in PlayerPrefs under "coin" with an offset of 128: the stored value
 * plus 128 is the balance shown in coinTxt, so the default -128 shows as 0. Awake loads the
 * balance and shows either the use-cube object or the go-to-shop object. UseAndGoLvl spends
 * CubePrice, records the purchase and loads LevelName, while GoLevel loads LevelShop. Both
 * coroutines share once, and after either sets it neither does anything more.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[Serializable]
public class CubeBuyer : MonoBehaviour
{
    private int coin;

    public Text coinTxt;

    public GameObject ObjUseCube;

    public GameObject ObjGoShop;

    public GameObject CubeCounter;

    public string LevelName;

    public string LevelShop;

    public int CubePrice;

    private bool once;

    public CubeBuyer()
    {
        CubePrice = 1;
    }

    public virtual void Awake()
    {
        // With coin still at its field default of 0 this branch is skipped, and the next one loads
        // the stored value.
        if (this.coin <= -128)
        {
            this.coin = PlayerPrefs.GetInt("coin", -128);
            PlayerPrefs.SetInt("coin", -128);
            this.coinTxt.text = RuntimeServices.op_Addition(this.coin + 128, string.Empty);
            PlayerPrefs.Save();
        }
        if (this.coin + 128 > -128)
        {
            this.coin = PlayerPrefs.GetInt("coin", -128);
            this.coinTxt.text = RuntimeServices.op_Addition(this.coin + 128, string.Empty);
        }
        // The test means the shown balance is at least CubePrice. For example, stored -125 shows
        // as 3, and with a price of 1 the use-cube object is activated.
        if (this.coin + 128 > this.CubePrice - 1)
        {
            if (this.ObjUseCube)
            {
                this.ObjUseCube.SetActive(true);
            }
            
            if (this.ObjGoShop)
            {
                this.ObjGoShop.SetActive(false);
            }
        }
        else
        {
            if (this.ObjUseCube)
            {
                this.ObjUseCube.SetActive(false);
            }
            
            if (this.ObjGoShop)
            {
                this.ObjGoShop.SetActive(true);
            }
            
        }
    }

    public virtual void UseOneCube()
    {
        // Decrements only while the shown balance is positive, but saves and refreshes the text in
        // every case.
        if (this.coin + 128 > 0)
        {
            this.coin--;
        }
        PlayerPrefs.SetInt("coin", this.coin);
        PlayerPrefs.Save();
        this.coinTxt.text = RuntimeServices.op_Addition(this.coin + 128, string.Empty);
    }

    public virtual void GoLevel()
    {
        StartCoroutine(GoLevel1());
    }

    public virtual IEnumerator GoLevel1()
    {
        if (!this.once)
        {
            AudioController.Play("uibtn");
            yield return new WaitForSeconds((float)1);
            // once is set only after the 1 s wait. The shop scene loads only when LevelShop is not
            // empty.
            this.once = true;
            if (this.LevelShop != String.Empty)
            {
                Application.LoadLevel(this.LevelShop);
            }
        }
    }

    public virtual void UseAndGoLvl()
    {
        StartCoroutine(UseAndGoLvl1());
    }

    public virtual IEnumerator UseAndGoLvl1()
    {
        if (!this.once)
        {
            // The price is deducted only when the balance covers it, while BoughtEp4 is saved as 1
            // either way.
            if (this.coin + 128 > this.CubePrice - 1)
            {
                this.coin = this.coin - this.CubePrice;
            }
            if (this.CubeCounter)
            {
                ((Animation)this.CubeCounter.GetComponent(typeof(Animation))).Play("CubeAnim1");
            }
            PlayerPrefs.SetInt("coin", this.coin);
            PlayerPrefs.SetInt("BoughtEp4", 1);
            PlayerPrefs.Save();
            this.coinTxt.text = RuntimeServices.op_Addition(this.coin + 128, string.Empty);
            AudioController.Play("pickup");
            this.once = true;
            yield return new WaitForSeconds((float)1);
            if (this.LevelName != String.Empty)
            {
                Application.LoadLevel(this.LevelName);
            }
        }
    }

    public virtual void Main()
    {
    }
}
