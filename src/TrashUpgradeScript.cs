/*
 * Shows and sells two trash upgrades paid for with saved coins. trashupgradeFunction sets the
 * sprite and level dots from two saved flags. The button buys the first upgrade and then the
 * second, each at priceOfTrash taken from the coin total.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrashUpgradeScript : MonoBehaviour {

    public Sprite trashOld;
    public Sprite trashNew1;
    public Sprite trashNew2;

    public Sprite yelloDot;

    public int priceOfTrash;

    public AudioClip buttonClick;
    public AudioSource sourceToPlayMusic;
    public bool isSoundOn;

    // Use this for initialization
    void Start () {
        int tempIsSoundOn = PlayerPrefs.GetInt(ConstantScript.k_Sound_Setting, 1);
        if (tempIsSoundOn == 1)
        {
            isSoundOn = true;
        }
        else
        {
            isSoundOn = false;
        }
        trashupgradeFunction();
    }

    public void trashupgradeFunction()
    {
        int firstUpgradeComplete = PlayerPrefs.GetInt(ConstantScript.k_Trash_Upgraded1, 0);
        int secondUpgradeComplete = PlayerPrefs.GetInt(ConstantScript.k_Trash_Upgraded2, 0);
        // The second flag is checked first, so it wins even when the first is unset. Each level
        // lights one more dot: child 1 for the first and child 2 for the second.
        if (secondUpgradeComplete == 1)
        {
            transform.GetComponent<Image>().sprite = trashNew2;
            transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite = yelloDot;
            transform.GetChild(2).GetChild(0).GetComponent<Image>().sprite = yelloDot;
        }
        else if (firstUpgradeComplete == 1)
        {
            transform.GetComponent<Image>().sprite = trashNew1;
            transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite = yelloDot;
        }
        else
        {
            transform.GetComponent<Image>().sprite = trashOld;
            Debug.Log("Upgrade function called in trash");
        }
    }

    public void pressedOnTrashUpgradButton()
    {
        if (isSoundOn)
        {
            sourceToPlayMusic.PlayOneShot(buttonClick, 1f);
        }


        // Coins are read from PlayerPrefs at each tap, so coins saved elsewhere, such as video
        // rewards, count.
        int totalCoins = PlayerPrefs.GetInt(ConstantScript.k_Total_Coins, 0);
        
        int trashUpgradeComplete = PlayerPrefs.GetInt(ConstantScript.k_Trash_Upgraded1, 0);
        // Once the first upgrade is owned, a tap tries the second; coins are checked here because
        // upGradeSecondTrash does not check them.
        if(trashUpgradeComplete == 1)
        {
            if (totalCoins >= priceOfTrash)
            {
                upGradeSecondTrash(totalCoins);
            }
            else
            {
                Debug.Log("You dont have enough coins for trash 2");
            }
        }
        else if (totalCoins >= priceOfTrash)
        {
            
            PlayerPrefs.SetInt(ConstantScript.k_Trash_Upgraded1, 1);
            Debug.Log("trash 1 upgrade");
            transform.GetComponent<Image>().sprite = trashNew1;
            transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite = yelloDot;

            // With 300 coins and a price of 200, the first upgrade leaves 100 saved.
            int totalCoinsLeft = totalCoins - priceOfTrash;
            PlayerPrefs.SetInt(ConstantScript.k_Total_Coins, totalCoinsLeft);
        }
        else
        {
            Debug.Log("You dont have enough coins for trash 1");
        }
    }

    public void upGradeSecondTrash(int totalCoins)
    {
        // If the second upgrade is already owned, the method returns before any coins are taken.
        int trashUpgradeComplete = PlayerPrefs.GetInt(ConstantScript.k_Trash_Upgraded2, 0);
        if(trashUpgradeComplete == 1)
        {
            Debug.Log("Already upgraded");
            return;
        }

        PlayerPrefs.SetInt(ConstantScript.k_Trash_Upgraded2, 1);
        Debug.Log("trash 2 upgrade");
        transform.GetComponent<Image>().sprite = trashNew2;
        transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite = yelloDot;
        transform.GetChild(2).GetChild(0).GetComponent<Image>().sprite = yelloDot;

        // The second upgrade costs the same priceOfTrash as the first. The caller must pass the
        // current saved total, since the result replaces it.
        int totalCoinsLeft = totalCoins - priceOfTrash;
        PlayerPrefs.SetInt(ConstantScript.k_Total_Coins, totalCoinsLeft);
    }

    // Update is called once per frame
    void Update () {
	
	}
}
