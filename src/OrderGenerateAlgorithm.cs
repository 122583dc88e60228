using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// Picks the items of each order from the unlocked ones. items are the orderable holders in unlock
/// order, each with TableItems on child 0; the first unlockedItemsArrayIndex of them are unlocked.
/// AllData.json holds the order count at which each next item unlocks.
/// </summary>
public class OrderGenerateAlgorithm : MonoBehaviour {

	public int unlockedItemsArrayIndex;
	public GameObject[] items;
	public GameManager gameManager;
	public GameObject deductCoinsText;

	// Use this for initialization
	void Start () {
		unlockedItemsArrayIndex = PlayerPrefs.GetInt (ConstantScript.k_IndexOfOrderArrayForUnlockItems, 0);

		// drinks unlocked in an earlier game are filled at once
		for (int i = 0; i < unlockedItemsArrayIndex; i++) {
			if (items [i].transform.GetChild (0).GetComponent<TableItems> ().isColdDrink) {
				gameManager.fillColdDrink (items [i]);
			}
		}
	}

	/// <summary>
	/// The order count at which the next item unlocks; int.MaxValue once every item is unlocked.
	/// </summary>
	public int getValueOfItemUnlockOrdersArray()
	{
		JsonData unlockOrders = JsonDataHandler.orderData ["unlockItemOrders"];
		if (unlockedItemsArrayIndex < items.Length && unlockedItemsArrayIndex < unlockOrders.Count) {
			return (int)unlockOrders [unlockedItemsArrayIndex];
		}
		return int.MaxValue;
	}

	public void unLockItems()
	{
		GameObject unlockedItem = items [unlockedItemsArrayIndex];
		// CategorySelection plays the reveal of an item left false, the next time its category is chosen.
		unlockedItem.transform.GetChild (0).GetComponent<TableItems> ().isUnlocked = false;
		if (unlockedItem.transform.GetChild (0).GetComponent<TableItems> ().isColdDrink) {
			gameManager.fillColdDrink (unlockedItem);
		}
		unlockedItemsArrayIndex++;
		PlayerPrefs.SetInt (ConstantScript.k_IndexOfOrderArrayForUnlockItems, unlockedItemsArrayIndex);
	}

	/// <summary>
	/// One to three different unlocked holders: two become possible after k_Items1_Appear_Number
	/// orders, three after k_Items2_Appear_Number.
	/// </summary>
	public GameObject[] generateOrder()
	{
		int maximumItems = 1;
		if (gameManager.getOrderCounter () >= ConstantScript.k_Items2_Appear_Number) {
			maximumItems = 3;
		} else if (gameManager.getOrderCounter () >= ConstantScript.k_Items1_Appear_Number) {
			maximumItems = 2;
		}

		List<GameObject> unlockedItems = new List<GameObject> ();
		for (int i = 0; i < unlockedItemsArrayIndex; i++) {
			unlockedItems.Add (items [i]);
		}
		if (maximumItems > unlockedItems.Count) {
			maximumItems = unlockedItems.Count;
		}

		GameObject[] order = new GameObject[UnityEngine.Random.Range (1, maximumItems + 1)];
		for (int i = 0; i < order.Length; i++) {
			int randomItem = UnityEngine.Random.Range (0, unlockedItems.Count);
			order [i] = unlockedItems [randomItem];
			unlockedItems.RemoveAt (randomItem);
		}
		return order;
	}

	// shows the sauce charge over the given object, as the trash shows its own
	public void playAnimationOFDeductCoinsOG(GameObject objectForDeduction)
	{
		deductCoinsText.transform.position = objectForDeduction.transform.position;
		deductCoinsText.GetComponent<Text> ().text = "-" + ConstantScript.k_Sauce_Deduct_Coins;
		deductCoinsText.GetComponent<Animation> ().Play ();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
