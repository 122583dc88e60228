/*
 * Controls the trash bin: it reflects the upgrade level stored in PlayerPrefs in its sprite and
 * coin penalty, opens its lid while a stove item overlaps it, and decides what happens when that
 * item is dropped. Start reads the sound setting and upgrade flags once. The trigger callbacks
 * keep isTrigger in step with the overlapping item, and trashItem uses it either to charge coins
 * and pass the item to GameManager for removal or to send it back to its original place.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Trash : MonoBehaviour
{

    /// <summary>
    /// True while an item with isOnStove set overlaps the bin's trigger; trashItem reads and clears
    /// it.
    /// </summary>
    public bool isTrigger;

    public Sprite trashOpen;

    public Sprite trashClose;

    public Sprite trashOpenNew1;

    public Sprite trashCloseNew1;

    public Sprite trashOpenNew2;

    public Sprite trashCloseNew2;

    public GameManager gameManager;

    public GameObject itemForTrash;

    /// <summary>
    /// After upgradeTrashes at most one of the two upgrade flags is true, so the sprite choices
    /// below pick exactly one set.
    /// </summary>
    public bool isUpgraded1;

    public bool isUpgraded2;

    public AudioClip trashSound;

    public AudioSource trashSoundSounrce;

    public bool isSoundOn = true;


    void Start()
    {

        
        // A missing key defaults to 1, so sound stays on until the setting is stored as anything
        // other than 1.
        int isSoundEnabled = PlayerPrefs.GetInt(ConstantScript.k_Sound_Setting, 1);

        if (isSoundEnabled == 1)
        {

            isSoundOn = true;
        }
        else
        {
            isSoundOn = false;

        }
        upgradeTrashes();

    }

    /// <summary>
    /// The second upgrade takes priority: with both keys at 1 the bin uses the level-two sprite and
    /// a 5-coin penalty, and with only the first key it is 7 coins. With neither, the shared static
    /// ConstantScript.k_Trash_Deduct_Coins is left unchanged.
    /// </summary>
    public void upgradeTrashes()
    {
        int firstUpgradeComplete = PlayerPrefs.GetInt(ConstantScript.k_Trash_Upgraded1, 0);
        int secondUpgradeComplete = PlayerPrefs.GetInt(ConstantScript.k_Trash_Upgraded2, 0);

        if (secondUpgradeComplete == 1)
        {
            ConstantScript.k_Trash_Deduct_Coins = 5;
            isUpgraded2 = true;
            isUpgraded1 = false;
            gameObject.transform.GetComponent<Image>().sprite = trashCloseNew2;
        }
        else if (firstUpgradeComplete == 1)
        {

            ConstantScript.k_Trash_Deduct_Coins = 7;
            isUpgraded2 = false;
            isUpgraded1 = true;
            gameObject.transform.GetComponent<Image>().sprite = trashCloseNew1;

        }

        else
        {

            isUpgraded1 = false;
            isUpgraded2 = false;
            gameObject.transform.GetComponent<Image>().sprite = trashClose;
        }

    }


    void OnTriggerEnter2D(Collider2D other)
    {
        // Items not on a stove neither open the lid nor set isTrigger; the entering collider is
        // expected to carry a TableItems component.
        if (other.gameObject.GetComponent<TableItems>().isOnStove)
        {
            if (isUpgraded1)
            {
                gameObject.transform.GetComponent<Image>().sprite = trashOpenNew1;
            }
            else if (isUpgraded2)
            {
                gameObject.transform.GetComponent<Image>().sprite = trashOpenNew2;
            }
            else
            {
                gameObject.transform.GetComponent<Image>().sprite = trashOpen;
            }

            isTrigger = true;
        }
    }

    /// <summary>
    /// Mirrors the enter handler, so an item leaving the bin closes the lid at the current upgrade
    /// level.
    /// </summary>
    void OnTriggerExit2D(Collider2D other)
    {

        if (other.gameObject.GetComponent<TableItems>().isOnStove)
        {
            if (isUpgraded1)
            {
                gameObject.transform.GetComponent<Image>().sprite = trashCloseNew1;
            }
            else if (isUpgraded2)
            {
                gameObject.transform.GetComponent<Image>().sprite = trashCloseNew2;
            }
            else
            {
                gameObject.transform.GetComponent<Image>().sprite = trashClose;
            }

            isTrigger = false;
        }
    }

    /// <summary>
    /// isTrigger is cleared first, so a second call for the same drop falls through to the return
    /// branch.
    /// </summary>
    public void trashItem(GameObject stoveItem)
    {

        itemForTrash = stoveItem;

        if (isTrigger)
        {
            isTrigger = false;
            gameManager.deductCoinsGM(ConstantScript.k_Trash_Deduct_Coins);

            // Shows the penalty on the first child's text, for example "-7" at upgrade level one,
            // before playing that child's animation.
            gameObject.transform.GetChild(0).GetComponent<Text>().text = "-" + ConstantScript.k_Trash_Deduct_Coins;
            Animation deductAnim = gameObject.transform.GetChild(0).GetComponent<Animation>();
            deductAnim.Play();

            if (isUpgraded1)
            {
                gameObject.transform.GetComponent<Image>().sprite = trashCloseNew1;
            }
            else if (isUpgraded2)
            {
                gameObject.transform.GetComponent<Image>().sprite = trashCloseNew2;
            }
            else
            {
                gameObject.transform.GetComponent<Image>().sprite = trashClose;
            }
            // setTriggerdFalg is set to 2 on this path and 3 on the return path. The item is
            // marked, then passed through GameManager's stove, trash and destroy handlers in that
            // order, and afterward the trash tutorial step is ended.
            gameManager.setTriggerdFalg = 2;
            itemForTrash.GetComponent<TableItems>().doChangesOnStove = true;
            gameManager.doChangeOnStoveGM(itemForTrash);
            gameManager.itemOnTrashGM(itemForTrash);
            gameManager.itemHasBeenDestroyGM(itemForTrash);
            gameManager.offTrashTotorialGM();

            if (isSoundOn)
            {
                trashSoundSounrce.PlayOneShot(trashSound, 1.0f);
            }
        }

        else
        {
            // When the item is not over the bin, GameManager puts it back in its original place.
            gameManager.setTriggerdFalg = 3;
            gameManager.PlaceItemOnOriginalPlaceGM(itemForTrash);
        }


    }

    public void openBinForTrashBurnItems()
    {
        StartCoroutine(waitForBinCloseAutoTrash(0.7f));
    }


    IEnumerator waitForBinCloseAutoTrash(float time)
    {
        yield return new WaitForSeconds(time);
    }




    // Update is called once per frame
    void Update()
    {

    }

}
