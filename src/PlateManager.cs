/*
 * Passes plate events up to GameManager and passes GameManager's requests down to single plates. A
 * plate is found in plates either by an index passed in or by parsing a plate's tag as an integer,
 * so that tag selects its entry. The two placement methods scan only the first four plates and act
 * on the first one whose trigger flag is raised.
 */
using UnityEngine;


public class PlateManager : MonoBehaviour {

	public GameObject[] plates;


	public GameManager gameManager;
	// Use this for initialization
	void Start () {
	
	}
	public void giveNamesofItemsToPlateObjectsPM(GameObject[] data,int listNumber)
	{
		plates[listNumber].GetComponent<Plate>().giveNamesToPlatesObject(data);
	}

	public void checkPlateTrigger(GameObject tableItem)
	{
	  // setTriggerdFalg ends at 0 only when a raised plate is found for an unburned item, and at 1
	  // otherwise. With plate 2 raised, passes 0 and 1 write 1, then pass 2 writes 0 and forwards
	  // the item. A burned item writes 1 on all four passes.
	  for(int i=0;i<4;i++)
	  {    
		if(plates[i].GetComponent<OrderPlateTrigger>().isTrigger && tableItem.GetComponent<TableItems>().isBurn==false)
		{
		  gameManager.setTriggerdFalg=0;
		  gameManager.placeItemOnPlateGM(tableItem);
		  break;
		}
		else
		{
	       gameManager.setTriggerdFalg=1;
		}
	   }
	}

	
	public  void PlaceItemOnPlate(GameObject tableItem)
	{
		// Unlike checkPlateTrigger, this ignores isBurn, leaves the flag alone and relies on the
		// raised trigger alone.
		for(int i=0;i<4;i++)
		{
			if(plates[i].GetComponent<OrderPlateTrigger>().isTrigger)
			{
				plates[i].GetComponent<Plate>().PlaceItemOnPlate(tableItem);
				break;
			}
		}
    }
	public void callCustomer(string CustomerTag)
	{
		gameManager.callCustomerGM (CustomerTag);
	}

	public void itemFirstHasBeenPlacedPM(GameObject plateObj)
	{
		gameManager.itemFirstHasBeenPlacedGM (plateObj);
	}
	public void itemSecondHasBeenPlacedPM(GameObject plateObj)
	{
		gameManager.itemSecondHasBeenPlacedGM (plateObj);
	}
	public void itemThirdHasBeenPlacedPM(GameObject plateObj)
	{
		gameManager.itemThirdHasBeenPlacedGM (plateObj);
	}
	public void orderHasBeenCompletedPM(GameObject plateObj)
	{
	   gameManager.orderHasBeenCompletedGM(plateObj);
	}
	public void PlaceItemOnOriginalPlacePM(GameObject notMatchedItem)
	{
		gameManager.PlaceItemOnOriginalPlaceGM (notMatchedItem);
	}
	public void doChangesOnStovePM(GameObject referenceOfStoveItem)
	{
		gameManager.doChangeOnStoveGM (referenceOfStoveItem);
	}
	// the method which is invoked when cold durint was been placed on plate
	public void fillOtherGlass(int referenceOfGlass)
	{
		gameManager.fillColdDrinkAfterServe (referenceOfGlass);
	}
	// the method which will be invoked when sometihng was placed wrongly
	public void doEmptyOrderPlatePM(GameObject plateRefereceForEmpty)
	{
		plates[int.Parse(plateRefereceForEmpty.tag)].GetComponent<Plate> ().doEmptyPlateP ();
	}
	// the method will loadd the order on plate
	public void loadOrderPM(GameObject plateReferenceForLoadOrder)
	{
		gameManager.loadOrderGM (plateReferenceForLoadOrder);
	}
	public void PlacePlate(int plateNumber)
	{
		// The plate is activated first so its Animation component can play the open clip.
		plates [plateNumber].SetActive (true);
		plates [plateNumber].GetComponent<Plate> ().openPlateAnimation ();
	}

	public void coinsColledtedPM(GameObject plateRef)
	{
				plates [int.Parse (plateRef.tag)].GetComponent<Plate> ().openPlateAnimation ();
	}
	public void collectOrderPM(string orderNumber)
	{
		plates [int.Parse (orderNumber)].GetComponent<Plate> ().closePlateAnimation ();
	}
	// the method which will cause the disapperance of customer
	public void disAppearCustomer(string customerNumber)
	{
		gameManager.disAppearCustomerGM (customerNumber);
	}
	public void meatPlacedOnPlateTotorial()
	{
		gameManager.meatPlacedOnPlateTotorialGM ();
	}
	public void vegitablePlacedOnPlateTotorial()
	{
		gameManager.vegitablePlacedOnPlateTotorialGM ();
	}
	public void coldDrinkPlacedOnPlateTotorial()
	{
		gameManager.coldDrinkPlacedOnPlateTotorialGM ();
	}

	void Update () {
	
	}

}
