/*
 * Shows one customer order as up to three item slots. PopulateOrder opens the order animator,
 * copies item data from table objects and, after a delay, fills each slot with either a sprite and
 * name text or an item picture, depending on a saved upgrade. CompleteOrder hides the slots,
 * closes the animator and, half a second later, passes this object to
 * OrderManager.TerminateOrderList.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Order : MonoBehaviour {

    public int reward;
    public int numberOfItemsActive;
    public int score;
    
    public bool orderIsActive;

    public OrderItems[] orderItems;
    public Animator orderAnimation;

    public OrderManager orderManager;

    public AudioClip orderAppearSound;
    public AudioSource orderAppearSoundSource;
    public bool isSoundOn = true;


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

        // The first three children are the item slots; they start hidden and only WaitForLoadOrder
        // shows them.
        for (int i = 0; i < 3; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);

        }
    }

    public void PopulateOrder(GameObject[] orderData)
    {

        // In this class, Open and Close are always set together with opposite values.
        orderAnimation.SetBool("Open", true);
        orderAnimation.SetBool("Close", false);

        int tempIsSoundOn = PlayerPrefs.GetInt(ConstantScript.k_Sound_Setting, 1);
        if (tempIsSoundOn == 1)
        {
            isSoundOn = true;
        }
        else
        {
            isSoundOn = false;
        }

        if (isSoundOn)
        {
            orderAppearSoundSource.PlayOneShot(orderAppearSound, 1f);
        }

        // The slot count comes from the input length, which must not exceed orderItems or the
        // three slot children; an empty array leaves every slot hidden.
        numberOfItemsActive = orderData.Length;
        reward = ConstantScript.k_Reward;
        score = ConstantScript.k_Score;

        for (int i = 0; i < numberOfItemsActive; i++)
        {
            // The TableItems data sits on each source object's first child, and its fields are
            // copied one by one into the matching OrderItems entry.
            orderItems[i].tag = orderData[i].transform.GetChild(0).GetComponent<TableItems>().tag;
            orderItems[i].categoryTag = orderData[i].transform.GetChild(0).GetComponent<TableItems>().categoryTag;
            orderItems[i].imageFirstName = orderData[i].transform.GetChild(0).GetComponent<TableItems>().imageFirstName;
            orderItems[i].imageMiddleName = orderData[i].transform.GetChild(0).GetComponent<TableItems>().imageMiddleName;
            orderItems[i].imageLastName = orderData[i].transform.GetChild(0).GetComponent<TableItems>().imageLastName;
            orderItems[i].imageName = orderData[i].transform.GetChild(0).GetComponent<TableItems>().name;
            orderItems[i].orderImage = orderData[i].transform.GetChild(0).GetComponent<TableItems>().orderImage;
            orderItems[i].orderImageOfItem = orderData[i].transform.GetChild(0).GetComponent<TableItems>().foodOrder;
        }

        StartCoroutine(WaitForLoadOrder(0.8f));
    }

    IEnumerator WaitForLoadOrder(float time)
    {
        // Slots appear and orderIsActive turns true only after this delay (0.8 s from
        // PopulateOrder), not when PopulateOrder returns.
        yield return new WaitForSeconds(time);
        orderIsActive = true;

        // With the upgrade key missing or 0, a slot shows child 0 as a native-sized sprite and
        // child 1 as text; otherwise it shows child 2 with the item picture.
        if (PlayerPrefs.GetInt(ConstantScript.k_Upgrade_Order_To_Image, 0) == 0)
        {
            for (int i = 0; i < numberOfItemsActive; i++)
            {
                transform.GetChild(i).gameObject.SetActive(true);
                transform.GetChild(i).transform.GetChild(0).gameObject.SetActive(true);
                transform.GetChild(i).transform.GetChild(0).GetComponent<Image>().sprite = orderItems[i].orderImage;
                transform.GetChild(i).transform.GetChild(0).GetComponent<Image>().SetNativeSize();
                transform.GetChild(i).transform.GetChild(1).gameObject.SetActive(true);
                // The middle and last names are joined with no separator, so "Ab" and "Cd" give
                // "AbCd"; the first name is not shown.
                transform.GetChild(i).transform.GetChild(1).GetComponent<Text>().text = orderItems[i].imageMiddleName + orderItems[i].imageLastName;
            }
        }
        else
        {
            for (int i = 0; i < numberOfItemsActive; i++)
            {
                transform.GetChild(i).gameObject.SetActive(true);
                transform.GetChild(i).transform.GetChild(2).gameObject.SetActive(true);
                transform.GetChild(i).transform.GetChild(2).GetComponent<Image>().sprite = orderItems[i].orderImageOfItem;

            }
        }
    }

    IEnumerator WaitForReLoadOrder(float time)
    {
        yield return new WaitForSeconds(time);
        // Runs 0.5 s after CompleteOrder and hands this order's GameObject to OrderManager.
        orderManager.TerminateOrderList(gameObject);
    }

    public void CompleteOrder()
    {
        for (int i = 0; i < 3; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);

        }

        orderAnimation.SetBool("Open", false);
        orderAnimation.SetBool("Close", true);

        StartCoroutine(WaitForReLoadOrder(0.5f));
    }

    public void itemFirstHasBeenPlaced()
    {
        // Each of the three placement methods closes the animator of one fixed index, 0, 1 or 2,
        // so that entry's imageAnimation must be assigned.
        orderItems[0].imageAnimation.SetBool("Open", false);
        orderItems[0].imageAnimation.SetBool("Close", true);
    }

    public void itemSecondHasBeenPlaced()
    {
        orderItems[1].imageAnimation.SetBool("Open", false);
        orderItems[1].imageAnimation.SetBool("Close", true);
    }

    public void itemThirdHasBeenPlaced()
    {
        orderItems[2].imageAnimation.SetBool("Open", false);
        orderItems[2].imageAnimation.SetBool("Close", true);
    }
    // Update is called once per frame
    void Update()
    {
    }
}
