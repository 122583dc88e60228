using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Routes drag, drop and stove-control events to each stove's pan (child 2) and fire (child 0).
/// Every loop assumes exactly four entries in stoves.
/// </summary>
public class StoveManager : MonoBehaviour
{
    public GameObject[] stoves;
    public GameManager gameManager;  //Reference of the gameManager
    public bool sauceCanActive = true;

    // Start is called before the first frame update
    void Start()
    {
    }

    /// <summary>
    /// Leaves setTriggerdFalg at 1 if any pan reports an overlap, after handing the item to
    /// GameManager. It is 2 only when none of the four pans overlaps.
    /// </summary>
    public void checkStoveTrigger(GameObject triggerdItem)   //This method called when pressed and draged state of  draged item fnished
    {
        for (int counter = 0; counter < 4; counter++)   //This loop will ruen the trigger checking for the plates of the stove
        {
            if (stoves[counter].transform.GetChild(2).GetComponent<StoveTrigger>().isTrigger == true) //If the plate is  in trigger and user drop the item on it then this condition will be true
            {
                gameManager.placeItemOnStoveGM(triggerdItem);
                gameManager.setTriggerdFalg = 1;
                break;
            }
            else
            {
                gameManager.setTriggerdFalg = 2;
            }
        }
    }

    public void PlaceItemOnStove(GameObject itemOfStove, int sauceNumber)  //This method called when item is placed ot the stove
    {
        bool itemNotPlaced = true;
        for (int counter = 0; counter < 4; counter++)    //This loop will ruen the trigger checking for the plates of the stove
        {
            // Food goes only onto a pan that is both under the dragged item and empty. The first
            // such pan in array order wins.
            if (stoves[counter].transform.GetChild(2).GetComponent<StoveTrigger>().isTrigger == true && stoves[counter].transform.GetChild(2).GetComponent<Pane>().isFilled == false)  //Here, user drop the item on the plate and the plate is not filled
            {
                stoves[counter].transform.GetChild(2).GetComponent<Pane>().GetFoodFromStoveManager(itemOfStove, sauceNumber);
                itemNotPlaced = false;
                break;
            }
        }
        // With no free overlapping pan, the food goes back to its original place.
        if (itemNotPlaced)
        {
            gameManager.PlaceItemOnOriginalPlaceGM(itemOfStove);
        }
    }

    /// <summary>
    /// Only one sauce label is shown until doTrueflagOfSauce re-arms sauceCanActive.
    /// </summary>
    public void canSauceLabelActive(GameObject paneRef)  //This method is called when user drop the sauce on the stove
    {
        if (sauceCanActive)
        {
            // The pane's tag is the stove index. It must be an integer string from 0 to 3, or
            // int.Parse or the array index throws.
            stoves[int.Parse(paneRef.tag)].transform.GetChild(2).GetComponent<Pane>().showSauceOrder(stoves[int.Parse(paneRef.tag)].transform.GetChild(2).GetComponent<Pane>().appearedSauce);
            sauceCanActive = false;
        }
    }

    public void dropSauceOnItem(GameObject sauceOfStove)
    {
        bool sauceNotDroped = true;
        for (int counter = 0; counter < 4; counter++)
        {
            // Sauce can only land on a filled pan, the reverse of the rule for food.
            if (stoves[counter].transform.GetChild(2).GetComponent<StoveTrigger>().isTrigger == true && stoves[counter].transform.GetChild(2).GetComponent<Pane>().isFilled == true)
            {
                stoves[counter].transform.GetChild(2).GetComponent<Pane>().sauceDroped(sauceOfStove);
                sauceNotDroped = false;
                break;
            }
        }
        // With no filled overlapping pan, the sauce goes back to where it was dragged from.
        if (sauceNotDroped)
        {
            gameManager.PlaceItemOnOriginalPlaceGM(sauceOfStove);
        }
    }

    public void ItemHasBeenCooked(GameObject cookedItem) //When the item has been cooked this method is called
    {
        gameManager.PickItemFromStoveGM(cookedItem.GetComponent<Pane>().cloneObjectOfItem); //this will pickback the original item in the game
    }

