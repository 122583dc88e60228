/*
 * Runs a one-time tutorial by animating a pointing hand over the kitchen UI. Each step is a pair
 * of methods that call each other through LeanTween completion callbacks, either moving the hand
 * between two targets or swapping its sprite to mimic a tap, and each call first checks that
 * step's PlayerPrefs flag. Game code ends a step through its matching off method, which stores the
 * flag as 1 so the next pending callback stops the loop and the step never shows again. Some off
 * methods start the next step directly, such as sea food placement leading into the stove unlock
 * hint.
 */
using UnityEngine;
using UnityEngine.UI;

public class Totorial : MonoBehaviour {

	/// <summary>
	/// Fixed target the hand returns to in the meat and vegetable loops and the first half of the
	/// sea food loop.
	/// </summary>
	public GameObject itemPosition;
	public GameObject trashPosition;
	public GameObject hand;
	public GameObject vegiCategory;
	public GameObject seaCategory;
	public GameObject coldDrinks;
	public GameObject[] platePositions;
	/// <summary>
	/// Index 0 is the pane used by the meat, pane-to-plate and sea food steps, and index 1 is the
	/// stove shown for the unlock step; other steps index it with stoveNumberForTotorial, which
	/// must be in range.
	/// </summary>
	public GameObject[] stovePositions;
	public GameObject[] saucePosition;
	/// <summary>
	/// handImage1 and handImage2 alternate every 0.3 seconds to show a tapping hand.
	/// </summary>
	public Sprite handImage1;
	public Sprite handImage2;
	/// <summary>
	/// Every loop tweens dumy's scale to one only to get a completion callback after the tween's
	/// duration; its position is also where MeatPlacedOffTotorial parks the hand.
	/// </summary>
	public GameObject dumy;
	/// <summary>
	/// Set by showTotorialToTapOnChangeCategory and showTotorialToServeColdDrinkCD before the loops
	/// that index platePositions with it.
	/// </summary>
	public int plateNumerForTotorial;
	public int stoveNumberForTotorial;
	public int saucePositionForTotorial;



	void Start () {
	}

	/// <summary>
	/// tapOnPane and changeImage form a 0.6 second tap cycle, image 1 for 0.3 s and image 2 for 0.3
	/// s, repeating until k_tap_Pane is 1.
	/// </summary>
	public void tapOnPane(){
		if (PlayerPrefs.GetInt (ConstantScript.k_tap_Pane, 0) == 0) {
			hand.SetActive (true);
			hand.GetComponent<Image> ().sprite = handImage1;
			LeanTween.scale (dumy, new Vector3 (1, 1, 1), 0.3f).setOnComplete (changeImage);
		}
	}

	public void changeImage(){
		if (PlayerPrefs.GetInt (ConstantScript.k_tap_Pane, 0) == 0) {
			hand.GetComponent<Image> ().sprite = handImage2;
			LeanTween.scale (dumy, new Vector3 (1, 1, 1), 0.3f).setOnComplete (tapOnPane);
		}
	}

	/// <summary>
	/// Writing the flag makes the pending tap callback end its loop; the meat step then begins.
	/// </summary>
	public void tappedOnSoveButtonsTotorial(){
		PlayerPrefs.SetInt (ConstantScript.k_tap_Pane, 1);
		hand.SetActive (false);
		moveToPaneForMeat ();
	}

	/// <summary>
	/// The hand travels to stove 0 in 0.8 s while a timer of the same length runs, so moveToItem
	/// starts only after arrival; the two alternate until k_move_To_Pane_For_Meat is set.
	/// </summary>
	public void moveToPaneForMeat(){
		if (PlayerPrefs.GetInt (ConstantScript.k_move_To_Pane_For_Meat, 0) == 0) {
			hand.SetActive (true);
			LeanTween.move (hand, stovePositions [0].transform.position, 0.8f);
			LeanTween.scale (dumy, new Vector3 (1, 1, 1), 0.8f).setOnComplete (moveToItem);
		}
	}

	public void moveToItem(){
		if (PlayerPrefs.GetInt (ConstantScript.k_move_To_Pane_For_Meat, 0) == 0) {
			LeanTween.move (hand, itemPosition.transform.position, 0.8f);
			LeanTween.scale (dumy, new Vector3 (1, 1, 1), 0.8f).setOnComplete (moveToPaneForMeat);
		}
	}

