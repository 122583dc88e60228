using UnityEngine;
using UnityEngine.EventSystems;

public class StoveShopDialogueOnTap : MonoBehaviour, IPointerDownHandler
{
    public UnlockStoves unlockStoves;      //Reference of the unlockStove script
    public AudioClip buttonSound;         //Reference of the buttons sound
    public AudioSource buttonSource;          //Reference of the buttons source
    public bool isSoundOn;

    // Start is called before the first frame update
    void Start()
    {
        // The sound setting defaults to 1 (on) when never saved, and any other value means off. It
        // is read only in Start.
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

    public void OnPointerDown(PointerEventData eventData)
    {
        // The tutorial hook fires on every tap for as long as this key stays 0.
        if (PlayerPrefs.GetInt(ConstantScript.k_tap_On_Pane_For_Unlock, 0) == 0)  //When user taped the pane for the very first time then this condition is true.
        {
            unlockStoves.tappedOnstoveUnlock();
        }


        // Unlock state is stored per stove under "unlockStove" plus the tag, defaulting to 0
        // (locked). Tapping a stove stored as unlocked does nothing here.
        if (PlayerPrefs.GetInt("unlockStove" + this.transform.tag) == 0) //Is it the tapped pane is imne then next time when we tapped and opened the unlock stove dialogue then this condition is true. next we taped then this condition is false.
        {
            //Sound of the button click
            if (isSoundOn)   //Sound button musc on then if user clicl the button the it will play sound otherwise not.
            {
                buttonSource.PlayOneShot(buttonSound, 1f);
            }

            unlockStoves.unLockStove(gameObject); //Unlock the stove
        }

    }


    // Update is called once per frame
    void Update()
    {


    }
}
