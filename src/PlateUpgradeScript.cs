/*
 * Shows and sells a two-step plate upgrade paid for with the coin total stored in PlayerPrefs.
 * upgradePlateFunction sets the plate sprite and lights one yellow dot per owned step from the
 * saved flags. The button handler buys the next step at priceOfPlate and deducts it from the saved
 * coin total.
 */
using UnityEngine;
using UnityEngine.UI;
public class PlateUpgradeScript : MonoBehaviour {


	public Sprite plateOld;
	public Sprite plateNew1;
	public Sprite plateNew2;
	public Sprite yelloDot;
	public int priceOfPlate;

	public AudioClip buttonClick;
	public AudioSource sourceToPlayMusic;
	public bool isSoundOn;
	// Use this for initialization
	void Start () {
		
	int sound = PlayerPrefs.GetInt (ConstantScript.k_Sound_Setting,1);
		if (sound==1)
		{

			isSoundOn = true;
		}
		else
		{
			isSoundOn = false;
		}
		upgradePlateFunction ();
		
	}

	public void upgradePlateFunction()
	{
		print ("Upgrade function called in Plate");
		int upgradePlate = PlayerPrefs.GetInt (ConstantScript.k_Upgrade1Plate,0);
		int upgradePlate2 = PlayerPrefs.GetInt (ConstantScript.k_Upgrade2Plate, 0);
		// Step 2 is checked first because both flags are set once it is owned; it lights the dots
		// under children 1 and 2.
		if(upgradePlate2==1){
			GetComponent<Image> ().sprite = plateNew2;
			this.transform.GetChild (1).GetChild (0).GetComponent<Image> ().sprite = yelloDot;
			this.transform.GetChild (2).GetChild (0).GetComponent<Image> ().sprite = yelloDot;

		}
		else		
		if (upgradePlate==1) {
			GetComponent<Image> ().sprite = plateNew1;

			this.transform.GetChild (1).GetChild (0).GetComponent<Image> ().sprite = yelloDot;

		}
		else
		{
			GetComponent<Image> ().sprite = plateOld;
		}
	}

	//buttonss here

	public void pressedOnPlateUpgradButton()
	{
		if (isSoundOn) {
			
			sourceToPlayMusic.PlayOneShot (buttonClick, 1.0f);
		}
		int totalCoin = PlayerPrefs.GetInt (ConstantScript.k_Total_Coins,0);
		int isUpgrades = PlayerPrefs.GetInt (ConstantScript.k_Upgrade1Plate,0);
	
		// Both steps cost priceOfPlate. With 500 coins and a price of 300, a first press buys step
		// 1 and leaves 200, and a second press then fails because 200 is below 300.
		if(isUpgrades==1)
		{
			if (totalCoin >= priceOfPlate) {
				upGradeSecondPlate (totalCoin);

			} else {
				print ("You dont have enough coins for plate 2");
			}
		}
		
		else
		if (totalCoin >= priceOfPlate) {
			PlayerPrefs.SetInt (ConstantScript.k_Upgrade1Plate, 1);
			print ("plate 1 upgrade");


			//sprite for plate

			GetComponent<Image> ().sprite = plateNew1;
			//sprite for dot grey to yellow
			this.transform.GetChild (1).GetChild (0).GetComponent<Image> ().sprite = yelloDot;

		

			int remainingCoins = totalCoin - priceOfPlate;
			PlayerPrefs.SetInt (ConstantScript.k_Total_Coins, remainingCoins);

		} else {
			print ("You dont have enough coins for plate 1");
		}
	}

	public void upGradeSecondPlate(int totalCoins)
	{
		int isUpgrades2 = PlayerPrefs.GetInt (ConstantScript.k_Upgrade2Plate,0);
		// If step 2 is already owned, the method returns without charging.
		if (isUpgrades2 == 1) {
			print ("Already upgraded");
		} else {
			PlayerPrefs.SetInt (ConstantScript.k_Upgrade2Plate, 1);
			print ("plate 2 upgrade");
			//sprite for plate
			GetComponent<Image> ().sprite = plateNew2;
			//sprite for dot grey to yellow
			this.transform.GetChild (1).GetChild (0).GetComponent<Image> ().sprite = yelloDot;
			this.transform.GetChild (2).GetChild (0).GetComponent<Image> ().sprite = yelloDot;


			// totalCoins was read by the caller just before this call, so the deduction uses that
			// value.
			int remainingCoins = totalCoins - priceOfPlate;
			PlayerPrefs.SetInt (ConstantScript.k_Total_Coins, remainingCoins);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
