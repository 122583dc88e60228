/*
 * Drives the main menu. Start loads the sound and music settings (on when unset), reapplies the
 * trash and plate upgrade visuals, starts the play-button animation and menu music, and begins
 * Google Play sign-in after hooking its result events. Achievement and leaderboard buttons play a
 * click and then open the Google Play screens, calling sign-in first when not signed in. stopSound
 * and playSound push the sound flag into the shop, settings and upgrade scripts, each of which
 * keeps its own copy. The Escape key shows an ad or quits.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuScript : MonoBehaviour {


	public GameObject playButton;

    public AudioSource mainMenuSoundSource;
	public AudioSource soundSourceForButtons;
	public AudioClip buttonSound;
	public Shop shop;
	public Settings settings;


	public TrashUpgradeScript trashUpgradeScript;
	public PlateUpgradeScript plateUpgradeScript;


    public bool isSoundOn;
    public bool isMusicOn;
		
	// Use this for initialization
	void Start ()
	{

		//call of google play functions

		GooglePlayCenterWrapper.onSignInFailedEvent += GoogleGameCenterSignInFailed;
		GooglePlayCenterWrapper.onSignInSucceededEvent += GoogleGameCenterSignInSucceded;


		int sound = PlayerPrefs.GetInt (ConstantScript.k_Sound_Setting,1);
		if (sound==1)
		{
			
			isSoundOn = true;
		}
		else
		{
			isSoundOn = false;
		}

		//upgrade trash and plate

		trashUpgradeScript.trashupgradeFunction ();
		plateUpgradeScript.upgradePlateFunction ();
		int music = PlayerPrefs.GetInt (ConstantScript.k_Music_Setting,1);
		if (music==1)
		{
			isMusicOn = true;

		}
		else
		{
			isMusicOn = false;
		}
				

		//play the play button animation
		Animation aniRef = playButton.GetComponent<Animation> ();
		aniRef.Play ();

		Debug.Log (music);
		if (isMusicOn)
		{
			mainMenuSoundSource.Play ();
            playMusic();

		}
	

		// Sign-in starts only after both result handlers are attached, so its outcome is logged.
		GooglePlayCenterWrapper.beginSignIn ();


	}
	public void GoogleGameCenterSignInFailed()
	{

		Debug.Log ("Sign In Failed....");
	}
	public void GoogleGameCenterSignInSucceded()
	{
	
		Debug.Log ("Sign In Success....");
	}
	public void showAcievements()
	{
		if (isSoundOn) {
			
			soundSourceForButtons.PlayOneShot (buttonSound, 1.0f);
		}
		if (GooglePlayCenterWrapper.isSignedIn ()) {
			GooglePlayCenterWrapper.showAcievements ();
			ConsoliAds.Instance.LogScreen ("Kitchen Cooking Madness: Achievements screen");
		}
		else{
			GooglePlayCenterWrapper.beginSignIn ();
			GooglePlayCenterWrapper.showAcievements ();
			ConsoliAds.Instance.LogScreen ("Kitchen Cooking Madness: Achievements screen");
		}
	}
	public void showLeaderBoards()
	{
		if (isSoundOn) {
			
			soundSourceForButtons.PlayOneShot (buttonSound, 1.0f);
		}
		if (GooglePlayCenterWrapper.isSignedIn ()) {
			GooglePlayCenterWrapper.showLeaderboard (GooglePlayCenterWrapper.leaderboard_kill_board);
			ConsoliAds.Instance.LogScreen ("Kitchen Cooking Madness: Leaderboard screen");
		}
		else{
			GooglePlayCenterWrapper.beginSignIn ();
			GooglePlayCenterWrapper.showLeaderboard (GooglePlayCenterWrapper.leaderboard_kill_board);
			ConsoliAds.Instance.LogScreen ("Kitchen Cooking Madness: Leaderboard screen");
		}
	}
    public void stopMusic()
    {
       

		// These touch only the menu source; isMusicOn is not changed here.
		mainMenuSoundSource.Stop ();

    }

    public void playMusic()
    {
       

        mainMenuSoundSource.Play();
    }
    public void stopSound()
    {
       

		// Only the in-memory flags change here; nothing in this class writes the sound setting to
		// PlayerPrefs.
		shop.isSoundOn = false;
		settings.isSoundOn = false;
		isSoundOn = false;
		trashUpgradeScript.isSoundOn = false;
		plateUpgradeScript.isSoundOn = false;
    }

    public void playSound()
    {
       

		shop.isSoundOn = true;
		settings.isSoundOn = true;
		isSoundOn = true;
		trashUpgradeScript.isSoundOn = true;
		plateUpgradeScript.isSoundOn = true;

       
    }
	// the sign-in events outlive this menu, so a menu of an earlier visit must not stay subscribed
	void OnDestroy () {
		GooglePlayCenterWrapper.onSignInFailedEvent -= GoogleGameCenterSignInFailed;
		GooglePlayCenterWrapper.onSignInSucceededEvent -= GoogleGameCenterSignInSucceded;
	}
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// While ads are still enabled, Escape shows ad 0 instead of quitting; quitting happens
			// only once ads are removed.
			if (!ConsoliGSSUtills.areAdsRemoved ()) { 
				ConsoliGSSUtills.showAd (0);
			} else {
				Application.Quit ();
			}
		}
		
	}
}
