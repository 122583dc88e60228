/*
 * Cycles a stove knob through off, low and high on each pointer tap, and drives the flame visuals,
 * the arrow indicators and the cooking time through a StoveManager. A tap raises stoveState and
 * blocks further taps. The step from 0 to 1 is handled at once in OnPointerDown, which starts a
 * loop of 0.1-second tweens that alternate between two flame images. Each turn of that loop checks
 * stoveState, so the later taps to high (2) and back to off (3, then reset to 0) take effect on
 * the next turn, which also unblocks taps.
 */
using Hashtable = System.Collections.Hashtable;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class StoveControls : MonoBehaviour, IPointerDownHandler {

	public int cookingTime = ConstantScript.k_Cooking_Time_Off;
	public int stoveState;
	public bool isStoveOn = false;
	/// <summary>
	/// One flag per flame sprite index 0 to 3; each sprite is assigned through changeFlameImage
	/// only once per on-cycle, after which only opacity calls repeat.
	/// </summary>
	public bool[] isImageSet;
	public Sprite[] flameImages;
	public StoveManager stoveManager;
	public bool isFilledStove;
	/// <summary>
	/// Cleared by each accepted tap and set again only once the new state has been applied, so taps
	/// in between do not advance stoveState.
	/// </summary>
	public bool allowToChnageStateOfStove = true;
	/// <summary>
	/// Scaled by LeanTween only so that the completion callback runs the next animation step 0.1
	/// seconds later.
	/// </summary>
	public GameObject dumy;
	
	public bool isSoundOn = true;
	public AudioClip stoveStateChangeSound;
	public AudioSource stoveStateChangeSoundSource;

	void Start () {

		isImageSet = new bool[4];
		// A missing sound setting defaults to 1, so sound is on.
		int isSoundOnInt = PlayerPrefs.GetInt (ConstantScript.k_Sound_Setting, 1);
		if(isSoundOnInt == 1)
		{
			isSoundOn = true;
		}
		else{
			
			isSoundOn = false;
		}

		// Shows the first arrow child, matching the off state.
		transform.GetChild (0).transform.gameObject.SetActive (true);
		cookingTime = ConstantScript.k_Cooking_Time_Off;
		stoveManager.disableFlameImage (gameObject);
		isStoveOn = false;
	}

	// Update is called once per frame
	void Update () {
	
	}


	public void OnPointerDown (PointerEventData eventData)
	{
		if(allowToChnageStateOfStove)
		{
			stoveState++;

			//Play the sound for Stove Button click
			if(isSoundOn)
			{
				stoveStateChangeSoundSource.PlayOneShot (stoveStateChangeSound,1);
			}
			
			allowToChnageStateOfStove = false;
			stoveManager.tappedOnSoveButtons ();
		}
		
		// Only the off-to-low step is applied here; steps 2 and 3 are picked up by the running
		// tween loop.
		if (stoveState == 1) {

			// Re-arms all four sprite flags so each flame image is assigned once in this new
			// on-cycle.
			for(int i=0;i<4;i++)
			{
				isImageSet[i] = true;
			}

			isStoveOn = true;

			onArrow2();
			ChangeStateToLow();
			
			cookingTime = ConstantScript.k_Cooking_Time_Low;
			stoveManager.enableFireImage (gameObject);
			
			isFilledStove = stoveManager.checkStoveIsFilled (gameObject);
			
			if(isFilledStove)
			{
				stoveManager.ResetTimerOfStoveSM (gameObject, cookingTime);
			}

			// Taps are unblocked here for the low step, because no loop check is pending yet.
			allowToChnageStateOfStove = true;
			
		}


	}

	void ChangeStateToLow(){

		stoveManager.changeOpacityOfFire1 (gameObject, flameImages [0]);

		if (isImageSet [0]) {
			stoveManager.changeFlameImage (gameObject, flameImages [0]);
			isImageSet [0] = false;
		}
		// Continues to ChangeLowImage, which loops back here until stoveState reaches 2, giving
		// the low flame its flicker.
		LeanTween.scale (dumy, new Vector3 (1f, 1f, 1f), 0.1f).setOnComplete (ChangeLowImage);
	}

	void ChangeLowImage(){
		if (isImageSet [1]) {
			stoveManager.changeFlameImage (gameObject, flameImages [1]);
			isImageSet [1] = false;
		}
		stoveManager.changeOpacityOfFire (gameObject, flameImages [1]);

		// For example, a tap in state 1 sets stoveState to 2; at the latest two 0.1-second steps
		// later, this check switches to the high loop and unblocks taps.
		if(stoveState == 2){
			Fire.opacityChangeRatio  = 0;
			Fire.opacityChangeRatio1  = 255;

			onArrow3();
			cookingTime = ConstantScript.k_Cooking_Time_High;
			isFilledStove = stoveManager.checkStoveIsFilled (gameObject);
			if (isFilledStove) {
				stoveManager.ResetTimerOfStoveSM (gameObject,cookingTime);
			}
			
			isStoveOn = true;
			ChangeStateToHigh();

			
			allowToChnageStateOfStove = true;
		}
		else {
			// Still low, so keep alternating.
			LeanTween.scale (dumy, new Vector3 (1f, 1f, 1f), 0.1f).setOnComplete (ChangeStateToLow);
		}

	}

	void ChangeStateToHigh(){
		
		if (isImageSet [2]) {
			stoveManager.changeFlameImage (gameObject, flameImages [2]);
			isImageSet [2] = false;
		}
		stoveManager.changeOpacityOfFire1 (gameObject, flameImages [2]);
		LeanTween.scale (dumy, new Vector3 (1f, 1f, 1f), 0.1f).setOnComplete (ChangeHighImage);
	}

	void ChangeHighImage()
	{
		if (isImageSet [3]) {
			stoveManager.changeFlameImage (gameObject, flameImages [3]);
			isImageSet [3] = false;
		}

		stoveManager.changeOpacityOfFire (gameObject,flameImages[3]);
		

		// The tap after high makes stoveState 3, which means off; it is stored back as 0 so the
		// next tap is the low step again.
		if(stoveState == 3){

			Fire.opacityChangeRatio  = 0;
			Fire.opacityChangeRatio1  = 255;

			onArrow1();
			cookingTime = ConstantScript.k_Cooking_Time_Off;
			isStoveOn = false;
			
			isFilledStove = stoveManager.checkStoveIsFilled (gameObject);
			if (isFilledStove) {
				stoveManager.ResetTimerOfStoveSM (gameObject,cookingTime);
			}
			
			stoveState = 0;
			// ChangeStateToOff schedules no tween, so the animation loop ends here.
			ChangeStateToOff();
			allowToChnageStateOfStove = true;
		}
		else {
			LeanTween.scale (dumy, new Vector3 (1f, 1f, 1f), 0.1f).setOnComplete (ChangeStateToHigh);
		}
	}

	void ChangeStateToOff(){
		stoveManager.doOffCookingFlag (gameObject);
		stoveManager.changeFlameImage (gameObject, flameImages [0]);
		stoveManager.disableFlameImage (gameObject);
		
		stoveManager.stoveIsOff (gameObject);
	}


	/// <summary>
	/// Each arrow method shows exactly one of the first three children: child 0 for off, 1 for low,
	/// 2 for high.
	/// </summary>
	public void onArrow1()
	{
		transform.GetChild(0).transform.gameObject.SetActive(true);
		transform.GetChild(1).transform.gameObject.SetActive(false);
		transform.GetChild(2).transform.gameObject.SetActive(false);
	}


	public void onArrow2()
	{
		transform.GetChild(0).transform.gameObject.SetActive(false);
		transform.GetChild(1).transform.gameObject.SetActive(true);
		transform.GetChild(2).transform.gameObject.SetActive(false);
	}


	public void onArrow3()
	{
		
		transform.GetChild(0).transform.gameObject.SetActive(false);
		transform.GetChild(1).transform.gameObject.SetActive(false);
		transform.GetChild(2).transform.gameObject.SetActive(true);
	}





}
