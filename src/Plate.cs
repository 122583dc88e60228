/*
 * Matches dragged items against a customer order held in three named slots and reports progress to
 * PlateManager. giveNamesToPlatesObject writes the slot names and sets how many items the order
 * needs. OnTriggerEnter2D enlarges the plate when a hovering item would fit, and PlaceItemOnPlate
 * either snaps a matching cooked item into the first fitting slot or sends it back. Once the
 * placed count reaches the order size, the flags clear and the order is reported complete. Start
 * picks the sprite from stored upgrades and may overwrite the shared reward and score values in
 * ConstantScript.
 */
using UnityEngine;
using UnityEngine.UI;



public class Plate : MonoBehaviour {
	public Sprite plateOld;
	public Sprite plateNew1;
	public Sprite plateNew2;


	public PlatePlacedItems[] platePlacedItem;
	public GameObject[] plateItemPositions;
	public PlateManager plateManager;
	public int numberOfItemsActive;
	public int itemCount;
	public string animClip;
	public AudioClip itemPlacedSound;
	public AudioClip plateDisAppearSound;
	public AudioSource itemPlacedSoundSource;
	public bool isSoundOn=true;
	// Use this for initialization
	void Start () {
		int isSoundEnabled=PlayerPrefs.GetInt (ConstantScript.k_Sound_Setting,1);
		if (isSoundEnabled == 1) {
			isSoundOn=true;		
		} else {
			isSoundOn=false;		
		}
		// The double upgrade is checked first, so it wins when both are stored: plateNew2, with 15
		// for reward and score. With no upgrade the old sprite is used and the ConstantScript
		// values are left as they are.
		int isUpgradedPlate=PlayerPrefs.GetInt (ConstantScript.k_Upgrade1Plate,0);
		int isDoubleUpgradedPlate=PlayerPrefs.GetInt (ConstantScript.k_Upgrade2Plate,0);
		if (isDoubleUpgradedPlate == 1) {
			transform.GetComponent<Image> ().sprite = plateNew2;
			ConstantScript.k_Reward=15;			
			ConstantScript.k_Score=15;
		} else
		{
		if (isUpgradedPlate == 1) {
			transform.GetComponent<Image> ().sprite = plateNew1;
				ConstantScript.k_Reward=12;			
								ConstantScript.k_Score=12;
		} else {
			transform.GetComponent<Image> ().sprite = plateOld;
		}
	}
	}



	public void  giveNamesToPlatesObject(GameObject[] data)
	{
		// data must be no longer than platePlacedItem. Each slot takes the name of its entry's
		// first child, and Component.name is the GameObject name, so matching later compares
		// object names.
		numberOfItemsActive = data.Length;
		for (int i = 0; i < numberOfItemsActive; i++) {
			platePlacedItem[i].itemPlacedName=data[i].transform.GetChild(0).GetComponent<TableItems>().name;
		}
		// Slots this order doesn't use are blanked, so a name left from an earlier order can't match.
		for (int i = numberOfItemsActive; i < platePlacedItem.Length; i++) {
			platePlacedItem[i].itemPlacedName=" ";
		}
		itemCount = 0;
	}

