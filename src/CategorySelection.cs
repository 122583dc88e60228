/*
 * Switches the visible food category among three category objects, reveals any of their items that
 * are not yet unlocked with a short animation, and advances the vegetable and seafood tutorial
 * steps through the game manager. Start reads the sound setting once. Each SeletCat method plays
 * the selection sound if it is enabled, shows one category and hides the other two, and records
 * the choice in selectedCategory. The hideAnimation coroutine turns each reveal object off after a
 * delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CategorySelection : MonoBehaviour {

    /// <summary>
    /// Only orderManager.orderData and the two tutorial callbacks are used from it.
    /// </summary>
    public GameManager gameManager;
    /// <summary>
    /// Needs at least three entries. Each needs an ActiveCategory component and at least six
    /// children, and each child's child 0 carries TableItems while its child 2 is the reveal object
    /// with an Animation.
    /// </summary>
    public GameObject[] categories;
    /// <summary>
    /// Set only by the SeletCat methods, to one more than the categories index: 1, 2 or 3.
    /// </summary>
    public int selectedCategory;

    public AudioClip itemSelectionSound;           // Sound for when selecting some item
    public AudioSource itemSelectionSoundSounrce;   // sound source for some special sound effects
    public bool isSoundOn = true;
    // Use this for initialization
	void Start () {
        // A missing key defaults to 1, so sound stays on until a 0 is stored; any value other than
        // 1 turns it off.
        int isSoundEnabled = PlayerPrefs.GetInt(ConstantScript.k_Sound_Setting, 1);
        if (isSoundEnabled == 1) {
            isSoundOn = true;
        }
        else {
            isSoundOn = false;
        }
	}

    // For Meat
    public void SeletCat1() {
        // Uses the flag cached in Start; PlayerPrefs is not read again here.
        if (isSoundOn) {
            itemSelectionSoundSounrce.PlayOneShot(itemSelectionSound, 1F);
        }
        categories[0].SetActive(true);
        categories[1].SetActive(false);
        categories[2].SetActive(false);

        // The ActiveCategory flags mirror the SetActive calls above, so exactly one category
        // reports itself active.
        categories[0].GetComponent<ActiveCategory>().isActive = true;
        categories[1].GetComponent<ActiveCategory>().isActive = false;
        categories[2].GetComponent<ActiveCategory>().isActive = false;

        //Hide Animations 
        for (int i = 0; i < 6; i++) {
            // The j loop repeats the check three times, but the first pass sets isUnlocked to
            // true, so the later passes find nothing to do and each item is revealed at most once.
            for (int j = 0; j < 3; j++) {
                // A locked item has its reveal object shown and played, is then marked unlocked so
                // later selections skip it, and gets its reveal hidden again by the coroutine.
                if (categories[0].transform.GetChild(i).transform.GetChild(0).GetComponent<TableItems>().isUnlocked == false) {
                    categories[0].transform.GetChild(i).transform.GetChild(2).gameObject.SetActive(true);
                    Animation ani = categories[0].transform.GetChild(i).transform.GetChild(2).GetComponent<Animation>();
                    ani.Play();
                    categories[0].transform.GetChild(i).transform.GetChild(0).GetComponent<TableItems>().isUnlocked = true;
                    // With a time of 2f, the object is hidden about one second later; see
                    // hideAnimation.
                    StartCoroutine(hideAnimation(2f, categories[0].transform.GetChild(i).transform.GetChild(2).gameObject));
                }
            }
        }

        selectedCategory = 1;

    }

    //For Vegitable
    public void SeletCat2() {
        if (isSoundOn) {
            itemSelectionSoundSounrce.PlayOneShot(itemSelectionSound, 1F);
        }

        /// TOATORIAL doing Stuf here
        //Moce Tomato to the Plate
        if (gameManager.orderManager.orderData.Length == 1) {
            // The entry checked is the last one in orderData when it holds one to three entries;
            // any other length skips the tutorial. The step fires only while this PlayerPrefs key
            // still reads 0 and that order's first child is a vegetable. This class never writes
            // the key.
            if (PlayerPrefs.GetInt(ConstantScript.k_tap_OnVegi_Category, 0) == 0) {
                if (gameManager.orderManager.orderData[0].transform.GetChild(0).GetComponent<TableItems>().isVegitable) {
                    gameManager.CategoryChangedOffTotorialGM();
                }
            }
        }
        else if (gameManager.orderManager.orderData.Length == 2) {
            if (PlayerPrefs.GetInt(ConstantScript.k_tap_OnVegi_Category, 0) == 0) {
                if (gameManager.orderManager.orderData[1].transform.GetChild(0).GetComponent<TableItems>().isVegitable) {
                    gameManager.CategoryChangedOffTotorialGM();
                }
            }
        }
        else if (gameManager.orderManager.orderData.Length == 3) {
            if (PlayerPrefs.GetInt(ConstantScript.k_tap_OnVegi_Category, 0) == 0) {
                if (gameManager.orderManager.orderData[2].transform.GetChild(0).GetComponent<TableItems>().isVegitable) {
                    gameManager.CategoryChangedOffTotorialGM();
                }
            }
        }

        categories[0].SetActive(false);
        categories[1].SetActive(true);
        categories[2].SetActive(false);

        categories[0].GetComponent<ActiveCategory>().isActive = false;
        categories[1].GetComponent<ActiveCategory>().isActive = true;
        categories[2].GetComponent<ActiveCategory>().isActive = false;

        //Hide Animations 
        for (int i = 0; i < 6; i++) {
            for (int j = 0; j < 3; j++) {
                // This uses the same reveal rule as the meat category, applied to categories[1].
                if (categories[1].transform.GetChild(i).transform.GetChild(0).GetComponent<TableItems>().isUnlocked == false) {
                    categories[1].transform.GetChild(i).transform.GetChild(2).gameObject.SetActive(true);
                    Animation ani = categories[1].transform.GetChild(i).transform.GetChild(2).GetComponent<Animation>();
                    ani.Play();
                    categories[1].transform.GetChild(i).transform.GetChild(0).GetComponent<TableItems>().isUnlocked = true;
                    StartCoroutine(hideAnimation(2f, categories[1].transform.GetChild(i).transform.GetChild(2).gameObject));
                }
            }
        }

        selectedCategory = 2;


    }

    //For Fish
    public void SeletCat3() {
        if (isSoundOn) {
            itemSelectionSoundSounrce.PlayOneShot(itemSelectionSound, 1F);
        }

        categories[0].SetActive(false);
        categories[1].SetActive(false);
        categories[2].SetActive(true);

        categories[0].GetComponent<ActiveCategory>().isActive = false;
        categories[1].GetComponent<ActiveCategory>().isActive = false;
        categories[2].GetComponent<ActiveCategory>().isActive = true;


        /// TOATORIAL doing Stuf here
        //Moce Fish to the Plate
        if (gameManager.orderManager.orderData.Length == 1) {
            // This follows the vegetable tutorial rule, using the seafood key and the isSeaFood
            // flag. Here the check runs after the categories are switched.
            if (PlayerPrefs.GetInt(ConstantScript.k_tap_On_SeaFood_Category, 0) == 0) {
                if (gameManager.orderManager.orderData[0].transform.GetChild(0).GetComponent<TableItems>().isSeaFood) {
                    gameManager.seaCategoryChangedOffTotorialGM();
                }
            }
        }
        else if (gameManager.orderManager.orderData.Length == 2) {
            if (PlayerPrefs.GetInt(ConstantScript.k_tap_On_SeaFood_Category, 0) == 0) {
                if (gameManager.orderManager.orderData[1].transform.GetChild(0).GetComponent<TableItems>().isSeaFood) {
                    gameManager.seaCategoryChangedOffTotorialGM();
                }
            }
        }
        else if (gameManager.orderManager.orderData.Length == 3) {
            if (PlayerPrefs.GetInt(ConstantScript.k_tap_On_SeaFood_Category, 0) == 0) {
                if (gameManager.orderManager.orderData[2].transform.GetChild(0).GetComponent<TableItems>().isSeaFood) {
                    gameManager.seaCategoryChangedOffTotorialGM();
                }
            }
        }
        //Hide Animations 
        for (int i = 0; i < 6; i++) {
            for (int j = 0; j < 3; j++) {
                if (categories[2].transform.GetChild(i).transform.GetChild(0).GetComponent<TableItems>().isUnlocked == false) {
                    categories[2].transform.GetChild(i).transform.GetChild(2).gameObject.SetActive(true);
                    Animation ani = categories[2].transform.GetChild(i).transform.GetChild(2).GetComponent<Animation>();
                    ani.Play();
                    categories[2].transform.GetChild(i).transform.GetChild(0).GetComponent<TableItems>().isUnlocked = true;
                    StartCoroutine(hideAnimation(2f, categories[2].transform.GetChild(i).transform.GetChild(2).gameObject));
                }
            }
        }

        selectedCategory = 3;


    }

    /// <summary>
    /// The delay is counted in whole seconds. With a time of 2, the first pass makes it 1 and waits
    /// one second, and the second pass makes it 0 and hides the object. A start of 1 hides the
    /// object at once. A fractional or non-positive start never lands exactly on 0, so the loop
    /// keeps yielding and the object stays visible.
    /// </summary>
    IEnumerator hideAnimation(float time, GameObject objectToHide) {
        while (true) {
            time--;
            if (time == 0) {
                objectToHide.SetActive(false);
                break;
            }
            yield return new WaitForSeconds(1);
        }
    }
}