    public void ItemHasBeenBurned(GameObject cookedItem) //When the item has been burned this method is called
    {
        gameManager.PickItemFromStoveGM(cookedItem.GetComponent<Pane>().cloneObjectOfItem); //this will pickback the original item  in the game
    }

    /// <summary>
    /// Resets only the first pan whose item has doChangesOnStove set, then stops. Empty pans are
    /// skipped by the null check.
    /// </summary>
    public void doChangesOnStoveSM(GameObject referenceOfStoveItem) // We have dobule clicked on the food, thgen this method is called for rocovering all the activities in the sotve.
    {
        for (int i = 0; i < 4; i++)
        {
            if (stoves[i].transform.GetChild(2).GetComponent<Pane>().cloneObjectOfItem != null) //If the cloned object on the plate is not null then                    //--THIS CONDITION RESOLVE NULL POINTER EXCEPTION
            {
                if (stoves[i].transform.GetChild(2).GetComponent<Pane>().cloneObjectOfItem.GetComponent<TableItems>().doChangesOnStove == true)
                {
                    stoves[i].transform.GetChild(2).GetComponent<Pane>().cloneObjectOfItem.GetComponent<TableItems>().doChangesOnStove = false;   //Now revert back the items to their origianl state--
                    Destroy(stoves[i].transform.GetChild(2).GetComponent<Pane>().textAnimCloneObject.gameObject);//REVERT BACK PROPERTIES

                    stoves[i].transform.GetChild(2).GetComponent<StoveTrigger>().isTrigger = false;
                    stoves[i].transform.GetChild(2).GetComponent<Pane>().isFilled = false;

                    stoves[i].transform.GetChild(2).GetComponent<Pane>().cookflag = false;
                    stoves[i].transform.GetChild(2).GetComponent<Pane>().isFlipAnimationPlayed = true;
                    stoves[i].transform.GetChild(2).GetComponent<Pane>().isFlipAnimationPlayed = false;
                    stoves[i].transform.GetChild(2).GetComponent<Pane>().isSoundPlayed = false;
                    stoves[i].transform.GetChild(2).GetComponent<Pane>().animImageCounter = 0;
                    stoves[i].transform.GetChild(2).GetComponent<Pane>().canDropSauce = true;
                    // The cooking coroutine in slot 0 is always stopped. Only one of the wait
                    // coroutines in slots 1 and 2 is stopped, chosen by which wait flag is set.
                    StopCoroutine(stoves[i].transform.GetChild(2).GetComponent<Pane>().coroutinesOfStove[0]);
                    Destroy(stoves[i].transform.GetChild(2).GetComponent<Pane>().textAnimCloneObject);

                    if (stoves[i].transform.GetChild(2).GetComponent<Pane>().waitingForPickItemHigh == true)
                    {
                        StopCoroutine(stoves[i].transform.GetChild(2).GetComponent<Pane>().coroutinesOfStove[1]);
                        stoves[i].transform.GetChild(2).GetComponent<Pane>().waitingForPickItemHigh = false;
                    }
                    else if (stoves[i].transform.GetChild(2).GetComponent<Pane>().waitingForPickItemLow == true)
                    {
                        StopCoroutine(stoves[i].transform.GetChild(2).GetComponent<Pane>().coroutinesOfStove[2]);
                        stoves[i].transform.GetChild(2).GetComponent<Pane>().waitingForPickItemLow = false;
                    }

                    // The clone reference is cleared last, so the pan reads as empty to later null
                    // checks.
                    stoves[i].transform.GetChild(2).GetComponent<Pane>().cloneObjectOfItem = null;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// This and the stove-control methods below index stoves by the control object's tag, so that
    /// tag must also parse to 0 through 3.
    /// </summary>
    public void enableFireImage(GameObject stoveControlGameObject)
    {
        stoves[int.Parse(stoveControlGameObject.tag)].transform.GetChild(0).transform.GetComponent<Fire>().enableFireImageStove();
    }

    public bool checkStoveIsFilled(GameObject stoveControlGameObject)
    {
        return stoves[int.Parse(stoveControlGameObject.tag)].transform.GetChild(2).GetComponent<Pane>().isStoveFilled();
    }

    public void ResetTimerOfStoveSM(GameObject stoveControlGameObject, int cookingTime)
    {
        stoves[int.Parse(stoveControlGameObject.tag)].transform.GetChild(2).GetComponent<Pane>().ResetTimerOfStove(cookingTime);
    }

    public void doOffCookingFlag(GameObject stoveControlGameObject)
    {
        stoves[int.Parse(stoveControlGameObject.tag)].transform.GetChild(2).GetComponent<Pane>().doOffCookingFlagStove();
    }


    public void changeFlameImage(GameObject stoveControlGameObject, Sprite image)
    {
        stoves[int.Parse(stoveControlGameObject.tag)].transform.GetChild(0).transform.GetComponent<Fire>().changeFlameImageStove(image);
    }

    public void changeOpacityOfFire(GameObject stoveControlGameObject, Sprite flameImages)
    {
        stoves[int.Parse(stoveControlGameObject.tag)].transform.GetChild(0).transform.GetComponent<Fire>().changeOpacity(flameImages);
    }

    public void changeOpacityOfFire1(GameObject stoveControlGameObject, Sprite flameImages)
    {
        stoves[int.Parse(stoveControlGameObject.tag)].transform.GetChild(0).transform.GetComponent<Fire>().changeOpacity1(flameImages);
    }

    public void stoveIsOff(GameObject stoveControlGameObjectReference)
    {
        stoves[int.Parse(stoveControlGameObjectReference.tag)].transform.GetChild(2).transform.GetComponent<Pane>().stoveIsOff();
    }

    public void disableFlameImage(GameObject stoveControlGameObject)
    {
        stoves[int.Parse(stoveControlGameObject.tag)].transform.GetChild(0).transform.GetComponent<Fire>().disableFlameImage();
    }

    /// <summary>
    /// Hides the lock image on the stove root and activates its first three children.
    /// </summary>
    public void unLockStove(int stoveNumber)
    {

        stoves[stoveNumber].GetComponent<Image>().enabled = false;

        for (int counter = 0; counter < 3; counter++)
        {
            stoves[stoveNumber].transform.GetChild(counter).gameObject.SetActive(true);
        }
    }

    public void placeItemOnOriginalPlace(GameObject sauceOfStove)
    {
        gameManager.PlaceItemOnOriginalPlaceGM(sauceOfStove);
    }

    public void doTrueflagOfSauce()
    {
        sauceCanActive = true;
    }

    public void doFalseflagOfSauce()
    {
        sauceCanActive = false;
    }

    /// <summary>
    /// The coin animation plays on the pane's child 2. The amount is always the fixed sauce cost.
    /// </summary>
    public void deductCoins(GameObject paneReference)
    {
        gameManager.playAnimationOFDeductCoins(paneReference.transform.GetChild(2).gameObject);
        gameManager.deductCoinsGM(ConstantScript.k_Sauce_Deduct_Coins);
    }

    public void tappedOnSoveButtons()
    {
        gameManager.tappedOnSoveButtonsGM();
    }

    public void MeatPlacedOffTotorial()
    {
        gameManager.MeatPlacedOffTotorialGM();
    }

    public void seaFoodPlacedOffTotorial()
    {
        gameManager.seaFoodPlacedOffTotorialGM();
    }

    public void startTototialForMoveItemFromPaneToPlate()
    {
        gameManager.startTototialForMoveItemFromPaneToPlateGM();
    }

    public void startTototialForMoveItemFromPaneToTrash(int stoveNumber)
    {
        gameManager.startTototialForMoveItemFromPaneToTrashGM(stoveNumber);
    }

    //---------------------SAUCE TOTORIAL METHOD CALLING---------------------
    public void startTotorialForSauce(int paneNumber, int sauceNumber)
    {
        gameManager.startTotorialForSauceGM(paneNumber, sauceNumber);
    }

    public void offSauceTotorial()
    {
        gameManager.offSauceTotorialGM();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
