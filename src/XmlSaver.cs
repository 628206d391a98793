/*
 * Keeps a ten-item shop's ownership flags in an XML file under Application.persistentDataPath and
 * the coin balance in PlayerPrefs. Awake loads the balance and builds the empty save object, and
 * Start then creates or reads the file and swaps the Buy button for the Go button on each owned
 * item. Each purchase coroutine checks the balance and deducts the price. It then marks the item
 * owned and rewrites the whole file through SaveIt. Awake must run before Start, because Start
 * relies on the path and save object that Awake sets.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine.UI;


[Serializable]
public class XmlSaver : MonoBehaviour
{
	/// <summary>
	/// Only _FileName gets an initializer here; _FileLocation stays null until Awake joins it to
	/// the file name.
	/// </summary>
	private string _FileLocation, _FileName = "SaveData.xml";

	/// <summary>
	/// When true, Start overwrites the save with all ten items set to 0 on every launch. Coins are
	/// not affected.
	/// </summary>
	public bool ClearSave;

	/// <summary>
	/// The attribute covers all ten fields in this declaration. Start and the purchase coroutines
	/// treat a value of 1 as owned, and any other value as not owned.
	/// </summary>
	[HideInInspector]
	public int item1,item2,item3,item4,item5,item6,item7,item8,item9,item10;
	/// <summary>
	/// The purchase check passes when the shown balance is at least this price, so a price of 0
	/// always succeeds.
	/// </summary>
	public int Price1,Price2,Price3,Price4,Price5,Price6,Price7,Price8,Price9,Price10;
	public GameObject BuyButton1,BuyButton2,BuyButton3,BuyButton4,BuyButton5,BuyButton6,BuyButton7,BuyButton8,BuyButton9,BuyButton10,GoBtn1,GoBtn2,GoBtn3,GoBtn4,GoBtn5,GoBtn6,GoBtn7,GoBtn8,GoBtn9,GoBtn10,ErrorBuy;

	private BuyData myData;

	private string _data;

	/// <summary>
	/// Holds the stored PlayerPrefs value, which is offset by -128 from what the player sees. A
	/// stored -128 shows as 0, and a stored 72 shows as 200.
	/// </summary>
	private int coin;
	public Text coinTxt;

	/// <summary>
	/// Each flag is set to true after a purchase and never reset in this class, so each item can be
	/// bought at most once per session.
	/// </summary>
	private bool once1, once2, once3, once4, once5, once6, once7, once8, once9, once10;

	public virtual void Awake()
	{
		_FileLocation = Application.persistentDataPath;
		myData = new BuyData();


		if (coin <= -128) {
			coin = PlayerPrefs.GetInt ("coin", -128);
			PlayerPrefs.SetInt ("coin", -128);	
			coinTxt.text = (coin + 128) + "";
			PlayerPrefs.Save ();
		
		}
		// The coin field starts at 0 here, so 0 + 128 > -128 holds and the balance is read from
		// PlayerPrefs. The key defaults to -128 when missing, which displays as 0.
		if (coin + 128 > -128) {

			coin = PlayerPrefs.GetInt ("coin", -128);
			coinTxt.text = (coin + 128) + "";
		}
	}

	
	public virtual void Start()
	{
		// A first run has no SaveData.xml yet: it is written empty, as ClearSave writes it.
		if (ClearSave == true || !File.Exists(_FileLocation+"/"+_FileName)) {
			item1 = 0;
			item2 = 0;
			item3 = 0;
			item4 = 0;
			item5 = 0;
			item6 = 0;
			item7 = 0;
			item8 = 0;
			item9 = 0;
			item10 = 0;
			
			myData._iUser.item1 = item1;
			myData._iUser.item2 = item2;
			myData._iUser.item3 = item3;
			myData._iUser.item4 = item4;
			myData._iUser.item5 = item5;
			myData._iUser.item6 = item6;
			myData._iUser.item7 = item7;
			myData._iUser.item8 = item8;
			myData._iUser.item9 = item9;
			myData._iUser.item10 = item10;
		

			
			_data =SerializeObject(myData);
			CreateXML();
		}
		LoadXML();
		
		// An empty file leaves the item fields at their current values instead of failing in the
		// deserializer.
		if(_data.ToString() !=string.Empty)
		{
			myData =(BuyData)DeserializeObject(_data);
			
			item1 = myData._iUser.item1;
			item2 = myData._iUser.item2;
			item3 = myData._iUser.item3;
			item4 = myData._iUser.item4;
			item5 = myData._iUser.item5;
			item6 = myData._iUser.item6;
			item7 = myData._iUser.item7;
			item8 = myData._iUser.item8;
			item9 = myData._iUser.item9;
			item10 = myData._iUser.item10;
		}

		Debug.Log ("Loaded");
		// Only the value 1 counts as owned, so an item saved with 2 still shows its Buy button.
		if (item1 == 1) {
			BuyButton1.SetActive (false);
			GoBtn1.SetActive (true);
		}
		if (item2 == 1) {
			BuyButton2.SetActive (false);
			GoBtn2.SetActive (true);
		}
		if (item3 == 1) {
			BuyButton3.SetActive (false);
			GoBtn3.SetActive (true);
		}
		if (item4 == 1) {
			BuyButton4.SetActive (false);
			GoBtn4.SetActive (true);
		}
		if (item5 == 1) {
			BuyButton5.SetActive (false);
			GoBtn5.SetActive (true);
		}
		if (item6 == 1) {
			BuyButton6.SetActive (false);
			GoBtn6.SetActive (true);
		}
		if (item7 == 1) {
			BuyButton7.SetActive (false);
			GoBtn7.SetActive (true);
		}
		if (item8 == 1) {
			BuyButton8.SetActive (false);
			GoBtn8.SetActive (true);
		}
		if (item9 == 1) {
			BuyButton9.SetActive (false);
			GoBtn9.SetActive (true);
		}
		if (item10 == 1) {
			BuyButton10.SetActive (false);
			GoBtn10.SetActive (true);
		}
	}



	public virtual void  SaveIt ()
	{
		// The item fields are the working copy. They go into myData just before serializing, so
		// all ten are written together each time.
		myData._iUser.item1 = item1;
		myData._iUser.item2 = item2;
		myData._iUser.item3 = item3;
		myData._iUser.item4 = item4;
		myData._iUser.item5 = item5;
		myData._iUser.item6 = item6;
		myData._iUser.item7 = item7;
		myData._iUser.item8 = item8;
		myData._iUser.item9 = item9;
		myData._iUser.item10 = item10;
		

		
		_data =SerializeObject(myData);
		// The file is replaced as a whole, not appended to, so the last SaveIt call decides what
		// Start will load next launch.
		CreateXML();
		Debug.Log ("SAved");

		
	}

	public virtual  string UTF8ByteArrayToString(byte[] characters)
	{
		
		UTF8Encoding encoding = new UTF8Encoding();
		string constructedString = encoding.GetString(characters);
		return (constructedString);
	}
	
	public virtual byte[] StringToUTF8ByteArray(string pXmlString)
	{
		UTF8Encoding  encoding = new UTF8Encoding();
		byte[] byteArray = encoding.GetBytes(pXmlString);
		return byteArray;
	}
	
	//Method to Convert a custom Object to XML string
	public virtual string SerializeObject (object pObject)
	{
		string XmlizedString = null;
		MemoryStream memoryStream = new MemoryStream();
		// The serializer is built for BuyData whatever type pObject is, so callers must pass a
		// BuyData.
		XmlSerializer xs = new XmlSerializer(typeof(BuyData));
		XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
		xs.Serialize(xmlTextWriter, pObject);
		// The bytes are read from the writer's underlying stream after Serialize returns. They are
		// then decoded as UTF-8 into the string that CreateXML writes out.
		memoryStream = (MemoryStream)xmlTextWriter.BaseStream;
		XmlizedString = UTF8ByteArrayToString(memoryStream.ToArray());
		return XmlizedString;
	}
	
	//Method to reconstruct an Object from XML string
	public virtual object DeserializeObject (string pXmlizedString)
	{
		XmlSerializer xs = new XmlSerializer(typeof(BuyData));
		// The string is encoded back to UTF-8 bytes so XmlSerializer can read it from a stream.
		// This mirrors the decoding done in SerializeObject.
		MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
		XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);


		
		return xs.Deserialize(memoryStream);
	}
	
	public virtual void  CreateXML ()
	{

		StreamWriter writer =null;
		// An existing file is deleted before CreateText, so the new text never mixes with stale
		// content.
		FileInfo t =new FileInfo(_FileLocation+"/"+_FileName);
		if(!t.Exists)
		{
			writer =t.CreateText();
		}
		else
		{
			t.Delete();
			writer =t.CreateText();
		}
		writer.Write(_data);
		writer.Close();
	}
	
	public virtual void  LoadXML ()
	{
		// The whole file goes into _data, which Start then deserializes. This call throws if the
		// file has been removed since Start checked for it.
		StreamReader r =File.OpenText(_FileLocation+"/"+_FileName);
		string _info =r.ReadToEnd();
		r.Close();
		_data =_info;

	}


	//Lvl 1
	
	public virtual void  UseAndGoLvl1() {
		// The coroutine only runs through StartCoroutine; calling UseAndGoLvl11 directly returns
		// an iterator that does nothing.
		StartCoroutine(UseAndGoLvl11());
	}
	public virtual IEnumerator  UseAndGoLvl11() {
		if(!once1 && item1 != 1)
		{
			// This compares the shown balance with the price. For example, with a shown 50 (stored
			// -78) and Price1 50, 50 > 49 passes and the stored value becomes -128, which shows 0.
			if(coin+128>Price1-1)
			{
				coin-=Price1;
				// The new balance is saved to PlayerPrefs before the item is saved to XML, so both
				// stores are updated in the same frame.
				PlayerPrefs.SetInt ("coin", coin);
				PlayerPrefs.Save ();
				coinTxt.text = (coin + 128) + "";
			once1 =true;
			item1=1;
			SaveIt();
			
			// The Buy button is hidden at once, but the Go button appears only after the
			// half-second wait.
			BuyButton1.SetActive(false);
			AudioController.Play ("pickup");
			yield return new WaitForSeconds(0.5f);
			GoBtn1.SetActive(true);
			
			}
			else
			{
				// When the balance is short, nothing is deducted or saved; ErrorBuy is shown after
				// the same half-second delay.
				yield return new WaitForSeconds(0.5f);
			ErrorBuy.SetActive(true);
			}
		
		}
	}

	//Lvl 2
	
	public virtual void  UseAndGoLvl2() {
		StartCoroutine(UseAndGoLvl22());
	}
	public virtual IEnumerator  UseAndGoLvl22() {
		// This follows the same steps as level 1, but uses once2, item2, Price2 and the second
		// pair of buttons.
		if(!once2&&item2!=1)
		{
			if(coin+128>Price2-1)
			{
				coin-=Price2;
				PlayerPrefs.SetInt ("coin", coin);
				PlayerPrefs.Save ();
				coinTxt.text = (coin + 128) + "";
			once2 =true;
			item2=1;
			SaveIt();
			
			BuyButton2.SetActive(false);
			AudioController.Play ("pickup");
			yield return new WaitForSeconds(0.5f);
			GoBtn2.SetActive(true);
			}
			else
			{
				yield return new WaitForSeconds(0.5f);
			ErrorBuy.SetActive(true);
			}
		}
		
	}


	//Lvl 3
	
	public virtual void  UseAndGoLvl3() {
		StartCoroutine(UseAndGoLvl33());
	}
	public virtual IEnumerator  UseAndGoLvl33() {
		// This works like level 1, using Price3 and the third Buy and Go buttons.
		if(!once3&&item3!=1)
		{
			if(coin+128>Price3-1)
			{
				coin-=Price3;
				PlayerPrefs.SetInt ("coin", coin);
				PlayerPrefs.Save ();
				coinTxt.text = (coin + 128) + "";
			once3 =true;
			item3=1;
			SaveIt();
			
			BuyButton3.SetActive(false);
			AudioController.Play ("pickup");
			yield return new WaitForSeconds(0.5f);
			GoBtn3.SetActive(true);
			}
			else
			{
				yield return new WaitForSeconds(0.5f);
			ErrorBuy.SetActive(true);
			}
		}
		
	}


	//Lvll 4
	
	public virtual void  UseAndGoLvl4() {
		StartCoroutine(UseAndGoLvl44());
	}
	public virtual IEnumerator  UseAndGoLvl44() {
		// This works like level 1, using Price4 and the fourth Buy and Go buttons.
		if(!once4&&item4!=1)
		{
			if(coin+128>Price4-1)
			{
				coin-=Price4;
				PlayerPrefs.SetInt ("coin", coin);
				PlayerPrefs.Save ();
				coinTxt.text = (coin + 128) + "";
			once4 =true;
			item4=1;
			SaveIt();
			
			BuyButton4.SetActive(false);
			AudioController.Play ("pickup");
			yield return new WaitForSeconds(0.5f);
			GoBtn4.SetActive(true);
			}
			else
			{
				yield return new WaitForSeconds(0.5f);
			ErrorBuy.SetActive(true);
			}
		}
		
	}

	//lvl 5
	
	public virtual void  UseAndGoLvl5() {
		StartCoroutine(UseAndGoLvl55());
	}
	public virtual IEnumerator  UseAndGoLvl55() {
		// This works like level 1, using Price5 and the fifth Buy and Go buttons.
		if(!once5&&item5!=1)
		{
			if(coin+128>Price5-1)
			{

				coin-=Price5;
				PlayerPrefs.SetInt ("coin", coin);
				PlayerPrefs.Save ();
				coinTxt.text = (coin + 128) + "";
			once5 =true;
			item5=1;
			SaveIt();
			
			BuyButton5.SetActive(false);
			AudioController.Play ("pickup");
			yield return new WaitForSeconds(0.5f);
			GoBtn5.SetActive(true);
			}
			else
			{
				yield return new WaitForSeconds(0.5f);
			ErrorBuy.SetActive(true);
			}
		}
		
	}


	//lvl 6
	
	public virtual void  UseAndGoLvl6() {
		StartCoroutine(UseAndGoLvl66());
	}
	public virtual IEnumerator  UseAndGoLvl66() {
		// This works like level 1, using Price6 and the sixth Buy and Go buttons.
		if(!once6&&item6!=1)
		{
			if(coin+128>Price6-1)
			{
				coin-=Price6;
				PlayerPrefs.SetInt ("coin", coin);
				PlayerPrefs.Save ();
				coinTxt.text = (coin + 128) + "";
			once6 =true;
			item6=1;
			SaveIt();
			
			BuyButton6.SetActive(false);
			AudioController.Play ("pickup");
			yield return new WaitForSeconds(0.5f);
			GoBtn6.SetActive(true);
			}
			
			else
			{
				yield return new WaitForSeconds(0.5f);
			ErrorBuy.SetActive(true);
			}
		}
		
	}



	//lvl 7
	
	public virtual void  UseAndGoLvl7() {
		StartCoroutine(UseAndGoLvl77());
	}
	public virtual IEnumerator  UseAndGoLvl77() {
		// This works like level 1, using Price7 and the seventh Buy and Go buttons.
		if(!once7&&item7!=1)
		{
			if(coin+128>Price7-1)
			{
				coin-=Price7;
				PlayerPrefs.SetInt ("coin", coin);
				PlayerPrefs.Save ();
				coinTxt.text = (coin + 128) + "";
			once7 =true;
			item7=1;
			SaveIt();
			
			BuyButton7.SetActive(false);
			AudioController.Play ("pickup");
			yield return new WaitForSeconds(0.5f);
			GoBtn7.SetActive(true);
			}
			else
			{
				yield return new WaitForSeconds(0.5f);
			ErrorBuy.SetActive(true);
			}
		}
		
	}



	//lvl8
	
	public virtual void  UseAndGoLvl8() {
		StartCoroutine(UseAndGoLvl88());
	}
	public virtual IEnumerator  UseAndGoLvl88() {
		// This works like level 1, using Price8 and the eighth Buy and Go buttons.
		if(!once8&&item8!=1)
		{
			if(coin+128>Price8-1)
			{
				coin-=Price8;
				PlayerPrefs.SetInt ("coin", coin);
				PlayerPrefs.Save ();
				coinTxt.text = (coin + 128) + "";
			once8 =true;
			item8=1;
			SaveIt();
			
			BuyButton8.SetActive(false);
			AudioController.Play ("pickup");
			yield return new WaitForSeconds(0.5f);
			GoBtn8.SetActive(true);
			}
			else
			{
				yield return new WaitForSeconds(0.5f);
			ErrorBuy.SetActive(true);
			}
		}
		
	}



	//lvl9
	
	public virtual void  UseAndGoLvl9() {
		StartCoroutine(UseAndGoLvl99());
	}
	public virtual IEnumerator  UseAndGoLvl99() {
		// This works like level 1, using Price9 and the ninth Buy and Go buttons.
		if(!once9&&item9!=1)
		{
			if(coin+128>Price9-1)
			{
				coin-=Price9;
				PlayerPrefs.SetInt ("coin", coin);
				PlayerPrefs.Save ();
				coinTxt.text = (coin + 128) + "";
			once9 =true;
			item9=1;
			SaveIt();
			
			BuyButton9.SetActive(false);
			AudioController.Play ("pickup");
			yield return new WaitForSeconds(0.5f);
			GoBtn9.SetActive(true);
			}
			else
			{
				yield return new WaitForSeconds(0.5f);
			ErrorBuy.SetActive(true);
			}
		
		}
		
	}



	//lvl10
	
	public virtual void  UseAndGoLvl10() {
		StartCoroutine(UseAndGoLvl1010());
	}
	public virtual IEnumerator  UseAndGoLvl1010() {
		// This works like level 1, using Price10, item10 and the tenth Buy and Go buttons. A
		// bought item10 is saved as 1, so Start shows GoBtn10 on the next launch.
		if(!once10&&item10!=1)
		{
			if(coin+128>Price10-1)
			{
				coin-=Price10;
				PlayerPrefs.SetInt ("coin", coin);
				PlayerPrefs.Save ();
				coinTxt.text = (coin + 128) + "";
			once10 =true;
			item10=1;
			SaveIt();
			
			BuyButton10.SetActive(false);
			AudioController.Play ("pickup");
			yield return new WaitForSeconds(0.5f);
			GoBtn10.SetActive(true);
			}
			else
			{
				yield return new WaitForSeconds(0.5f);
			ErrorBuy.SetActive(true);
			}
		}
		
	}
	public void Main() {}
}