	/// <summary>
	/// Parks the hand at dumy so later steps, which only move it, start from that point.
	/// </summary>
	public void MeatPlacedOffTotorial(){
		PlayerPrefs.SetInt (ConstantScript.k_move_To_Pane_For_Meat, 1);
		hand.SetActive (false);
		hand.transform.position = dumy.transform.position;
	}

	/// <summary>
	/// The hand is shown here because the loop methods for this step only move it.
	/// </summary>
	public void startTototialForMoveItemFromPaneToPlate(){
		hand.SetActive (true);
		moveItemFromPaneToPlate ();
	}
	public void moveItemFromPaneToPlate(){
		if (PlayerPrefs.GetInt (ConstantScript.k_pane_Item_Move_To_Plate, 0) == 0) {
			LeanTween.move (hand, stovePositions [0].transform.position, 0.8f);
			LeanTween.scale (dumy, new Vector3 (1, 1, 1), 0.8f).setOnComplete (moveToPlateFromPane);
		}
	}
	public void moveToPlateFromPane(){
		if (PlayerPrefs.GetInt (ConstantScript.k_pane_Item_Move_To_Plate, 0) == 0) {
			LeanTween.move (hand, platePositions [0].transform.position, 0.8f);
			LeanTween.scale (dumy, new Vector3 (1, 1, 1), 0.8f).setOnComplete (moveItemFromPaneToPlate);
		}
	}
	/// <summary>
	/// Marks the pane-to-plate step done first, so its loop stops instead of competing for the hand
	/// with the trash loop.
	/// </summary>
	public void startTototialForMoveItemFromPaneToTrash(int stoveNumber){
		hand.SetActive (true);
		PlayerPrefs.SetInt (ConstantScript.k_pane_Item_Move_To_Plate, 1);
		stoveNumberForTotorial = stoveNumber;
		moveItemFromPaneToTrash ();
	}
	public void moveItemFromPaneToTrash(){
		if (PlayerPrefs.GetInt (ConstantScript.k_move_To_Trash, 0) == 0) {
			// Uses the stove passed in; for example stoveNumber 2 shuttles the hand between
			// stovePositions[2] and trashPosition.
			LeanTween.move (hand, stovePositions [stoveNumberForTotorial].transform.position, 0.8f);
			LeanTween.scale (dumy, new Vector3 (1, 1, 1), 0.8f).setOnComplete (moveToTrashFromPane);
		}
	}
	public void moveToTrashFromPane(){
		if (PlayerPrefs.GetInt (ConstantScript.k_move_To_Trash, 0) == 0) {
			LeanTween.move (hand, trashPosition.transform.position, 0.8f);
			LeanTween.scale (dumy, new Vector3 (1, 1, 1), 0.8f).setOnComplete (moveItemFromPaneToTrash);
		}
	}
	public void offTrashTotorial(){
		hand.SetActive (false);
		PlayerPrefs.SetInt (ConstantScript.k_move_To_Trash, 1);
	}

	public void offTotrialForMeatPlaceOnPlate(){
		hand.SetActive (false);
		PlayerPrefs.SetInt (ConstantScript.k_pane_Item_Move_To_Plate, 1);
	}

	/// <summary>
	/// The hand is placed over vegiCategory in the same call that starts the tap loop; plateNumber
	/// is stored for the vegetable step that CategoryChangedOffTotorial starts next.
	/// </summary>
	public void showTotorialToTapOnChangeCategory(int plateNumber){
		hand.SetActive (true);
		tapOnChaneCategory ();
		hand.transform.position = vegiCategory.transform.position;
		plateNumerForTotorial = plateNumber;
	}

	public void tapOnChaneCategory(){
		if (PlayerPrefs.GetInt (ConstantScript.k_tap_OnVegi_Category, 0) == 0) {
			hand.GetComponent<Image> ().sprite = handImage1;
			LeanTween.scale (dumy, new Vector3 (1, 1, 1), 0.3f).setOnComplete (changeImageForTapOnVegiCat);
		}
	}

	public void changeImageForTapOnVegiCat(){
		if (PlayerPrefs.GetInt (ConstantScript.k_tap_OnVegi_Category, 0) == 0) {
			hand.GetComponent<Image> ().sprite = handImage2;
			LeanTween.scale (dumy, new Vector3 (1, 1, 1), 0.3f).setOnComplete (tapOnChaneCategory);
		}
	}

