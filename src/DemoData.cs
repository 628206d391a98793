/*
 * Serializable record of ten integer fields, item1 to item10, held by BuyData.
 */
using UnityEngine;

[System.Serializable]
public class DemoData {

public int item1, item2, item3, item4, item5, item6, item7, item8, item9, item10;
}
