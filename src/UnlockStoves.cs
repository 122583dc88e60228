using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class UnlockStoves : MonoBehaviour
{
    public GameObject[] stovesDialogue;     //Reference of the main dialogue buttons
    public int[] pricesOfStoves;            //Prices of the stoves
    public GameManager gameManager;         //Reference of the GameManager script
    public GameObject coinsEnoughDialogue;   //Reference of the enough coins warning
    public AudioClip buttonSound;           //Reference of the buttons sound
    public AudioSource buttonSource;        //Reference of the buttons source
    public bool isSoundOn;
    public bool flage;

    // Start is called before the first frame update
    void Start()
    {
        int soundValueFromPlayerPrefs = PlayerPrefs.GetInt(ConstantScript.k_Sound_Setting, 1);
        if (soundValueFromPlayerPrefs == 1)
        {
            isSoundOn = true;
        }
        else
        {
            isSoundOn = false;
        }
    }

    /// <summary>
    /// The tag must parse to 0, 1 or 2. The purchase dialogue opens only when the price is at most
    /// the stored coins and the stove is still locked. Example: price 500 with 300 coins shows the
    /// coins warning.
    /// </summary>
    public void unLockStove(GameObject stoveObject)   //This method will call when pane clicked
    {
        flage = false;
        for (int counter = 0; counter < 3; counter++)
        {
            if (int.Parse(stoveObject.tag) == counter)  //To match the tag of the pane
            {
                // Coins read as 0 when never saved.
                int totalCoins = PlayerPrefs.GetInt(ConstantScript.k_Total_Coins);

                if (pricesOfStoves[counter] <= totalCoins && PlayerPrefs.GetInt("unlockStove" + stoveObject.tag, 0) == 0) //If user has sufficiant coins for the perticular pane then this tab will be true.
                {
                    flage = true;
                    gameManager.setCullingMaskOutOfParticles();
                    // Pausing with timeScale 0 keeps gameplay frozen while the dialogue is open.
                    // clickOnCrossButton restores it to 1.
                    Time.timeScale = 0;
                    stovesDialogue[counter].SetActive(true);   //Show ustock stove dialogue
                }
            }
        }
        // The warning appears on any failure: too few coins, a stove already unlocked, or a tag
        // outside 0 to 2.
        if (flage == false)
        {
            // Show the warning dialogue when the stove could not be unlocked
            gameManager.setCullingMaskOutOfParticles();
            Time.timeScale = 0;
            coinsEnoughDialogue.SetActive(true);
            flage = false;
        }
        else
        {
            Debug.Log("Enough coins dialogue not shown");
        }
    }


    public void clickOnCrossButton()  //When user click on cross button then this method will get txecuted
    {
        //Sound of the button click
        if (isSoundOn)   //If sound button on then when use clicked on any button then only the corresponding sound will play otherwise not.
        {
            buttonSource.PlayOneShot(buttonSound, 1f);
        }
        // Unpause and restore the camera mask before hiding the warning, undoing what unLockStove
        // set.
        Time.timeScale = 1;
        gameManager.setBackCullingMask();
        coinsEnoughDialogue.SetActive(false);
    }

    public void upDateCoins(int coinsAfterPunchaseStove)  //This method will call when coins should be deducted.
    {
        gameManager.upDateCoins(coinsAfterPunchaseStove);
    }

    public void doUnLockStove(int stoveNumber)   //This method will call if user has purchased the stove and stove should be unlock.
    {
        int coinsAfterPurchase = PlayerPrefs.GetInt(ConstantScript.k_Total_Coins) - pricesOfStoves[stoveNumber];
        ConstantScript.CollectionOfCoins(coinsAfterPurchase);
        upDateCoins(coinsAfterPurchase);
        PlayerPrefs.SetInt("unlockStove" + stoveNumber, 1);
        // GameManager is given the dialogue index plus one, so dialogue 0 unlocks stove 1.
        gameManager.doUnlockStoves(stoveNumber + 1);
    }

    //---------------------TOTORIAL METHOD CALLING---------------------
    public void tappedOnstoveUnlock() //When user taped the pane for unlocking the first time then this method will call
    {
        gameManager.tappedOnstoveUnlockGM();
    }

    public void setCullingMaskForParticles()
    {
        gameManager.setCullingMaskOutOfParticles();
    }
    public void removeCullingMask()
    {
        gameManager.setBackCullingMask();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