	void OnTriggerEnter2D(Collider2D other)
	{
	  // This is only a highlight: the plate grows to 1.1 when a cooked item would fit an unfilled
	  // slot, checked as slot 0, then 1, then 2. OrderPlateTrigger's exit or a placement sets the
	  // scale back to 1.
	  if(other.GetComponent<TableItems>().isCook && platePlacedItem[0].itemPlacedName==other.GetComponent<TableItems>().name && platePlacedItem[0].isFilled==false)
	  {
		
	    	transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
				
				}
				else if(other.GetComponent<TableItems>().isCook && platePlacedItem[1].itemPlacedName==other.GetComponent<TableItems>().name && platePlacedItem[1].isFilled==false)

				{
					transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);		
					}	
				 else if(other.GetComponent<TableItems>().isCook && platePlacedItem[2].itemPlacedName==other.GetComponent<TableItems>().name && platePlacedItem[2].isFilled==false)
				{   
					
					transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);					
					
					
				}
	}
	// the method which will place the item on plate as the item will be triggered correctly to plate
	public  void PlaceItemOnPlate(GameObject item)
	{ 

		// The first unfilled slot whose name matches takes the item, so when two slots share a
		// name the lower index fills first. An item that isn't cooked or fits no slot falls to the
		// last branch and goes back to its original place.
		if (item.GetComponent<TableItems> ().isCook
			&& platePlacedItem [0].itemPlacedName == item.GetComponent<TableItems> ().name && platePlacedItem [0].isFilled == false) {
			transform.localScale = new Vector3 (1F, 1F,1F);
		 
		  item.transform.position=plateItemPositions [0].transform.position;
		    item.transform.localScale=new Vector3(1,1,1);
			// Removing ItemDrag ends dragging for this item. Parenting it to the plate makes it
			// one of the extra children that destroyPlateOrderItems later removes.
			Destroy (item.GetComponent<ItemDrag>());
			platePlacedItem [0].isFilled = true;
			item.transform.SetParent (transform);
		   	item.GetComponent<TableItems> ().doChangesOnStove = true;
			itemCount=itemCount+1;

			// Each tutorial step fires only while its stored flag is still 0.
			if(item.GetComponent<TableItems> ().isMeat  && PlayerPrefs.GetInt(ConstantScript.k_pane_Item_Move_To_Plate,0)==0)
			{
				plateManager.meatPlacedOnPlateTotorial();
			}
			if(item.GetComponent<TableItems> ().isVegitable  && PlayerPrefs.GetInt(ConstantScript.k_move_Vegitable_To_Plate,0)==0)
			{
				plateManager.vegitablePlacedOnPlateTotorial();
			}
			if(item.GetComponent<TableItems> ().isColdDrink  && PlayerPrefs.GetInt(ConstantScript.k_tap_On_ColdDrink_For_Serve,0)==0)
			{
				plateManager.coldDrinkPlacedOnPlateTotorial();
			}

			if (isSoundOn) {
				itemPlacedSoundSource.PlayOneShot (itemPlacedSound, 1.0f);
			}

             plateManager.itemFirstHasBeenPlacedPM(this.gameObject);

		// Stove items lose their first two children before GameManager is told. Destroy takes
		// effect at frame end, so GetChild(1) still names the original second child. Dispenser
		// items ask for the glass with their tag number to be refilled.
		if(item.GetComponent<TableItems> ().isOnStove)
		{
			Destroy(item.transform.GetChild(0).gameObject);
			Destroy(item.transform.GetChild(1).gameObject);
		    plateManager.doChangesOnStovePM(item);
		}
		else if(item.GetComponent<TableItems> ().isDispencerItem)
		{
			plateManager.fillOtherGlass(int.Parse(item.tag));
		}
		// Blanking the name as well as setting isFilled keeps this slot from matching or
		// highlighting again until the next order's names are written.
		platePlacedItem[0].itemPlacedName=" ";

		}
		else if(item.GetComponent<TableItems> ().isCook && platePlacedItem[1].itemPlacedName==item.GetComponent<TableItems> ().name && platePlacedItem[1].isFilled==false)

		{
			transform.localScale = new Vector3 (1F, 1F,1F);
				
			item.transform.position=plateItemPositions [1].transform.position;
		    item.transform.localScale=new Vector3(1,1,1);
			Destroy (item.GetComponent<ItemDrag>());
			platePlacedItem [1].isFilled = true;
			item.transform.SetParent (transform);
		   	item.GetComponent<TableItems> ().doChangesOnStove = true;

			if(item.GetComponent<TableItems> ().isMeat  && PlayerPrefs.GetInt(ConstantScript.k_pane_Item_Move_To_Plate,0)==0)
			{
				plateManager.meatPlacedOnPlateTotorial();
			}
			if(item.GetComponent<TableItems> ().isVegitable  && PlayerPrefs.GetInt(ConstantScript.k_move_Vegitable_To_Plate,0)==0)
			{
				plateManager.vegitablePlacedOnPlateTotorial();
			}
			if(item.GetComponent<TableItems> ().isColdDrink  && PlayerPrefs.GetInt(ConstantScript.k_tap_On_ColdDrink_For_Serve,0)==0)
			{
				plateManager.coldDrinkPlacedOnPlateTotorial();
			}

			itemCount=itemCount+1;
			if (isSoundOn) {
				itemPlacedSoundSource.PlayOneShot (itemPlacedSound, 1.0f);
			}
			plateManager.itemSecondHasBeenPlacedPM(this.gameObject);
		
		if(item.GetComponent<TableItems> ().isOnStove)
		{
			Destroy(item.transform.GetChild(0).gameObject);
			Destroy(item.transform.GetChild(1).gameObject);
		    plateManager.doChangesOnStovePM(item);
		}
		else if(item.GetComponent<TableItems> ().isDispencerItem)
		{
			plateManager.fillOtherGlass(int.Parse(item.tag));
		}
		platePlacedItem[1].itemPlacedName=" ";
		}
		else if(item.GetComponent<TableItems> ().isCook && platePlacedItem[2].itemPlacedName==item.GetComponent<TableItems> ().name && platePlacedItem[2].isFilled==false)

		{
			transform.localScale = new Vector3 (1F, 1F,1F);
			item.transform.position=plateItemPositions [2].transform.position;
		    item.transform.localScale=new Vector3(1,1,1);
			Destroy (item.GetComponent<ItemDrag>());
			platePlacedItem [2].isFilled = true;
		   	item.GetComponent<TableItems> ().doChangesOnStove = true;
			item.transform.SetParent (transform);

			if(item.GetComponent<TableItems> ().isMeat  && PlayerPrefs.GetInt(ConstantScript.k_pane_Item_Move_To_Plate,0)==0)
			{
				plateManager.meatPlacedOnPlateTotorial();
			}
			if(item.GetComponent<TableItems> ().isVegitable  && PlayerPrefs.GetInt(ConstantScript.k_move_Vegitable_To_Plate,0)==0)
			{
				plateManager.vegitablePlacedOnPlateTotorial();
			}
			if(item.GetComponent<TableItems> ().isColdDrink  && PlayerPrefs.GetInt(ConstantScript.k_tap_On_ColdDrink_For_Serve,0)==0)
			{
				plateManager.coldDrinkPlacedOnPlateTotorial();
			}

			itemCount=itemCount+1;
			if (isSoundOn) {
				itemPlacedSoundSource.PlayOneShot (itemPlacedSound, 1.0f);
			}
			plateManager.itemThirdHasBeenPlacedPM(this.gameObject);
		
		if(item.GetComponent<TableItems> ().isOnStove)
		{
			Destroy(item.transform.GetChild(0).gameObject);
			Destroy(item.transform.GetChild(1).gameObject);
		    plateManager.doChangesOnStovePM(item);
		}
		else if(item.GetComponent<TableItems> ().isDispencerItem)
		{
			plateManager.fillOtherGlass(int.Parse(item.tag));
		}
		platePlacedItem[2].itemPlacedName=" ";
		} 
		else {
			plateManager.PlaceItemOnOriginalPlacePM (item);
		}

		// For a two-item order numberOfItemsActive is 2, so the second matching placement
		// completes it: all three flags clear and the count resets. The check also runs after a
		// returned item, and for a zero-item order the two values are already equal, so it fires.
		if (itemCount == numberOfItemsActive) {
			
			for(int i=0;i<3;i++)
			{
				platePlacedItem[i].isFilled=false;
			}
			
			itemCount=0;
			plateManager.orderHasBeenCompletedPM(this.gameObject);
		
			
		} 

		// setting this to false so that when we drag next time it does drag the earlier plate
		transform.GetComponent<OrderPlateTrigger>().isTrigger=false;
	}
	//the method will be called to empty the plate if customer gets angry
	public void doEmptyPlateP()
	{
		// Only the flags and the count are reset. Slot names stay until giveNamesToPlatesObject
		// writes the next order's.
		for(int i=0;i<3;i++)
		{
			platePlacedItem[i].isFilled=false;
		}
		itemCount=0;
		// The plate's tag is forwarded through PlateManager to GameManager.
		plateManager.callCustomer (transform.tag);
	}


	public void openPlateAnimation()
	{
		Animation anim = transform.GetComponent<Animation> ();
		// Clip names are built from the object name, so each plate needs clips named after it with
		// " open anim" and " close anim", and renaming the object means renaming them.
		animClip = anim [transform.name + " open anim"].name;
		transform.GetComponent<Animation> ().Play (animClip);
	}

	public void closePlateAnimation()
	{
		if (isSoundOn) {
			itemPlacedSoundSource.PlayOneShot (plateDisAppearSound, 1.0f);
		}
		Animation anim = transform.GetComponent<Animation> ();
		animClip = anim [transform.name + " close anim"].name;
		anim.Play (animClip);
	}

	// this is method which will be called under animation when order let a shape has rearrived 

	public void loadOrder()
	{
		plateManager.loadOrderPM (this.gameObject);
	}

	// the method which will destroy the ordered items once when the customer is paid
	public void destroyPlateOrderItems()
	{
		// Children from index 3 on are treated as placed items: 4 children removes one, 5 removes
		// two and 6 removes three, while 3 or fewer, or 7 or more, removes none. Destroy takes
		// effect at frame end, so indices 3, 4 and 5 still refer to the same children across these
		// calls.
		if (transform.childCount > 3 && transform.childCount < 5) {

			Destroy (transform.GetChild (3).gameObject);

		} else if (transform.childCount > 3 && transform.childCount < 6) {
			Destroy (transform.GetChild (3).gameObject);
			Destroy (transform.GetChild (4).gameObject);
		} else if (transform.childCount > 3 && transform.childCount < 7) {
			Destroy (transform.GetChild (3).gameObject);
			Destroy (transform.GetChild (4).gameObject);
			Destroy (transform.GetChild (5).gameObject);
		}
	}

	// the method which is to be called at the end of close animation
	public void plateCloseAnimationHasPlayed()
	{
		// Hands the plate's tag to PlateManager.disAppearCustomer as the customer number.
		plateManager.disAppearCustomer (transform.tag);
	}

	void Update () {
	
	}
}
