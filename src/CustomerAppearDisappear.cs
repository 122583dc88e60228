/*
 * Drives one customer's appearance and exit: showing it plays a random voice-over (when sound is
 * on) and an appear clip, and hiding it plays a disappear clip. Two callbacks pass the object's
 * tag to CustomerManager as the customer number, one to collect the order and one to collect coins
 * after deactivating the customer.
 */
using UnityEngine;

public class CustomerAppearDisappear : MonoBehaviour {

    public CustomerManager customerManager;

    public AudioClip[] voiceOvers;
    public AudioSource voiceOverSource;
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
    }

    public void runCustomerAppearAnimation()
    {

        // The sound flag is read again on every appearance, not only in Start, so a change saved
        // after the scene loaded still applies; a missing key counts as on.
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
            int soundsInTotal = voiceOvers.Length;
            // The integer Random.Range excludes its upper bound, so with three clips the index is
            // 0, 1 or 2.
            int indexOfSoundToBePlayed = UnityEngine.Random.Range(0, soundsInTotal);

            voiceOverSource.clip = voiceOvers[indexOfSoundToBePlayed];
            voiceOverSource.PlayOneShot(voiceOvers[indexOfSoundToBePlayed], 1f);
        }

        // The object is activated first because an Animation on an inactive object does not play.
        transform.gameObject.SetActive(true);

        Animation anim = transform.GetComponent<Animation>();

        // Clip names come from the object's name, so an object named "C1" must own clips "C1 anim"
        // and "C1 dis appear".
        string animName = anim[transform.name + " anim"].name;
        anim.Play(animName);
    }

    public void runCustomerDisAppearAnimation()
    {
        Animation anim = transform.GetComponent<Animation>();

        string animName = anim[transform.name + " dis appear"].name;
        anim.Play(animName);
    }

    public void collectCoins()
    {
        transform.gameObject.SetActive(false);
        customerManager.collectCoinsCM(transform.tag);
    }

    public void CustomerAppeard()
    {
        customerManager.collectOrder(transform.tag);
    }

    // Update is called once per frame
    void Update () {
	
	}
}
