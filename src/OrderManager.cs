using UnityEngine;

/// <summary>
/// Holds the four orders. An order's index is the numeric tag of its plate, "0" to "3".
/// </summary>
public class OrderManager : MonoBehaviour {

	public GameObject[] orders;
	public GameObject[] orderData = new GameObject[0];
	public GameManager gameManager;

	// Use this for initialization
	void Start () {
	
	}

	public void populateOrder(int orderNumber)
	{
		orderData = gameManager.getDataForPopulateOrder ();
		orders [orderNumber].GetComponent<Order> ().PopulateOrder (orderData);
		gameManager.giveNamesofItemsToPlateObjectsGM (orderData, orderNumber);

		// The first item that still has an open tutorial step starts its hint; one hint at a time.
		for (int i = 0; i < orderData.Length; i++) {
			TableItems orderedItem = orderData [i].transform.GetChild (0).GetComponent<TableItems> ();
			if (orderedItem.isVegitable && PlayerPrefs.GetInt (ConstantScript.k_tap_OnVegi_Category, 0) == 0) {
				gameManager.showTotorialToTapOnChangeCategoryGM (orderNumber);
				break;
			}
			if (orderedItem.isSeaFood && PlayerPrefs.GetInt (ConstantScript.k_tap_On_SeaFood_Category, 0) == 0) {
				gameManager.showTotorialToTapOnChangeCategorySeaFoodGM (orderNumber);
				break;
			}
			if (orderedItem.isColdDrink && PlayerPrefs.GetInt (ConstantScript.k_tap_On_ColdDrink_For_Serve, 0) == 0) {
				gameManager.showTotorialToServeColdDrink (orderNumber);
				break;
			}
		}
	}

	public void orderHasBeenCompletedOM(GameObject plateReference)
	{
		orders [int.Parse (plateReference.tag)].GetComponent<Order> ().CompleteOrder ();
	}

	// called by the order once its close animation is over
	public void TerminateOrderList(GameObject orderReference)
	{
		orderReference.GetComponent<Order> ().orderIsActive = false;
		orderReference.SetActive (false);
		gameManager.doEmptyOrderPlateGM (orderReference);
	}

	public void itemFirstHasBeenPlacedOM(GameObject plateReference)
	{
		orders [int.Parse (plateReference.tag)].GetComponent<Order> ().itemFirstHasBeenPlaced ();
	}

	public void itemSecondHasBeenPlacedOM(GameObject plateReference)
	{
		orders [int.Parse (plateReference.tag)].GetComponent<Order> ().itemSecondHasBeenPlaced ();
	}

	public void itemThirdHasBeenPlacedOM(GameObject plateReference)
	{
		orders [int.Parse (plateReference.tag)].GetComponent<Order> ().itemThirdHasBeenPlaced ();
	}

	public GameObject getOrderReferenceOM(int orderNumber)
	{
		return orders [orderNumber];
	}

	// completes the order as if its plate had been served
	public void doAcutoCompleteOrderOM(int orderNumber)
	{
		gameManager.orderHasBeenCompletedGM (gameManager.plateManager.plates [orderNumber]);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