	/// <summary>
	/// Ends the category tap loop and, without hiding the hand, starts the loop between the chosen
	/// plate and itemPosition.
	/// </summary>
	public void CategoryChangedOffTotorial(){
		PlayerPrefs.SetInt (ConstantScript.k_tap_OnVegi_Category, 1);
		hand.SetActive (true);
		moveToPlateForVegitable ();
	}
	public void moveToPlateForVegitable(){
		if (PlayerPrefs.GetInt (ConstantScript.k_move_Vegitable_To_Plate, 0) == 0) {
			LeanTween.move (hand, platePositions [plateNumerForTotorial].transform.position, 0.8f);
			LeanTween.scale (dumy, new Vector3 (1, 1, 1), 0.8f).setOnComplete (moveToItemForVegitable);
		}
	}
	public void moveToItemForVegitable(){
		if (PlayerPrefs.GetInt (ConstantScript.k_move_Vegitable_To_Plate, 0) == 0) {
			LeanTween.move (hand, itemPosition.transform.position, 0.8f);
			LeanTween.scale (dumy, new Vector3 (1, 1, 1), 0.8f).setOnComplete (moveToPlateForVegitable);
		}
	}
	public void vegitablePlacedOnPlateTotorial(){
		PlayerPrefs.SetInt (ConstantScript.k_move_Vegitable_To_Plate, 1);
		hand.SetActive (false);
	}









	/// <summary>
	/// Same tap cycle as the vegetable category, keyed by k_tap_On_SeaFood_Category and shown over
	/// seaCategory.
	/// </summary>
	public void showTotorialToTapOnChangeCategorySeaFood(int plateNumber){
		hand.SetActive (true);
		tapOnChangeCategorySeaFood();
		hand.transform.position = seaCategory.transform.position;
	}

	public void tapOnChangeCategorySeaFood(){
		if (PlayerPrefs.GetInt (ConstantScript.k_tap_On_SeaFood_Category, 0) == 0) {
			hand.GetComponent<Image> ().sprite = handImage1;
			LeanTween.scale (dumy, new Vector3 (1, 1, 1), 0.3f).setOnComplete (changeImageForTapOnSeaCat);
		}
	}

	public void changeImageForTapOnSeaCat(){
		if (PlayerPrefs.GetInt (ConstantScript.k_tap_On_SeaFood_Category, 0) == 0) {
			hand.GetComponent<Image> ().sprite = handImage2;
			LeanTween.scale (dumy, new Vector3 (1, 1, 1), 0.3f).setOnComplete (tapOnChangeCategorySeaFood);
		}
	}

	/// <summary>
	/// The hand is not hidden here; moveToPaneForSeaFood activates it again and moves it from its
	/// current spot.
	/// </summary>
	public void seaCategoryChangedOffTotorial(){
		PlayerPrefs.SetInt (ConstantScript.k_tap_On_SeaFood_Category, 1);
		moveToPaneForSeaFood ();
	}
	public void moveToPaneForSeaFood(){
		if (PlayerPrefs.GetInt (ConstantScript.k_move_SeaFood_To_Pane, 0) == 0) {
			hand.SetActive (true);
			LeanTween.move (hand, stovePositions [0].transform.position, 0.8f);
			LeanTween.scale (dumy, new Vector3 (1, 1, 1), 0.8f).setOnComplete (moveToItemSeaFood);
		}
	}
	public void moveToItemSeaFood(){
		if (PlayerPrefs.GetInt (ConstantScript.k_move_SeaFood_To_Pane, 0) == 0) {
			LeanTween.move (hand, itemPosition.transform.position, 0.8f);
			LeanTween.scale (dumy, new Vector3 (1, 1, 1), 0.8f).setOnComplete (moveToPaneForSeaFood);
		}
	}
	/// <summary>
	/// Ends the sea food loop and goes straight to the unlock hint over stovePositions[1].
	/// </summary>
	public void seaFoodPlacedOffTotorial(){
		PlayerPrefs.SetInt (ConstantScript.k_move_SeaFood_To_Pane, 1);
		hand.transform.position = stovePositions [1].transform.position;
		Debug.Log (stovePositions [1].transform.position.x);
		unLockStoveTotorial ();
	}
	/// <summary>
	/// The hand is put back on stove 1 at each half of the 0.6 second tap cycle.
	/// </summary>
	public void unLockStoveTotorial(){
		if (PlayerPrefs.GetInt (ConstantScript.k_tap_On_Pane_For_Unlock, 0) == 0) {
			hand.transform.position = stovePositions [1].transform.position;
			hand.SetActive (true);
			hand.GetComponent<Image> ().sprite = handImage1;
			LeanTween.scale (dumy, new Vector3 (1, 1, 1), 0.3f).setOnComplete (changeImageforUnlockPane);
		}
	}
	public void changeImageforUnlockPane(){
		if (PlayerPrefs.GetInt (ConstantScript.k_tap_On_Pane_For_Unlock, 0) == 0) {
			hand.transform.position = stovePositions [1].transform.position;
			hand.GetComponent<Image> ().sprite = handImage2;
			LeanTween.scale (dumy, new Vector3 (1, 1, 1), 0.3f).setOnComplete (unLockStoveTotorial);
		}
	}
	public void tappedOnstoveUnlock(){
		PlayerPrefs.SetInt (ConstantScript.k_tap_On_Pane_For_Unlock, 1);
		hand.SetActive (false);
	}


