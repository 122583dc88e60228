/*
 * Runs one pan on a stove: it takes an item from the stove manager, counts down once a second
 * while the stove is on, plays a frame-by-frame flip, then counts down again while fading in the
 * cooked sprite before marking the item cooked. Once cooked, a 10 or 15 second pick-up window
 * starts, and if cookflag is still true when it ends the item turns burned. A sauce order can be
 * shown on the pan, and a matching sauce dropped on it plays lemon or pour frames while a drop
 * image fades over the remaining countdown seconds. Layout is read by child index: child 0 anchors
 * the item and holds the text template, the particle object and the timer label, children 2 to 5
 * serve the sauce order, and the parent's child 1 carries StoveControls. The timer coroutines
 * share their handles through coroutinesOfStove.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Pane : MonoBehaviour
{
	/// <summary>
	/// Slot 0 holds the main countdown, 1 and 2 the high and low pick-up waits, 4 the drop fade and
	/// 5 the burn wait; slot 3 is not written in this class.
	/// </summary>
	public Coroutine[] coroutinesOfStove;
	public StoveTrigger stoveTrigger;
	public StoveManager stoveManager;
	public GameObject cloneObjectOfItem;
	public GameObject cloneObjectOfDrop;
	public GameObject cloneObjectOfSmoke;
	public GameObject textAnimCloneObject;
	public GameObject sauceItem;
	/// <summary>
	/// Tweened to a scale of 1 only so that setOnComplete fires after a delay; it works as a timer
	/// for the frame swaps.
	/// </summary>
	public GameObject dumy;
	/// <summary>
	/// Starts true and is set false after one sauce pour, or when WaitForCook charges an unpoured
	/// order; nothing in this class sets it back to true.
	/// </summary>
	public bool canDropSauce = true;
	public bool isSoundOn = true;
	/// <summary>
	/// True only from WaitForCook until doOffCookingFlagStove or the next GetFoodFromStoveManager;
	/// WaitForPick burns the item only while it is still true.
	/// </summary>
	public bool cookflag;
	public bool isFilled;
	public bool isItemOnPaneAndStoveOn;
	public string animClip;
	/// <summary>
	/// Indexes the flip frames; it is set to 100 after the flip so that later calls match no case.
	/// </summary>
	public int animImageCounter;
	public bool waitingForPickItemLow;
	public bool waitingForPickItemHigh;
	public bool isFlipAnimationPlayed;
	public bool isSoundPlayed;
	public AudioClip itemCookedSound;
	public AudioClip itemBurntSound;
	public AudioClip sauceSound;
	public AudioClip lemonSquizeSound;
	public AudioClip panFrySound;
	public AudioSource itemCookedSoundSorce;
	public AudioSource itemOnStoveSoundSounrce;
	/// <summary>
	/// Accumulates toward 255 across the second countdown and is reset to 0 when the item cooks.
	/// </summary>
	public float opacityRatioTochangeImage;
	/// <summary>
	/// Sauce order index; showSauceOrder treats 5 as no order.
	/// </summary>
	public int appearedSauce;
	/// <summary>
	/// The last countdown value before each decrement, so it runs from the start value down to 1;
	/// sauceDroped uses it as the fade length.
	/// </summary>
	public int timeOfStoveRemain;

	void Start ()
	{
		// The key defaults to 1 when it is missing, so sound is on unless a value other than 1 was
		// saved.
		int soundSetting = PlayerPrefs.GetInt (ConstantScript.k_Sound_Setting, 1);
		if (soundSetting == 1) {
			isSoundOn = true;
		} else {
			isSoundOn = false;
		}

		/***
		 * turn off sauce label 
		 * ***/
		transform.GetChild (0).transform.GetChild (1).gameObject.SetActive (false);

		/***
		 * turn off sauce image 
		 * ***/
		transform.GetChild (0).transform.GetChild (2).gameObject.SetActive (false);

		// Allocated here, so every method that stores a coroutine handle depends on Start having
		// run first.
		coroutinesOfStove = new Coroutine[6];
	}

	/***
	 * 
	 * this method use for getting food from stove manager
	 * 
	 * **/
	public void GetFoodFromStoveManager (GameObject itemPlace, int sauceNumber)
	{
		/***
		 * for tutorial, when item placed on pane
		 * 
		 * **/
		if (itemPlace.GetComponent<TableItems> ().isMeat &&
		    PlayerPrefs.GetInt (ConstantScript.k_move_To_Pane_For_Meat, 0) == 0) {
			// Tutorial steps fire only while their flag key is still 0. Meat is tested first, so
			// an item marked both meat and seafood takes only the meat step.
			stoveManager.MeatPlacedOffTotorial ();
		} else if (itemPlace.GetComponent<TableItems> ().isSeaFood &&
		           PlayerPrefs.GetInt (ConstantScript.k_move_SeaFood_To_Pane, 0) == 0) {
			stoveManager.seaFoodPlacedOffTotorial ();
		}
		/***
		 * assign cookflag false
		 * this flag use to check whether it is possible to place sauce in pane from sauce inventory or not
		 * **/
		cookflag = false;

		/***
		 * turn off particle system 
		 * **/
		transform.GetChild (1).gameObject.SetActive (false);

		// Kept so the sauce order for this item can be shown later.
		appearedSauce = sauceNumber;
		/***
		 * get cloned object name from stoveManager when Item is placed in pan
		 * **/
		cloneObjectOfItem = itemPlace;

		/***
		 * setting cloned meat in panisPos position.
		 * **/
		cloneObjectOfItem.GetComponent<ItemDrag> ().isMovable = false;
		// The item is locked in place and its drag target becomes the anchor, so a failed drag
		// snaps it back here.
		cloneObjectOfItem.GetComponent<ItemDrag> ().positionObject = transform.GetChild (0).gameObject;

		cloneObjectOfItem.transform.position = transform.GetChild (0).gameObject.transform.position;
		// Scale and native size are reset because the dragged item may still carry its table
		// scale.
		cloneObjectOfItem.transform.localScale = new Vector3 (1f, 1f, 1f);
		cloneObjectOfItem.GetComponent<Image> ().SetNativeSize ();


		//used for checking Save  when user has placed item but not cooked and exit game
		stoveTrigger.isTrigger = false;
		// Marks the item as on the stove and no longer placeable on one.
		cloneObjectOfItem.GetComponent<TableItems> ().isOnStove = true;
		cloneObjectOfItem.GetComponent<TableItems> ().isCookable = false;

		/***
		 * setting position of changedText.
		 * **/
		textAnimCloneObject = Instantiate (transform.GetChild (0).transform.GetChild (0).gameObject, transform.GetChild (0).transform.GetChild (0).gameObject.transform.position, Quaternion.identity);
		// The status text is moved three levels up so it sits outside the pan's hierarchy.
		textAnimCloneObject.transform.SetParent (transform.parent.transform.parent.transform.parent);
		textAnimCloneObject.transform.localScale = new Vector3 (1f, 1f, 1f);
		// Instantiate adds "(Clone)" to the name. Restoring the template name matters because
		// WaitForCook and WaitForBurn look up the Animation clip by this name.
		textAnimCloneObject.name = transform.GetChild (0).transform.GetChild (0).gameObject.name;

		/***
		 * start  timer if item placed on running stove
		 * turn on particle system 
		 * 
		 * ***/

		if (transform.parent.transform.GetChild (1).GetComponent<StoveControls> ().isStoveOn) {
			transform.GetChild (0).transform.GetChild (1).gameObject.SetActive (true);
			// The countdown length is the stove's cookingTime in seconds.
			StartTimerOfStove (transform.parent.transform.GetChild (1).GetComponent<StoveControls> ().cookingTime);
			isItemOnPaneAndStoveOn = true;
		} else {
			isItemOnPaneAndStoveOn = false;
		}
		// Set whether or not the stove is on.
		isFilled = true;
		/***
		 * play sound
		 * **/
		if (transform.parent.transform.GetChild (1).GetComponent<StoveControls> ().isStoveOn) {
			// isSoundPlayed is never cleared in this class, so the fry loop starts here only the
			// first time.
			if (isSoundPlayed == false) {
				isSoundPlayed = true;
				if (isSoundOn) {
					itemOnStoveSoundSounrce.Play ();

				}
			}
		}
	}

	/***
	 * 
	 * this method use for reset timer of stove
	 * 
	 * **/

	public void ResetTimerOfStove (int timeOfStove)
	{
		// A burnt item ignores heat changes completely.
		if (cloneObjectOfItem.GetComponent<TableItems> ().isBurn == false) {
			if (isItemOnPaneAndStoveOn) {
				// The running countdown is stopped before a new one starts, so two timers never
				// tick the same label.
				StopCoroutine (coroutinesOfStove [0]);
			}
			
			/***
			 * check wheather stove is on or not; a cooked item's timer is not run again
			 * **/
			if (transform.parent.transform.GetChild (1).GetComponent<StoveControls> ().isStoveOn && cloneObjectOfItem.GetComponent<TableItems> ().isCook == false) {
				
				/***
				 * start timer of stove 
				 * 
				 * **/
				isItemOnPaneAndStoveOn = true;
				transform.GetChild (0).transform.GetChild (1).gameObject.SetActive (true);
		
				if (isSoundPlayed == false) {
					isSoundPlayed = true;
					if (isSoundOn) {
						itemOnStoveSoundSounrce.Play ();
					}
				}
				StartTimerOfStove (timeOfStove);
		
			} else {
		
				// With the stove off or the item already cooked, the countdown stops and the timer
				// label is hidden. The particle child is turned off only for a cooked or burnt
				// item.
				StopCoroutine (coroutinesOfStove [0]);
		
				/***
				 * trun off particle system 
				 * **/
				if (cloneObjectOfItem.GetComponent<TableItems> ().isBurn || cloneObjectOfItem.GetComponent<TableItems> ().isCook) {
					transform.GetChild (0).transform.GetChild (1).gameObject.SetActive (false);
				}
				transform.GetChild (0).transform.GetChild (2).gameObject.SetActive (false);
			}
		}
	}

	/***
	 * 
	 * this method use for start timer of stove
	 * 
	 * **/
	public void StartTimerOfStove (int timeOfStove)
	{
		ShowTimerOfStove (timeOfStove);
	}

	/***
	 * 
	 * show Timer of Stove
	 * 
	 * **/
	private void ShowTimerOfStove (int timeOfStove)
	{
		coroutinesOfStove [0] = StartCoroutine (RunTimerOfStove (timeOfStove));
	}

	/***
	 * 
	 * run timer of stove 
	 * 
	 * **/
	private IEnumerator RunTimerOfStove (int time)
	{
		// Exits at once for a burnt item or a cold stove, with no label update.
		if (cloneObjectOfItem.GetComponent<TableItems> ().isBurn == false) {
			if (transform.parent.transform.GetChild (1).GetComponent<StoveControls> ().isStoveOn) {

				// The original length is kept so that WaitForCook can match it against the high
				// and low constants.
				int timeOfStove = time;
				while (true) {
		
					// Worked example: with time 3 the label shows 3, 2 and 1 a second apart, then
					// 0, and the step at 0 fires without a further wait.
					transform.GetChild (0).transform.GetChild (2).transform.GetChild (0).GetComponent<Text> ().text = time.ToString ();
					if (isFlipAnimationPlayed) {
						// Runs only in the post-flip countdown, once per tick including the tick
						// at 0.
						changeOpacityOfImage ();
					}
					
					if (time == 0) {
						/***
						 * check for filpping
						 * 
						 * **/
						if (isFlipAnimationPlayed == false) {
							/***
							 * spce label become active
							 * **/
							stoveManager.canSauceLabelActive (this.gameObject);
							// The first countdown ends in the flip and the second ends in
							// WaitForCook.
							playFlipAnimation ();
						} else {
							WaitForCook (timeOfStove);
							opacityRatioTochangeImage = 0f;
							if (isSoundOn) {
								itemOnStoveSoundSounrce.Stop ();
							}
						}
						
						break; 
					}
					timeOfStoveRemain = time;
					time--;
					yield return new WaitForSeconds(1f);
				}
				// The timer label is hidden only after a normal end; stopping the coroutine leaves
				// it as it was.
				transform.GetChild (0).transform.GetChild (2).gameObject.SetActive (false);
			}
		}
	}

	/***
	 * 
	 * play flip animation after stove's time end
	 * 
	 * **/

	public void playFlipAnimation ()
	{

		// The frame count decides when the flip ends.
		int animationImageNumber = cloneObjectOfItem.GetComponent<TableItems> ().animationImages.Length;
		
		if (animImageCounter < animationImageNumber) {

			// Each call shows the current frame, advances the counter and schedules the next call
			// 0.1 s later through waitForChangeImage.
			switch (animImageCounter) {

			case 0:
				
				cloneObjectOfItem.GetComponent<Image> ().sprite = cloneObjectOfItem.GetComponent<TableItems> ().animationImages [animImageCounter];
				cloneObjectOfItem.GetComponent<Image> ().SetNativeSize ();
				animImageCounter++;
				StartCoroutine (waitForChangeImage (0.1f));
				break;

			case 1:
				
				cloneObjectOfItem.GetComponent<Image> ().sprite = cloneObjectOfItem.GetComponent<TableItems> ().animationImages [animImageCounter];
				cloneObjectOfItem.GetComponent<Image> ().SetNativeSize ();
				animImageCounter++;
				StartCoroutine (waitForChangeImage (0.1f));
				break;

			case 2:
				
				cloneObjectOfItem.GetComponent<Image> ().sprite = cloneObjectOfItem.GetComponent<TableItems> ().animationImages [animImageCounter];
				cloneObjectOfItem.GetComponent<Image> ().SetNativeSize ();
				animImageCounter++;
				StartCoroutine (waitForChangeImage (0.1f));
				break;

			case 3:
				
				cloneObjectOfItem.GetComponent<Image> ().sprite = cloneObjectOfItem.GetComponent<TableItems> ().animationImages [animImageCounter];
				cloneObjectOfItem.GetComponent<Image> ().SetNativeSize ();
				animImageCounter++;
				StartCoroutine (waitForChangeImage (0.1f));
				break;

			case 4:
				
				cloneObjectOfItem.GetComponent<Image> ().sprite = cloneObjectOfItem.GetComponent<TableItems> ().animationImages [animImageCounter];
				cloneObjectOfItem.GetComponent<Image> ().SetNativeSize ();
				animImageCounter++;
				StartCoroutine (waitForChangeImage (0.1f));
				break;

			}
		}
		
		// Worked example: with 3 frames, calls at 0, 0.1 and 0.2 s show frames 0 to 2, and the
		// third call finishes the flip. With 0 frames it finishes on the first call.
		if (animImageCounter == animationImageNumber) {
			isFlipAnimationPlayed = true;
			// The sentinel makes the call that is already scheduled do nothing.
			animImageCounter = 100;
			startTimerOfStoveAfterFlip ();
		}
	}

	/***
	 * 
	 * wait, then show next flip image
	 * 
	 * **/

	private IEnumerator waitForChangeImage (float time)
	{
		yield return new WaitForSeconds (time);
		playFlipAnimation ();
		
	}

	/***
	 * 
	 * start timer of stove after flip
	 * 
	 * **/
	public void startTimerOfStoveAfterFlip ()
	{
		
		// The second countdown runs only when cookingTime equals the high or low constant; any
		// other value never reaches WaitForCook.
		if (transform.parent.transform.GetChild (1).GetComponent<StoveControls> ().cookingTime == ConstantScript.k_Cooking_Time_High) {
			coroutinesOfStove [0] = StartCoroutine (RunTimerOfStove (ConstantScript.k_Cooking_Time_High));
			
		} else if (transform.parent.transform.GetChild (1).GetComponent<StoveControls> ().cookingTime == ConstantScript.k_Cooking_Time_Low) {
			coroutinesOfStove [0] = StartCoroutine (RunTimerOfStove (ConstantScript.k_Cooking_Time_Low));
		}
		// The overlay on the item's child 0 gets the cooked sprite at alpha 0, and
		// changeOpacityOfImage fades it in tick by tick.
		cloneObjectOfItem.transform.GetChild (0).GetComponent<Image> ().enabled = true;
		cloneObjectOfItem.transform.GetChild (0).GetComponent<Image> ().sprite = cloneObjectOfItem.GetComponent<TableItems> ().cookedSprite;
		cloneObjectOfItem.transform.GetChild (0).GetComponent<Image> ().SetNativeSize ();
		Color opacity = cloneObjectOfItem.transform.GetChild (0).GetComponent<Image> ().color;
		opacity.a = 0f;
		cloneObjectOfItem.transform.GetChild (0).GetComponent<Image> ().color = opacity;
		/***
		 * play sound
		 * **/
		
		if (isSoundOn) {
			// Plays regardless of isSoundPlayed, because RunTimerOfStove stopped the loop before
			// the flip.
			itemOnStoveSoundSounrce.Play ();
		}
	}

	/***
	 * 
	 * this method use for wait for cook
	 * 
	 * **/

	public void WaitForCook (int timeOfStove)
	{
		
		if (PlayerPrefs.GetInt (ConstantScript.k_pane_Item_Move_To_Plate, 0) == 0) {
			/***
			 * for tutorial, move item from pane to plate
			 * 
			 * **/
			stoveManager.startTototialForMoveItemFromPaneToPlate ();
		}
		
		// Cooking completes only while the stove is still on; otherwise the item stays uncooked
		// with its overlay partly faded.
		if (transform.parent.transform.GetChild (1).GetComponent<StoveControls> ().isStoveOn) {
			
			/***
			 * generate smoke
			 * **/
			generateSomke ();
			/***
		 * turn off particle system 
		 * **/
			transform.GetChild (0).transform.GetChild (1).gameObject.SetActive (false);
			transform.GetChild (2).gameObject.SetActive (false);
			// These are the three codes that showSauceOrder writes. A code still set while
			// canDropSauce is true means no matching pour happened, so the order is charged;
			// otherwise the manager only gets its sauce flag.
			if (canDropSauce &&
			    (transform.GetChild (2).GetComponent<SaucePropertiesForStove> ().name == "0-4" ||
			    transform.GetChild (2).GetComponent<SaucePropertiesForStove> ().name == "1-4" ||
			    transform.GetChild (2).GetComponent<SaucePropertiesForStove> ().name == "2-4")) {
				/***
				 * for tutorial, turn off sauce tutorial
				 * 
				 * **/
				stoveManager.offSauceTotorial ();
				/***
				 * sauce deduction
				 * **/
				stoveManager.deductCoins (this.gameObject);
				// The charged order code is cleared, as a pour clears it, so the pan's next item isn't charged again.
				transform.GetChild (2).GetComponent<SaucePropertiesForStove> ().name = string.Empty;
				canDropSauce = false;
				// 5 is the value that showSauceOrder treats as no order.
				appearedSauce = 5;
				
			} else {
				stoveManager.doTrueflagOfSauce ();
				appearedSauce = 5;
			}

			// The drop image exists only if a pour happened.
			if (cloneObjectOfDrop != null) {
				
				cloneObjectOfDrop.GetComponent<Image> ().enabled = false;
				
			}
			

			Animation anim = cloneObjectOfItem.GetComponent<Animation> ();
			// The item's Animation must contain a clip named after the stove parent.
			string animClip = anim [transform.parent.name].name;
			anim.Play (animClip);
			/***
		 * play sound
		 * **/
			if (isSoundOn) {
				itemCookedSoundSorce.PlayOneShot (itemCookedSound, 1f);
			}

			/***
			 * change normal item into cookted item
			 *  and  disappeare pan and text
			 * 
			 * **/
			cloneObjectOfItem.GetComponent<Image> ().sprite = cloneObjectOfItem.GetComponent<TableItems> ().cookedSprite;
			// The overlay is hidden now that the base sprite itself is the cooked one.
			cloneObjectOfItem.transform.GetChild (0).GetComponent<Image> ().enabled = false;
			cloneObjectOfItem.GetComponent<Image> ().SetNativeSize ();
			textAnimCloneObject.GetComponent<Text> ().text = "Cooked";
			
			// A light tint marks a cooked item; WaitForBurn later tints the newer smoke clone
			// dark.
			cloneObjectOfSmoke.GetComponent<ParticleSystem> ().startColor = new Color32 (255, 231, 231, 255);
			cloneObjectOfItem.GetComponent<TableItems> ().isCook = true;
			
			cookflag = true;
			
			/***
			 * play anim
			 * **/
			Animation animText = textAnimCloneObject.GetComponent<Animation> ();
			string textAnimClip = animText [textAnimCloneObject.name].name;
			textAnimCloneObject.GetComponent<Animation> ().Play (textAnimClip);
			
			/***
			 *find out uncooked item 
			 *  one item is cooked,sauce is showing
			 * 
			 * **/
			stoveManager.ItemHasBeenCooked (this.gameObject);

			// The pick-up window is 10 s for high heat (slot 1) and 15 s for low heat (slot 2).
			// Any other length starts no window, so the item never burns.
			if (timeOfStove == ConstantScript.k_Cooking_Time_High) {
				waitingForPickItemHigh = true;
				coroutinesOfStove [1] = StartCoroutine (WaitForPick (10f));
			} else if (timeOfStove == ConstantScript.k_Cooking_Time_Low) {
				waitingForPickItemLow = true;
				coroutinesOfStove [2] = StartCoroutine (WaitForPick (15f));
			}
		}
	}

	/***
	 * 
	 * this method use for wait for pick
	 * 
	 * **/
	private IEnumerator WaitForPick (float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		// Both flags clear whichever window ran.
		waitingForPickItemLow = false;
		waitingForPickItemHigh = false;
		// The item burns only if it still exists and cookflag is still set. Unity's == treats a
		// destroyed object as null, so a trashed item is skipped.
		if ((cloneObjectOfItem != null) && (cookflag)) {
			
			coroutinesOfStove [5] = StartCoroutine (WaitForBurn (0.1f));
			
		}
	}

	/***
	 * 
	 * this method use to wait for burn
	 * 
	 * **/
	private IEnumerator WaitForBurn (float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		/***
			* for tutorial, move item from pane to trash
			* 
			* **/
		if (PlayerPrefs.GetInt (ConstantScript.k_move_To_Trash, 0) == 0) {
			// The pan's tag must be an integer string, or int.Parse throws a FormatException.
			stoveManager.startTototialForMoveItemFromPaneToTrash (int.Parse (this.transform.tag));
		}
		
		if (isSoundOn) {
			itemCookedSoundSorce.PlayOneShot (itemBurntSound, 1f);
		}
		
		generateSomke ();
		transform.GetChild (0).transform.GetChild (1).gameObject.SetActive (false);
		cloneObjectOfSmoke.GetComponent<ParticleSystem> ().startColor = new Color32 (73, 32, 32, 255);
		
		textAnimCloneObject.GetComponent<Text> ().text = "Burned";
		cloneObjectOfItem.GetComponent<Image> ().sprite = cloneObjectOfItem.GetComponent<TableItems> ().burnedSprite;
		cloneObjectOfItem.GetComponent<Image> ().SetNativeSize ();
		cloneObjectOfItem.GetComponent<TableItems> ().isBurn = true;
		// Once isBurn is true, ResetTimerOfStove and RunTimerOfStove do nothing for this item.
		cloneObjectOfItem.GetComponent<TableItems> ().isCook = false;
		Animation anim = textAnimCloneObject.GetComponent<Animation> ();
		string textAnimClip = anim [textAnimCloneObject.name].name;
		textAnimCloneObject.GetComponent<Animation> ().Play (textAnimClip);
	}
	/***
	 * 
	 * This method use for generating smoke on the item in pan
	 * 
	 * **/

	public void generateSomke ()
	{
		
		// The particle child is cloned and parented to the item, so the smoke moves and is
		// destroyed with it. Each call makes another clone, and cloneObjectOfSmoke points to the
		// newest one.
		cloneObjectOfSmoke = Instantiate (transform.GetChild (0).transform.GetChild (1).gameObject, transform.GetChild (0).transform.GetChild (1).gameObject.transform.position, Quaternion.identity);
		cloneObjectOfSmoke.transform.localScale = new Vector3 (10f, 1f, 1f);
		transform.GetChild (0).transform.GetChild (1).gameObject.SetActive (false);
		cloneObjectOfSmoke.transform.SetParent (cloneObjectOfItem.transform);
	}

	public bool isStoveFilled ()
	{
		// isFilled is set in GetFoodFromStoveManager and never cleared in this class.
		return isFilled;
	}

	/***
	 * 
	 * this method use for off cooking flag
	 * 
	 * **/
	public void doOffCookingFlagStove ()
	{
		cookflag = false;
	}
	/***
	 * 
	 * this method use for stop sound after stove has off
	 * 
	 * **/

	public void stoveIsOff ()
	{
		if (isSoundOn) {
			// isSoundPlayed stays set, so a later heat-up through ResetTimerOfStove does not
			// restart the loop.
			itemOnStoveSoundSounrce.Stop ();
		}
	}
	/***
	 * 
	 * this method use for change opacity of image
	 * 
	 * **/
	public void changeOpacityOfImage ()
	{
		// Worked example: with cookingTime 5 each tick adds 51, so alpha goes 0.2, 0.4 and so on,
		// reaching 1.0 on the fifth tick.
		float subOpacityByTime = (255f / transform.parent.transform.GetChild (1).GetComponent<StoveControls> ().cookingTime);
		opacityRatioTochangeImage = opacityRatioTochangeImage + subOpacityByTime;

		Color opacity = cloneObjectOfItem.transform.GetChild (0).GetComponent<Image> ().color;
		float subOpacityByRatio = (opacityRatioTochangeImage / 255f);
		opacity.a = subOpacityByRatio;
		cloneObjectOfItem.transform.GetChild (0).GetComponent<Image> ().color = opacity;
	}
	/***
	 * 
	 * this method use for show order when sauce show
	 * 
	 * **/
	public void showSauceOrder (int sauceNumber)
	{
		// 5 means no order and only sets the manager's sauce flag; values other than 0, 1, 2 and 5
		// do nothing.
		if (sauceNumber != 5) {
			if (sauceNumber == 0) {
				transform.GetChild (2).gameObject.SetActive (true);
				// The code must equal the sauce item's TableItems name for sauceDroped to accept
				// it. The drop template (child 3) and the order icon both take the image with the
				// same index.
				transform.GetChild (2).GetComponent<SaucePropertiesForStove> ().name = "0-4";
				transform.GetChild (3).GetComponent<Image> ().sprite = transform.GetChild (3).GetComponent<SaucePropertiesForStove> ().sauceImages [0];
				transform.GetChild (2).transform.GetChild (0).GetComponent<Image> ().sprite = transform.GetChild (2).GetComponent<SaucePropertiesForStove> ().sauceImages [0];
				if (PlayerPrefs.GetInt (ConstantScript.k_tap_On_Sauce_For_Pour, 0) == 0) {
					// The pan's tag is parsed as an int, so it must be numeric.
					stoveManager.startTotorialForSauce (int.Parse (this.transform.tag), 0);
				}
				
			} else if (sauceNumber == 1) {
				transform.GetChild (2).gameObject.SetActive (true);
				transform.GetChild (2).GetComponent<SaucePropertiesForStove> ().name = "1-4";
				transform.GetChild (3).GetComponent<Image> ().sprite = transform.GetChild (3).GetComponent<SaucePropertiesForStove> ().sauceImages [1];
				transform.GetChild (2).transform.GetChild (0).GetComponent<Image> ().sprite = transform.GetChild (2).GetComponent<SaucePropertiesForStove> ().sauceImages [1];
				if (PlayerPrefs.GetInt (ConstantScript.k_tap_On_Sauce_For_Pour, 0) == 0) {
					stoveManager.startTotorialForSauce (int.Parse (this.transform.tag), 1);
				}
				
			} else if (sauceNumber == 2) {
				transform.GetChild (2).gameObject.SetActive (true);
				transform.GetChild (2).GetComponent<SaucePropertiesForStove> ().name = "2-4";
				transform.GetChild (3).GetComponent<Image> ().sprite = transform.GetChild (3).GetComponent<SaucePropertiesForStove> ().sauceImages [2];
				transform.GetChild (2).transform.GetChild (0).GetComponent<Image> ().sprite = transform.GetChild (2).GetComponent<SaucePropertiesForStove> ().sauceImages [2];
				if (PlayerPrefs.GetInt (ConstantScript.k_tap_On_Sauce_For_Pour, 0) == 0) {
					stoveManager.startTotorialForSauce (int.Parse (this.transform.tag), 2);
				}
				
			}
		} else {
			stoveManager.doTrueflagOfSauce ();
		}
	}

	/***
	 * 
	 * this method use for droping sauce into pane
	 * 
	 * **/
	public void sauceDroped (GameObject sauceOfStove)
	{
		
		sauceItem = sauceOfStove;

		// Only one matching sauce is accepted per canDropSauce; a wrong or repeated sauce goes
		// back through the manager.
		if ((canDropSauce) && (transform.GetChild (2).GetComponent<SaucePropertiesForStove> ().name == sauceItem.GetComponent<TableItems> ().name)) {
			/***
			 * animation for both sauce and lemon
			 * **/
			if (transform.GetChild (2).GetComponent<SaucePropertiesForStove> ().name == "0-4") {
				if (isSoundOn) {
					itemCookedSoundSorce.PlayOneShot (lemonSquizeSound, 1f);
				}
				sauceItem.transform.position = transform.GetChild (5).transform.position;
				animationOfLemon ();
				
			} else {
				
				Animation anim = sauceItem.GetComponent<Animation> ();
		
				string animClip = anim [transform.parent.name + " sauce"].name;
				anim.Play (animClip);
				if (isSoundOn) {
					itemCookedSoundSorce.PlayOneShot (sauceSound, 1f);
				}
				StartCoroutine (placeItemOnOriginalPlace (1));
			}
			if (PlayerPrefs.GetInt (ConstantScript.k_tap_On_Sauce_For_Pour, 0) == 0) {
				stoveManager.offSauceTotorial ();
			}
			
			// Child 4 shows the drop frames that animationOfDrops swaps.
			transform.GetChild (4).gameObject.SetActive (true);
			animationOfDrops ();
			cloneObjectOfDrop.transform.localScale = new Vector3 (1f, 1f, 1f);
			cloneObjectOfDrop.GetComponent<Image> ().SetNativeSize ();
			transform.GetChild (2).gameObject.SetActive (false);
			stoveTrigger.isTrigger = false;
			// The fade lasts as many seconds as the countdown had left at the pour.
			coroutinesOfStove [4] = StartCoroutine (fadOutSauceImage (timeOfStoveRemain));
			if (isSoundOn) {
				itemCookedSoundSorce.PlayOneShot (panFrySound, 1f);
			}
			canDropSauce = false;
		} else {
			stoveManager.placeItemOnOriginalPlace (sauceItem);
		}
	}
	
	/***
	 * 
	 * fad out image after sauce drop
	 * 
	 * **/
	private IEnumerator fadOutSauceImage (int remainedTime)
	{
		float decreaseRatio = 255f;
		float time = remainedTime;
		// Worked example: with remainedTime 4 the step is 63.75, so alpha goes 1, 0.75, 0.5 and
		// 0.25 at one-second intervals, then the loop ends without reaching 0.
		float decreaseStep = (decreaseRatio / time);
		// The color is read once, so only its alpha changes between ticks.
		Color imageColor = cloneObjectOfDrop.GetComponent<Image> ().color;
		while (true) {
			float fadOutRatio = (decreaseRatio / 255f);
			imageColor.a = fadOutRatio;
			// The write is skipped if the drop was destroyed along with its item.
			if (cloneObjectOfDrop != null) {
				
				cloneObjectOfDrop.GetComponent<Image> ().color = imageColor;
			}
			time--;
			decreaseRatio = decreaseRatio - decreaseStep;
			yield return new WaitForSeconds (1f);
			
			if (time == 0) {
				
				break;
			}
		}
	}

	/***
	 * generate drop when tap on sauce
	 * 
	 * **/
	public void generateDrop ()
	{
		// The template is enabled only so that the clone comes out active, then it is hidden
		// again.
		transform.GetChild (3).gameObject.SetActive (true);
		
		cloneObjectOfDrop = Instantiate (transform.GetChild (3).gameObject, transform.GetChild (3).transform.position, Quaternion.identity);
		
		cloneObjectOfDrop.transform.localScale = new Vector3 (1f, 1f, 1f);
		cloneObjectOfDrop.GetComponent<Image> ().SetNativeSize ();
		transform.GetChild (3).gameObject.SetActive (false);
		// Parenting to the item makes the drop follow and vanish with it.
		cloneObjectOfDrop.transform.SetParent (cloneObjectOfItem.transform);
	}

	/***
	 * 
	 * animate lemon
	 * 
	 * **/
	public void animationOfLemon ()
	{
		// Shows frame 2, then frame 3 after 0.5 s, and destroys the lemon 0.3 s later instead of
		// returning it.
		sauceItem.GetComponent<Image> ().sprite = sauceItem.GetComponent<TableItems> ().animationImages [2];
		LeanTween.scale (dumy, new Vector3 (1f, 1f, 1f), 0.5f).setOnComplete (animation2OfLemon);
	}

	/***
	 * 
	 * animate lemon
	 * 
	 * **/
	public void animation2OfLemon ()
	{
		sauceItem.GetComponent<Image> ().sprite = sauceItem.GetComponent<TableItems> ().animationImages [3];
		LeanTween.scale (dumy, new Vector3 (1f, 1f, 1f), 0.3f).setOnComplete (destroyLemon);
	}

	/***
	 * 
	 * destroy lemon
	 * 
	 * **/
	public void destroyLemon ()
	{
		// Called last in the lemon sequence.
		Destroy (sauceItem);
	}
	/***
	 * 
	 * animate drops
	 * 
	 * **/

	public void animationOfDrops ()
	{
		// "1-4" shows frames 0 then 1 of child 4's images, and every other code shows frames 2
		// then 3, each for 0.5 s.
		if (transform.GetChild (2).GetComponent<SaucePropertiesForStove> ().name == "1-4") {
			transform.GetChild (4).GetComponent<Image> ().sprite = transform.GetChild (4).GetComponent<SaucePropertiesForStove> ().sauceImages [0];
			LeanTween.scale (dumy, new Vector3 (1f, 1f, 1f), 0.5f).setOnComplete (animation2OfDrops);
			
		} else {
			transform.GetChild (4).GetComponent<Image> ().sprite = transform.GetChild (4).GetComponent<SaucePropertiesForStove> ().sauceImages [2];
			LeanTween.scale (dumy, new Vector3 (1f, 1f, 1f), 0.5f).setOnComplete (animation2OfDrops);
		}
		generateDrop ();
	}
	/***
	 * 
	 * animate drops
	 * 
	 * **/
	public void animation2OfDrops ()
	{
		if (transform.GetChild (2).GetComponent<SaucePropertiesForStove> ().name == "1-4") {
			transform.GetChild (4).GetComponent<Image> ().sprite = transform.GetChild (4).GetComponent<SaucePropertiesForStove> ().sauceImages [1];
			LeanTween.scale (dumy, new Vector3 (1f, 1f, 1f), 0.5f).setOnComplete (turnOffDrops);
		} else {
			transform.GetChild (4).GetComponent<Image> ().sprite = transform.GetChild (4).GetComponent<SaucePropertiesForStove> ().sauceImages [3];
			LeanTween.scale (dumy, new Vector3 (1f, 1f, 1f), 0.5f).setOnComplete (turnOffDrops);
		}
	}
	/***
	 * 
	 * turn off drop
	 * 
	 * **/

	public void turnOffDrops ()
	{
		// Clearing the order code here, once the pour finishes, is what keeps WaitForCook from
		// charging a sauce that was poured.
		transform.GetChild (2).GetComponent<SaucePropertiesForStove> ().name = string.Empty;
		transform.GetChild (4).gameObject.SetActive (false); 
	}

	/***
	 * 
	 * @param {time}
	 * 
	 * start wait for place original place
	 * 
	 * **/
	private IEnumerator placeItemOnOriginalPlace (int time)
	{
		// The wait lets the pour clip play before the sauce item returns to its place.
		yield return new WaitForSeconds (time);
		stoveManager.placeItemOnOriginalPlace (sauceItem);
	}
}
