/*
 * Runs the shop dialogue, three in-app purchases and a rewarded video. Purchase buttons play a
 * click sound and request an item by SKU; PurchaseSuccessful, called back through
 * IGSSInAppPurchases, saves the matching flag, marks the button as bought and logs a screen. Start
 * restores bought buttons from the saved flags, and the rewarded-video event adds coins while this
 * shop exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shop : MonoBehaviour, IGSSInAppPurchases {

    public GameObject shopDialogue;

    public GameObject removeAdsButton;
    public GameObject unLockEverythingButton;

    public GameObject useImagesISteadOfText;

    public Sprite puchasedSpriteRemoveAds;
    public Sprite purchasedSpriteUnlockEverything;
    public Sprite puchansedSpriteChangeImages;


    public AudioClip popUp;
    public AudioClip popDown;
    public AudioClip buttonClick;
    public AudioSource sourceToPlayMusic;


    public bool isSoundOn;
    /// <summary>
    /// Coins added for each rewarded video shown; set on the component.
    /// </summary>
    public int reWardOnWatchVedio;

    // Use this for initialization
    void Start () {
        // Together with the removal in OnDestroy, each shop keeps one rewardUser handler for as
        // long as it exists.
        ConsoliAds.onRewardedVideoAdShownEvent += rewardUser;

        int tempIsSoundOn = PlayerPrefs.GetInt(ConstantScript.k_Sound_Setting, 1);

        if (tempIsSoundOn == 1)
        {
            isSoundOn = true;
        }
        else
        {
            isSoundOn = false;
        }

        // A saved 1 means the item was bought earlier. Disabling only the Button component keeps
        // the bought sprite visible while ignoring clicks.
        if (PlayerPrefs.GetInt(ConstantScript.k_UnlockAll, 0) == 1)
        {
            unLockEverythingButton.GetComponent<Image>().sprite = purchasedSpriteUnlockEverything;
            unLockEverythingButton.GetComponent<Button>().enabled = false;
        }

        if(PlayerPrefs.GetInt(ConstantScript.k_RemoveAds, 0) == 1)
        {
            removeAdsButton.GetComponent<Image>().sprite = puchasedSpriteRemoveAds;
            // For remove-ads and image orders the first child is hidden as well; unlock-all
            // changes only its sprite and Button.
            removeAdsButton.transform.GetChild(0).gameObject.SetActive(false);
            removeAdsButton.GetComponent<Button>().enabled = false;
        }

        if(PlayerPrefs.GetInt(ConstantScript.k_Upgrade_Order_To_Image, 0) == 1)
        {
            useImagesISteadOfText.GetComponent<Image>().sprite = puchansedSpriteChangeImages;
            useImagesISteadOfText.transform.GetChild(0).gameObject.SetActive(false);
            useImagesISteadOfText.GetComponent<Button>().enabled = false;
        }
        

        
    }
	
    public void pressShopButton()
    {
        Debug.Log("Pressed");
        shopDialogue.SetActive(true);

        if(isSoundOn)
        {
            sourceToPlayMusic.PlayOneShot(popUp, 1f);
        }

        Animation anim = shopDialogue.GetComponent<Animation>();

        string animName = anim["Shop dialogue appear"].name;
        anim.Play(animName);
    }

    public void clickOnCross()
    {
        if (isSoundOn)
        {
            sourceToPlayMusic.PlayOneShot(popDown, 1f);
        }

        Animation anim = shopDialogue.GetComponent<Animation>();

        // Only the disappear clip is played; the dialogue stays active here.
        string animName = anim["Shop dialogue disappear"].name;
        anim.Play(animName);
    }

    public void pressedOnWatchVedioUpgradButton()
    {
        if (isSoundOn)
        {
            sourceToPlayMusic.PlayOneShot(buttonClick, 1f);
        }

        // The tap only requests the video and logs a screen; coins are granted only when the
        // rewarded-video event calls rewardUser.
        ConsoliGSSUtills.showAd(4);
        ConsoliAds.Instance.LogScreen("pressed watch video button");
    }

    public void clickOnButtonForChangeOrderToImages()
    {
        if (isSoundOn)
        {
            sourceToPlayMusic.PlayOneShot(buttonClick, 1f);
        }

        // This SKU must match the one tested in PurchaseSuccessful exactly, since string.Equals
        // compares ordinally.
        GSSInAppPurchases.PurchaseItem("com.melrovik.kitchencookingmadness.offer1", this);
    }

    public void unLockEveryThing()
    {

        if (isSoundOn)
        {
            sourceToPlayMusic.PlayOneShot(buttonClick, 1f);
        }

        GSSInAppPurchases.PurchaseItem("com.melrovik.kitchencookingmadness.unlockall", this);
    }

    public void removeAdsButtonClicked()
    {
        if (isSoundOn)
        {
            sourceToPlayMusic.PlayOneShot(buttonClick, 1f);
        }

        GSSInAppPurchases.PurchaseItem("com.melrovik.kitchencookingmadness.removeads", this);
    }

    public void rewardUser()
    {
        // Adds the reward to the saved total: with 120 coins and a reward of 50, 170 is saved.
        int currentCoins = PlayerPrefs.GetInt(ConstantScript.k_Total_Coins, 0);
        int rewardedCoins = currentCoins + reWardOnWatchVedio;
        PlayerPrefs.SetInt(ConstantScript.k_Total_Coins, rewardedCoins);
    }

    public void PurchaseSuccessful(string sku){

		// Unlock-all also sets the plate flag and the second trash flag, so TrashUpgradeScript
		// shows trashNew2 the next time trashupgradeFunction runs.
		if(sku.Equals("com.melrovik.kitchencookingmadness.unlockall")){
			PlayerPrefs.SetInt(ConstantScript.k_UnlockAll, 1);
			PlayerPrefs.SetInt(ConstantScript.k_Upgrade2Plate, 1);
			PlayerPrefs.SetInt(ConstantScript.k_Trash_Upgraded2, 1);
			unLockEverythingButton.GetComponent<Image>().sprite = purchasedSpriteUnlockEverything;
			unLockEverythingButton.GetComponent<Button>().enabled = false;
			Debug.Log("PurchaseSuccessful => unlock everything");			
			
			ConsoliAds.Instance.LogScreen("Kitchen Cooking Madness: Unlock everything screen");

		}else if(sku.Equals("com.melrovik.kitchencookingmadness.removeads")){
			// Besides saving the flag, remove-ads calls the ad helper's removeAds.
			ConsoliGSSUtills.removeAds();
			PlayerPrefs.SetInt(ConstantScript.k_RemoveAds, 1);
			removeAdsButton.GetComponent<Image>().sprite = puchasedSpriteRemoveAds;
			removeAdsButton.transform.GetChild(0).gameObject.SetActive(false);
			removeAdsButton.GetComponent<Button>().enabled = false;
			Debug.Log("PurchaseSuccessful => RemoveAds");
			ConsoliAds.Instance.LogScreen("Kitchen Cooking Madness: Remove Ad screen");

		} else if(sku.Equals("com.melrovik.kitchencookingmadness.offer1")){
			// With this flag set, Order fills later slots with item pictures instead of sprite and
			// text.
			PlayerPrefs.SetInt(ConstantScript.k_Upgrade_Order_To_Image, 1);
			useImagesISteadOfText.GetComponent<Image>().sprite = puchansedSpriteChangeImages;
			useImagesISteadOfText.GetComponent<Button>().enabled = false;	
			Debug.Log("PurchaseSuccessful => use Images Istead Of Sprites");
			
			ConsoliAds.Instance.LogScreen("Kitchen Cooking Madness: Use images instead of text screen");
		}
	}
	
	/// <summary>
	/// A cancelled purchase changes no flag and no button.
	/// </summary>
	public void PurchaseCanceled(string sku){
		
	}

	// the event outlives this shop, so a shop of an earlier visit must not reward the user again
	void OnDestroy () {
		ConsoliAds.onRewardedVideoAdShownEvent -= rewardUser;
	}
	
	// Update is called once per frame
	void Update () {
	}
}
