/*
 * Central hub of the gameplay scene: UI and item scripts call its GM methods, and it forwards each
 * call to the matching manager (table, stove, plate, order, reward, score, customer, dispenser,
 * tutorial), so those managers only need a reference to this object. It also owns the run's
 * progression state. On each completed order it advances orderCounter, refreshes the customer
 * counter and achievements, shortens the next-order timer and places plates 1 to 3 as completion
 * counts are reached. Start reads the music and sound settings, restores upgrades and unlocked
 * stoves, places plate 0 and starts music; timeOver ends the run and submits the score.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {


	public Totorial totorial;
	public TableManager tableManager;
	public StoveManager stoveManager;
	public OrderManager orderManager;
	public PlateManager plateManager;
	public RewardManagment rewardManagment;
	public ScoreManagement scoreManagment;
	public IsThingsUnLocked isThingUnLocked;
	public CustomerManager customerManager;
	public Trash trash;




	/// <summary>
	/// Dispatch selector read by itemHasBeenDropedGM, which sets it to 0 before testing it.
	/// </summary>
	public int setTriggerdFalg;
	/// <summary>
	/// Camera culling mask saved by setCullingMaskOutOfParticles so that setBackCullingMask can
	/// restore it.
	/// </summary>
	public int oldCullingMask;
	/// <summary>
	/// Seconds passed to nextOrderTime.RestartTime; orderHasBeenCompletedGM lowers it by one at set
	/// completion counts, and those steps never take it below 2.
	/// </summary>
	public int timeForNextOrder=ConstantScript.k_Time_For_Next_Order;
	public NextOrderTime nextOrderTime;



	public bool isItemStillUnlocking=true;
	/// <summary>
	/// Counts only completions whose plate tag is "0" to "3"; it drives the timer steps and plate
	/// unlocks, while orderCounter counts every completion.
	/// </summary>
	public int numberOfOrdersCompleted=0;
	public bool isFirstOrder=true;
    public OrderGenerateAlgorithm orderGenerateAlgorithm;
    public GameObject gameOver;
	public GameObject customerCounter;
    
	public int unLockItemVariable;
    public int unLockItemCondition;

    /// <summary>
    /// Incremented on every completion; it is compared with the item-unlock threshold in
    /// loadOrderGM, shown on the customer counter and checked for achievements.
    /// </summary>
    public int orderCounter;


	public DispencerManager dispencerManager;

	public new Camera camera;

	/// <summary>
	/// Each of these starts true and is cleared when plate 1, 2 or 3 is placed.
	/// </summary>
	public bool unlockOrder2=true;
	public bool unlockOrder3=true;
	public bool unlockOrder4=true;


	/// <summary>
	/// Items of the most recently generated order, handed out by getDataForPopulateOrder.
	/// </summary>
	public GameObject[] data;
    public CoinsAnimationManager coinsAnimationManager;

	public bool isMusicOn=true;
	public bool isSoundOn=true;
	public AudioClip gamePlaySound;
	public AudioClip levelFailSound;
	public AudioSource gamePlaySoundSource ;
	// Use this for initialization
	void Start ()
	{


		// A missing key defaults to 1, so music and sound stay on until the player turns them off.
		int checkMusic=PlayerPrefs.GetInt (ConstantScript.k_Music_Setting,1);
		if (checkMusic == 1) 
		{
			isMusicOn = true;

		} 
		else 
		{
			isMusicOn = false;
		}

		int checksound=PlayerPrefs.GetInt (ConstantScript.k_Sound_Setting,1);
		if (checksound == 1) 
		{
			isSoundOn = true;

		} 
		else 
		{
			isSoundOn = false;
		}


		trash.upgradeTrashes ();
		startGame ();


		playMusic ();
		ConsoliAds.Instance.LogScreen ("Kitchen Cooking Madness: Game Play Screen");



	
	}

	public void playMusic()
	{
		if (isMusicOn) {

			gamePlaySoundSource.Play ();
		}
	}


	public void startGame()
	{
		// Starts the tutorial, restores stoves bought in earlier sessions, then shows only plate
		// 0; plates 1 to 3 appear later through the unLock order methods.
		totorial.tapOnPane ();
		isThingUnLocked.isThingsUnLoked ();
		plateManager.PlacePlate (0);
	

	}

	public GameObject[] getDataForPopulateOrder()
	{


		return data;
	}


	public void loadOrderGM (GameObject plateReferenceForLoadOrder)
    {



		// The threshold is read and the unlock applied before generateOrder runs, so the unlock is
		// in effect when the new order is built.
		int ordersToUnlockNextItem=orderGenerateAlgorithm.getValueOfItemUnlockOrdersArray ();

		// Once the order count reaches the count at which the next item unlocks, that item is
		// unlocked.
		if (orderCounter >= ordersToUnlockNextItem) {
			orderGenerateAlgorithm.unLockItems ();
		}


			int dataLength = orderGenerateAlgorithm.generateOrder ().Length;
			data = new GameObject[dataLength];

			data = orderGenerateAlgorithm.generateOrder ();

			// The plate's tag must be a numeric string such as "2": it indexes
			// orderManager.orders, and int.Parse throws a FormatException for any other tag.
			orderManager.orders [int.Parse (plateReferenceForLoadOrder.tag)].SetActive (true);

		orderManager.populateOrder (int.Parse (plateReferenceForLoadOrder.tag));

      

    }


	public void PickItemFromStoveGM(GameObject cookedItem)
	{
		tableManager.PickItemFromStoveTM (cookedItem);
	}


	public void PlaceItemOnOriginalPlaceGM(GameObject notMatchedItem)
	{

		tableManager.PlaceItemOnOriginalPlaceTM (notMatchedItem);
	}

	public void itemHasBeenDropedGM(GameObject dropedItem)
	{
		
		
		//setTriggerd Falg = 0 ........ Plate
		//setTriggerd Flag = 1 ........ Stove
		//setTriggerd Flag = 2 ........ Trash
	

		//for Plate...............

		setTriggerdFalg = 0;

		if (setTriggerdFalg == 0) {
			plateManager.checkPlateTrigger (dropedItem);
		}

		if (setTriggerdFalg == 1) {
			stoveManager.checkStoveTrigger (dropedItem);
		}
		if (setTriggerdFalg == 2) {
			trash.trashItem (dropedItem);
		}
		
	}

	public void placeItemOnStoveGM(GameObject triggerItem)
	{

		// Sauce items are dropped onto what is already on a stove. Any other item is placed on the
		// stove, and it gets a sauce only when the coin flip below gives 1 and sauces are
		// unlocked.
		if (!triggerItem.GetComponent<TableItems> ().isSauce) {

			//randomize for if with sauce

			int randomForRandomization = UnityEngine.Random.Range (0, 2);
			//if randomization is 1 then with suace otherWise normal
			if (randomForRandomization == 1) {

				//for sauce 1
				if (orderGenerateAlgorithm.unlockedItemsArrayIndex > ConstantScript.k_Sauce1_Appearace_Order_Number && orderGenerateAlgorithm.unlockedItemsArrayIndex <= ConstantScript.k_Sauce2_Appearace_Order_Number) {

					// The sauce index follows unlockedItemsArrayIndex. Above the first threshold
					// and up to the second, only sauce 0 is used; up to the third, sauce 0 or 1;
					// past the third, 0 to 2. For example, if the constants were 5, 10 and 15, an
					// index of 12 would give 0 or 1.
					stoveManager.PlaceItemOnStove (triggerItem, 0);	
				} else if (orderGenerateAlgorithm.unlockedItemsArrayIndex > ConstantScript.k_Sauce2_Appearace_Order_Number && orderGenerateAlgorithm.unlockedItemsArrayIndex <= ConstantScript.k_Sauce3_Appearace_Order_Number) {
					//random numer for choosing sauce 1 or sauce 2
					int randomNumberForSauces = UnityEngine.Random.Range (0, 2);

					// Integer Random.Range excludes its maximum, so this picks 0 or 1.
					stoveManager.PlaceItemOnStove (triggerItem, randomNumberForSauces);	
				}
				//after the third sauce appears, all sauces will appear
				else if (orderGenerateAlgorithm.unlockedItemsArrayIndex > ConstantScript.k_Sauce3_Appearace_Order_Number) {
					//random numer for choosing any of the three sauces
					int randomNumberForSauces = UnityEngine.Random.Range (0, 3);

					// Picks 0, 1 or 2.
					stoveManager.PlaceItemOnStove (triggerItem, randomNumberForSauces);	
				}
				else {
					// Here the unlock index has not passed the first sauce threshold, so the
					// no-sauce value 5 is used.
					stoveManager.PlaceItemOnStove (triggerItem, 5);	
				}

			
		}
			else {
				// The coin flip gave 0, so the item goes on the stove without sauce.
				stoveManager.PlaceItemOnStove (triggerItem, 5);	
			}
		} 
		else {
			stoveManager.dropSauceOnItem (triggerItem);
		}
	}

	public void placeItemOnPlateGM (GameObject triggerItem)
	{


		plateManager.PlaceItemOnPlate (triggerItem);
	}

	public void orderHasBeenCompletedGM(GameObject plateReferenc)
	{
		//for loop for detecting which item reference id has collided with plate reference if of orders
		for (int i = 0; i < 4; i++) {

			//if item collided with i then show coins particle and hide order
			if (plateReferenc.tag == i.ToString ()) {

		
				// Only a plate tag from "0" to "3" counts toward numberOfOrdersCompleted and
				// reaches the order manager; the bookkeeping below runs for any tag.
				numberOfOrdersCompleted++;

				orderManager.orderHasBeenCompletedOM (plateReferenc);
				break;
			} 
		}

		//will call only when a order has been completed

		orderCounter++;
		updateCustomer ();
		achievementCode ();
        //make it harder after every 5 order
		if (numberOfOrdersCompleted % 5 == 0  && timeForNextOrder > 30) 
		{
			
            // Above 30 s, the interval drops by one second on every 5th completion: at 10
            // completions with 45 s, it becomes 44 s.
            timeForNextOrder--;
            nextOrderTime.RestartTime(timeForNextOrder);
		}
		//after reaching the limit of 30 sec, make it harder after every 3 orders, down to 2 sec
		else
		if (numberOfOrdersCompleted % 3 == 0  && timeForNextOrder <=30 && timeForNextOrder > 2) 
		{
           
			// From 30 s down, every 3rd completion removes one second, stopping at 2 s: 12
			// completions at 30 s gives 29 s, and at 2 s no step happens.
			timeForNextOrder--;
            nextOrderTime.RestartTime(timeForNextOrder);
		}
		else
		{
			// The timer restarts after every completion, whether or not a step was taken.
			nextOrderTime.RestartTime(timeForNextOrder);
		}
		// Exact equality means each plate unlocks once, on the completion that hits its constant,
		// and the else-if chain unlocks at most one plate per completion.
		if (numberOfOrdersCompleted == ConstantScript.k_Plate2_Appear_Number) {
			unLockSecondOrder ();
		}
		else if (numberOfOrdersCompleted == ConstantScript.k_Plate3_Appear_Number) {
			unLockThirdOrder ();
		}
		else if (numberOfOrdersCompleted == ConstantScript.k_Plate4_Appear_Number) {
			unLockForthOrder ();
		}
	

		}

	public void itemFirstHasBeenPlacedGM(GameObject plateReference)
	{
		orderManager.itemFirstHasBeenPlacedOM(plateReference);
	}
		public void itemSecondHasBeenPlacedGM(GameObject plateReference)
	{
		orderManager.itemSecondHasBeenPlacedOM(plateReference);

	}
	public void itemThirdHasBeenPlacedGM(GameObject plateReference)
	{
		orderManager.itemThirdHasBeenPlacedOM(plateReference);

	}

	public void unLockSecondOrder()
	{
		// Each unlock restarts the timer with the current interval and places the plate with the
		// matching index, 1, 2 or 3.
		unlockOrder2 = false;
		nextOrderTime.RestartTime(timeForNextOrder);
		plateManager.PlacePlate (1);
	}

	public void unLockThirdOrder()
	{
		unlockOrder3 = false;
		nextOrderTime.RestartTime(timeForNextOrder);
		plateManager.PlacePlate (2);
	}
	public void unLockForthOrder()
	{
		unlockOrder4 = false;
		nextOrderTime.RestartTime(timeForNextOrder);
		plateManager.PlacePlate (3);
	}

	//for new order and plates

	public void giveNamesofItemsToPlateObjectsGM(GameObject[] data,int listNumber)
	{
		plateManager.giveNamesofItemsToPlateObjectsPM (data,listNumber);
	}

		public void itemHasBeenDestroyGM(GameObject stoveItem)
	{
		
		tableManager.itemHasBeenDestroyTM (stoveItem);
	}

	public void doChangeOnStoveGM(GameObject referenceOfStoveItem)
	{
		stoveManager.doChangesOnStoveSM (referenceOfStoveItem);
	}

	//when order has been completed,this function will hide the plate object

	public void doEmptyOrderPlateGM(GameObject orderObject)
	{
		plateManager.doEmptyOrderPlatePM (orderObject);
	}

	public void itemOnTrashGM(GameObject trashItem)
	{
		tableManager.itemOnTrashTM (trashItem);
	}


	//for rewards

	public void rewardCalculationsGM(GameObject orderReferenceForCoins)
	{
		rewardManagment.rewardCalculationCM (orderReferenceForCoins);
	}

	//for scores

	public void scoreCalculationsGM(GameObject orderReferenceForCoins)
	{
		scoreManagment.scoreCalculationCM (orderReferenceForCoins);
	}



	public void doAutoCompleteOrder(int numberOfOrder)
	{
	
	
		orderManager.doAcutoCompleteOrderOM (numberOfOrder);
	}

	//for rewards

	public void deductCoinsGM(int numberOfCoins)
	{
		rewardManagment.deductCoins (numberOfCoins);
	}


	public void timeOver()

	{
		// Stops the gameplay source first; the fail clip is then played as a one-shot on the same
		// source.
		gamePlaySoundSource.Stop ();
		//play sound
		if (isSoundOn) {
			gamePlaySoundSource.PlayOneShot (levelFailSound, 1.0f);
		}
		 

		gameOver.SetActive (true);
		gameOver.GetComponent<GameOver> ().runAnimation ();
		// The score manager's final score is submitted to the leaderboard as the run ends.
		int score=getScore ();
		GooglePlayCenterWrapper.SubmitScore (GooglePlayCenterWrapper.leaderboard_kill_board,score);
		ConsoliAds.Instance.LogScreen ("Kitchen Cooking Madness: Leaderboard score screen");
		ConsoliAds.Instance.LogScreen ("Kitchen Cooking Madness: Game Fail Screen");
	}

	public void updateCustomer()
	{
		// Replays the clip named "Customer bar anim", which must exist on the counter's Animation
		// component, and writes orderCounter into the Text on its first child.
		Animation aniRef = customerCounter.GetComponent<Animation> ();
		string aniName = aniRef ["Customer bar anim"].name;

		aniRef.Play (aniName);
		customerCounter.transform.GetChild (0).GetComponent<Text> ().text = orderCounter.ToString ();
	}


	public void upDateCoins(int coins)
	{
		



		rewardManagment.showReward (coins);
	}


	//this function will be called when customer has pass through
	public void doUnlockStoves(int stoveNumber)
	{
		
		stoveManager.unLockStove (stoveNumber);

	}

	public void collectCoinsGM(string customerNumber)
	{
		coinsAnimationManager.collectCoins (customerNumber);
	}

	public void coinsColledtedGM(GameObject coinsRef)
	{
		// The coin object's tag is parsed as an order index, as plate tags are in loadOrderGM, so
		// coins and score come from that order. Coins are added before score, and then the plate
		// manager handles the collected coins.
		GameObject orderReference = orderManager.getOrderReferenceOM (int.Parse (coinsRef.tag));
		// to add coins
		rewardManagment.rewardCalculationCM (orderReference);
		//for score
		scoreManagment.scoreCalculationCM (orderReference);

		plateManager.coinsColledtedPM (coinsRef);
	}

	public void fillColdDrink(GameObject unlockedItem)
	{
		dispencerManager.fillColdDrinkDM(unlockedItem);
	}

	public void PickItemFromDispencer(GameObject filledGlass)
	{
		tableManager.PickItemFromDispencerTM (filledGlass);
	}

	public void fillColdDrinkAfterServe(int referenceOfGlass)
	{
		dispencerManager.fillColdDrinkAfterServeDM (referenceOfGlass);
	}

	public void playAnimationOFDeductCoins(GameObject sauceReference)
	{
		orderGenerateAlgorithm.playAnimationOFDeductCoinsOG (sauceReference);

	}

	public void callCustomerGM(string customerTag)
	{
		customerManager.callCustomerCM (customerTag);
	}

	public void collectOrderGM(string customerNumber)
	{
		plateManager.collectOrderPM (customerNumber);
	}

	public void disAppearCustomerGM(string customerNumber)
	{
		customerManager.disAppearCustomerCM (customerNumber);
	}

	public void allowSauceForOtherItems(GameObject sauceReference)
	{
		stoveManager.doTrueflagOfSauce ();
	}

	//for scores of game here

	public int getScore()
	{
		
		return scoreManagment.getScore ();
	}
	//to make image free from blinking on canvas when particle go over the image
	public void setCullingMaskOutOfParticles()
	{
		// Saves the current mask, then renders only the UI layer while particles play.
		oldCullingMask = camera.cullingMask;
		camera.cullingMask = 1 << LayerMask.NameToLayer ("UI");
	}

	public int getOrderCounter()
	{
		return orderCounter;
	}

	public void setBackCullingMask()
	{
		// Restores whatever mask the last setCullingMaskOutOfParticles saved, so the two should be
		// called as set-then-restore pairs.
		camera.cullingMask = oldCullingMask;
	}

	//for totorial only

	public void tappedOnSoveButtonsGM()
	{
		// Tutorial steps pass straight through to Totorial; this class keeps no tutorial state of
		// its own.
		totorial.tappedOnSoveButtonsTotorial ();
	}

	public void MeatPlacedOffTotorialGM()
	{
		totorial.MeatPlacedOffTotorial ();
	}

	public void seaFoodPlacedOffTotorialGM()
	{
		totorial.seaFoodPlacedOffTotorial ();
	}

	public void startTototialForMoveItemFromPaneToPlateGM()
	{
		totorial.startTototialForMoveItemFromPaneToPlate ();
	}

	public void startTototialForMoveItemFromPaneToTrashGM(int stoveNumber)
	{
		totorial.startTototialForMoveItemFromPaneToTrash (stoveNumber);
	}

	public void offTrashTotorialGM()
	{
		totorial.offTrashTotorial ();
	}

	public void meatPlacedOnPlateTotorialGM()
	{
		totorial.offTotrialForMeatPlaceOnPlate ();
	}

	public void showTotorialToTapOnChangeCategoryGM(int plateNumber)
	{
		totorial.showTotorialToTapOnChangeCategory (plateNumber);
	}

	public void CategoryChangedOffTotorialGM()
	{
		totorial.CategoryChangedOffTotorial ();
	}

	public void vegitablePlacedOnPlateTotorialGM()
	{
		totorial.vegitablePlacedOnPlateTotorial ();
	}

	public void showTotorialToTapOnChangeCategorySeaFoodGM(int plateNumber)
	{
		totorial.showTotorialToTapOnChangeCategorySeaFood (plateNumber);
	}

	public void seaCategoryChangedOffTotorialGM()
	{
		totorial.seaCategoryChangedOffTotorial ();
	}

	public void tappedOnstoveUnlockGM()
	{
		totorial.tappedOnstoveUnlock ();
	}
	public void startTotorialForSauceGM(int paneNumber,int sauceNumber)
	{
		totorial.startTotorialForSauce (paneNumber,sauceNumber);
	}

	public void offSauceTotorialGM()
	{
		totorial.offSauceTotorial ();
	}

	public void showTotorialToServeColdDrink(int plateNumber)
	{
		totorial.showTotorialToServeColdDrinkCD (plateNumber);
	}

	public void coldDrinkPlacedOnPlateTotorialGM()
	{
		totorial.coldDrinkPlacedOnPlateTotorial ();
	}
	public void achievementCode()
	{
		// Each check uses ==, and orderCounter rises by one per completion, so each unlock and log
		// fires once per run, at 10, 25, 50, 100, 200, 250, 400 and 500 completions.
		if (orderCounter == 10) {

			GooglePlayCenterWrapper.unlockAchievement (GooglePlayCenterWrapper.achievement_1);
			ConsoliAds.Instance.LogScreen ("Kitchen Cooking Madness: "+GooglePlayCenterWrapper.achievement_1+" Completed");

		}
		if (orderCounter == 25) {

			GooglePlayCenterWrapper.unlockAchievement (GooglePlayCenterWrapper.achievement_2);
			ConsoliAds.Instance.LogScreen ("Kitchen Cooking Madness: "+GooglePlayCenterWrapper.achievement_2+" Completed");

		}
		if (orderCounter == 50) {

			GooglePlayCenterWrapper.unlockAchievement (GooglePlayCenterWrapper.achievement_3);
			ConsoliAds.Instance.LogScreen ("Kitchen Cooking Madness: "+GooglePlayCenterWrapper.achievement_3+" Completed");

		}
		if (orderCounter == 100) {

			GooglePlayCenterWrapper.unlockAchievement (GooglePlayCenterWrapper.achievement_4);
			ConsoliAds.Instance.LogScreen ("Kitchen Cooking Madness: "+GooglePlayCenterWrapper.achievement_4+" Completed");

		}
		if (orderCounter == 200) {

			GooglePlayCenterWrapper.unlockAchievement (GooglePlayCenterWrapper.achievement_5);
			ConsoliAds.Instance.LogScreen ("Kitchen Cooking Madness: "+GooglePlayCenterWrapper.achievement_5+" Completed");

		}
		if (orderCounter == 250) {

			GooglePlayCenterWrapper.unlockAchievement (GooglePlayCenterWrapper.achievement_6);
			ConsoliAds.Instance.LogScreen ("Kitchen Cooking Madness: "+GooglePlayCenterWrapper.achievement_6+" Completed");

		}
		if (orderCounter == 400) {

			GooglePlayCenterWrapper.unlockAchievement (GooglePlayCenterWrapper.achievement_7);
			ConsoliAds.Instance.LogScreen ("Kitchen Cooking Madness: "+GooglePlayCenterWrapper.achievement_7+" Completed");

		}
		if (orderCounter == 500) {

			GooglePlayCenterWrapper.unlockAchievement (GooglePlayCenterWrapper.achievement_8);
			ConsoliAds.Instance.LogScreen ("Kitchen Cooking Madness: "+GooglePlayCenterWrapper.achievement_8+" Completed");

		}
	
	}

	// Update is called once per frame
	void Update ()
	{
		
	}
}