	/// <summary>
	/// paneNumber and sauceNumber index stovePositions and saucePosition; both are stored before
	/// the loop reads them.
	/// </summary>
	public void startTotorialForSauce(int paneNumber,int sauceNumber){
		hand.SetActive (true);
		stoveNumberForTotorial = paneNumber;
		saucePositionForTotorial = sauceNumber; 
		startTotorialForSauceMotion ();
	}
	public void startTotorialForSauceMotion(){
		if (PlayerPrefs.GetInt (ConstantScript.k_tap_On_Sauce_For_Pour, 0) == 0) {
			hand.SetActive (true);
			LeanTween.move (hand, stovePositions [stoveNumberForTotorial].transform.position, 0.8f);
			LeanTween.scale (dumy, new Vector3 (1, 1, 1), 0.8f).setOnComplete (moveToPaneForSauce);
		}
	}
	public void moveToPaneForSauce(){
		if (PlayerPrefs.GetInt (ConstantScript.k_tap_On_Sauce_For_Pour, 0) == 0) {
			LeanTween.move (hand, saucePosition[saucePositionForTotorial].transform.position, 0.8f);
			LeanTween.scale (dumy, new Vector3 (1, 1, 1), 0.8f).setOnComplete (startTotorialForSauceMotion);
		}
	}
	public void offSauceTotorial(){
		PlayerPrefs.SetInt (ConstantScript.k_tap_On_Sauce_For_Pour, 1);
		hand.SetActive (false);
	}


	/// <summary>
	/// The plate index is stored before the loop reads it; the hand then shuttles between that
	/// plate and coldDrinks until k_tap_On_ColdDrink_For_Serve is set.
	/// </summary>
	public void showTotorialToServeColdDrinkCD(int plateNumber){
		plateNumerForTotorial = plateNumber;
		hand.SetActive(true);
		startTotorialForServeColdDrink ();
	}

	public void startTotorialForServeColdDrink(){
		if (PlayerPrefs.GetInt (ConstantScript.k_tap_On_ColdDrink_For_Serve, 0) == 0) {
			hand.SetActive (true);
			LeanTween.move (hand, platePositions [plateNumerForTotorial].transform.position, 0.8f);
			LeanTween.scale (dumy, new Vector3 (1, 1, 1), 0.8f).setOnComplete (moveToColdDrinkToPlate);
		}
	}

	public void moveToColdDrinkToPlate(){
		if (PlayerPrefs.GetInt (ConstantScript.k_tap_On_ColdDrink_For_Serve, 0) == 0) {
			
			LeanTween.move (hand, coldDrinks.transform.position, 0.8f);
			LeanTween.scale (dumy, new Vector3 (1, 1, 1), 0.8f).setOnComplete (startTotorialForServeColdDrink);
		}
	}

	public void coldDrinkPlacedOnPlateTotorial(){
		PlayerPrefs.SetInt (ConstantScript.k_tap_On_ColdDrink_For_Serve, 1);
		hand.SetActive (false);
		Debug.Log ("drink totorial off");
	}




	void Update () {
	}
}
