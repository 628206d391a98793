/*
 * Serializable wrapper holding one DemoData record, created with it.
 */
using UnityEngine;

[System.Serializable]
public class BuyData {
	public DemoData _iUser= new DemoData();
}
