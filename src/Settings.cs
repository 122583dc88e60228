/*
 * Runs the settings dialogue, which opens and closes with named animation clips and pop sounds.
 * Sound and music are toggled by flipping saved integer flags between 1 and 0, telling
 * MainMenuScript to stop or start audio and swapping the matching icon. It also shows an about
 * page and opens store pages by URL.
 */
using UnityEngine;
using UnityEngine.UI;

public class Settings : MonoBehaviour {

    public GameObject settingDialogue;
    public GameObject aboutUsPage;
    public MainMenuScript mainMenuScript;
    public AudioClip popUp;
    public AudioClip popDown;
    public AudioSource sourceToPlayMusic;

    public Sprite soundOn;
    public Sprite soundOff;
    public Sprite musicOn;
    public Sprite musicOff;

    /// <summary>
    /// This field is read only in Start, so the pop sounds in this class keep the sound setting
    /// from scene start, even after soundToogle changes the saved flag.
    /// </summary>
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

        if(PlayerPrefs.GetInt(ConstantScript.k_Sound_Setting, 1) == 1)
        {
            // The icon paths follow the hierarchy: under the dialogue's first child, child 1 holds
            // the toggles, with music at index 0 and sound at index 1.
            settingDialogue.transform.GetChild(0).GetChild(1).GetChild(1).GetComponent<Image>().sprite = soundOn;
        }
        else
        {
            settingDialogue.transform.GetChild(0).GetChild(1).GetChild(1).GetComponent<Image>().sprite = soundOff;
        }

        if (PlayerPrefs.GetInt(ConstantScript.k_Music_Setting, 1) == 1)
        {
            settingDialogue.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Image>().sprite = musicOn;
        }
        else
        {
            settingDialogue.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Image>().sprite = musicOff;
        }
    }

    public void pressSettingButton()
    {
        // The dialogue is activated first because its Animation cannot play while it is inactive.
        settingDialogue.SetActive(true);

        if(isSoundOn)
        {
            sourceToPlayMusic.PlayOneShot(popUp, 1f);
        }

        Animation anim = settingDialogue.GetComponent<Animation>();

        string animName = anim["Settings dialogue appear"].name;
        anim.Play(animName);
    }
    public void clickOnCross()
    {
        if (isSoundOn)
        {
            sourceToPlayMusic.PlayOneShot(popDown, 1f);
        }

        
        Animation anim = settingDialogue.GetComponent<Animation>();

        // Only the disappear clip is started here; this method leaves the dialogue active.
        string animName = anim["Settings dialogue disappear"].name;
        anim.Play(animName);
    }

    public void soundToogle()
    {
        // A missing key reads as 1, so the first tap turns sound off: 1 becomes 0, audio stops and
        // the off icon is shown. A saved 0 flips back to 1 the same way.
        int tempSoundSetting = PlayerPrefs.GetInt(ConstantScript.k_Sound_Setting, 1);
        if (tempSoundSetting == 1)
        {
            Debug.Log(tempSoundSetting);
            tempSoundSetting = 0;
            mainMenuScript.stopSound();
            PlayerPrefs.SetInt(ConstantScript.k_Sound_Setting, tempSoundSetting);
            settingDialogue.transform.GetChild(0).GetChild(1).GetChild(1).GetComponent<Image>().sprite = soundOff;
        }
        else
        {
            Debug.Log(tempSoundSetting);
            tempSoundSetting = 1;
            mainMenuScript.playSound();
            PlayerPrefs.SetInt(ConstantScript.k_Sound_Setting , tempSoundSetting);
            settingDialogue.transform.GetChild(0).GetChild(1).GetChild(1).GetComponent<Image>().sprite = soundOn;
        }
    }

    public void musicToogle()
    {
        // The music flag flips the same way as the sound flag, using the icon at index 0 and
        // calling stopMusic or playMusic.
        int tempMusicSetting = PlayerPrefs.GetInt(ConstantScript.k_Music_Setting, 1);
        if (tempMusicSetting == 1)
        {
            Debug.Log(tempMusicSetting);
            tempMusicSetting = 0;
            mainMenuScript.stopMusic();
            PlayerPrefs.SetInt(ConstantScript.k_Music_Setting, tempMusicSetting);
            settingDialogue.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Image>().sprite = musicOff;
        }
        else
        {
            Debug.Log(tempMusicSetting);
            tempMusicSetting = 1;
            mainMenuScript.playMusic();
            PlayerPrefs.SetInt(ConstantScript.k_Music_Setting, tempMusicSetting);
            settingDialogue.transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<Image>().sprite = musicOn;
        }
    }

    public void pressedOnMoreAps()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID&hl=en");
    }

    public void pressedOnAboutUs()
    {
        aboutUsPage.SetActive(true);

        if (isSoundOn)
        {
            sourceToPlayMusic.PlayOneShot(popUp, 1f);
        }

        Animation anim = aboutUsPage.GetComponent<Animation>();

        // The about page plays a clip named like the shop's appear clip, so its Animation must
        // hold a clip under that name.
        string animName = anim["Shop dialogue appear"].name;
        anim.Play(animName);
    }

    public void clickOnCrossOfAboutUsPage()
    {
        if (isSoundOn)
        {
            sourceToPlayMusic.PlayOneShot(popDown, 1f);
        }

        // The about page is hidden at once, with no disappear animation.
        aboutUsPage.SetActive(false);
    }

    public void clickOnRateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.melrovik.kitchencookingmadness");
    }
    // Update is called once per frame
    void Update () {
	
	}
}
