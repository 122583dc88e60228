/*
 * Drives the end-of-game panel. runAnimation submits GameManager's score to the leaderboard, may
 * show an ad and plays the panel clip. countCoins, countOrders and counHightScore start coroutines
 * that step three Text fields up to their totals. The score count pauses the game by zeroing
 * Time.timeScale, and the home and play buttons restore it before loading a scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameOver : MonoBehaviour {
		
		public AudioClip counting;
		public AudioClip buttonSound;
		public AudioSource sourceToPlaySound;
		public GameManager gameManager;
		public bool isSoundOn=true;
		// Use this for initialization
		void Start () {
		
		// A missing setting reads as 1, so sound is on unless something else was stored.
		int isSoundEnabled=PlayerPrefs.GetInt (ConstantScript.k_Sound_Setting,1);
		if (isSoundEnabled == 1) {
			isSoundOn=true;		
		} else {
			isSoundOn=false;		
		}

	}
		
		//method for running the animation
		public void runAnimation()
		{
		  int userScoreToPost=gameManager.getScore();
		GooglePlayCenterWrapper.SubmitScore(GooglePlayCenterWrapper.leaderboard_kill_board,userScoreToPost);

		// Both branches show the same ad unless ads were removed; only the stored flag differs,
		// flipping between 0 and 1 on each game over.
		int callingAds=PlayerPrefs.GetInt(ConstantScript.k_callingAds,0);
		if(callingAds==0)
		{
			if(!ConsoliGSSUtills.areAdsRemoved()){
				ConsoliGSSUtills.showAd (2);
			}
			PlayerPrefs.SetInt(ConstantScript.k_callingAds,1);
		}
		else
		{
			if(!ConsoliGSSUtills.areAdsRemoved()){
				ConsoliGSSUtills.showAd (2);
			}
			PlayerPrefs.SetInt(ConstantScript.k_callingAds,0);
		}
		gameManager.setCullingMaskOutOfParticles();
		Animation anim = transform.GetComponent<Animation> ();

		string clipName = anim ["Game Over anim"].name;
		anim.Play (clipName);
		}
		
		// method for counting the  coins 
		public void countCoins()
		{
		// The counting sound runs on its own three-second timer, apart from how long the count
		// itself takes.
		StartCoroutine (runCounting (0.01f));
		StartCoroutine (playSound (3.0f));
		}

		// method for playing the sound untill the coins are being counted on screen
		IEnumerator playSound(float time)
		{
			while(true)
			{
				
			 if (isSoundOn) {
				sourceToPlaySound.PlayOneShot (counting,0.5f);
				}
			// time drops 0.1 per pass with a 0.1-second wait, so a start of 3.0 plays the sound
			// about 30 times.
			time-=0.1f;
			if(time<=0)
			{
			  break;
			}
			yield return new WaitForSeconds(0.1f);
			}
		}
		// method to perform the actual counting
		IEnumerator runCounting(float time)
		{
			int totalCoins=PlayerPrefs.GetInt(ConstantScript.k_Total_Coins,0);
			// The count rises in twenty equal steps. With 100 coins the step is 5, and the pass
			// that reaches 100 writes the total and stops. With 105 the last step shows 100 and
			// the line after the loop writes 105. Under 20 coins the step is 0.
			int coinsToShowDivision=totalCoins/20;
			int coinsToShow=coinsToShowDivision;
			
			for(int i=0;i<20;i++)
			{
				// The third index in this child path picks the field: 0 for coins here, 1 for
				// orders and 2 for score. Reordering the panel's children changes which number
				// lands where.
				transform.GetChild (0).GetChild (1).GetChild (0).GetChild (0).GetComponent<Text> ().text = coinsToShow.ToString ();
				if(coinsToShow>=totalCoins)
				{
					showOriginalCoins(totalCoins);
					break;
				}
				coinsToShow=coinsToShow+coinsToShowDivision;
				yield return new WaitForSeconds(time);	
			}
			// manual implementation
			transform.GetChild (0).GetChild (1).GetChild (0).GetChild (0).GetComponent<Text> ().text = totalCoins.ToString();
			transform.GetChild (0).GetChild (1).GetChild (0).GetChild (0).transform.localScale=new Vector3(1,1,1);
		}
		public  void showOriginalCoins(int totalCoins)
		{

			Debug.Log (totalCoins);
			transform.GetChild (0).GetChild (1).GetChild (0).GetChild (0).GetComponent<Text> ().text = totalCoins.ToString ();
		}

		public void countOrders()
		{
			
			StartCoroutine (runCountingOfOrders (0.1f));
			
		}
		
		IEnumerator runCountingOfOrders(float time)
		{
			
			int servedOrders=gameManager.getOrderCounter();
			// Orders use only two steps. With 7 served the step is 3, so the loop shows 3 and then
			// 6, and the line after the loop writes 7.
			int servedOrdersToShowDivision=servedOrders/2;
			int ordersToShow=servedOrdersToShowDivision;
			
			for(int i=0;i<2;i++)
			{
				transform.GetChild (0).GetChild (1).GetChild (1).GetChild (0).GetComponent<Text> ().text = ordersToShow.ToString ();
				if(ordersToShow>=servedOrders)
				{
					showOriginalOrders(servedOrders);
					break;
				}
				ordersToShow=ordersToShow+servedOrdersToShowDivision;
				yield return new WaitForSeconds(time);	
			}
			// manual implementation
			transform.GetChild (0).GetChild (1).GetChild (1).GetChild (0).GetComponent<Text> ().text = servedOrders.ToString();
			transform.GetChild (0).GetChild (1).GetChild (1).GetChild (0).transform.localScale=new Vector3(1,1,1);
		}
		public  void showOriginalOrders(int totalOrders)
		{
			
			Debug.Log (totalOrders);
			transform.GetChild (0).GetChild (1).GetChild (1).GetChild (0).GetComponent<Text> ().text = totalOrders.ToString ();
		}

		public void counHightScore()
		{
			StartCoroutine (runCountingOfScore (0.01f));
		}
		IEnumerator runCountingOfScore(float time)
		{
			
			int scoreAchieved=gameManager.getScore();
			int scoreToShowDivision=scoreAchieved/25;
			int scoreToShow=scoreToShowDivision;
			
			for(int i=0;i<25;i++)
			{
				transform.GetChild (0).GetChild (1).GetChild (2).GetChild (0).GetComponent<Text> ().text = scoreToShow.ToString ();
				if(scoreToShow>=scoreAchieved)
				{
					showOriginalScore(scoreAchieved);
					break;
				}
				scoreToShow=scoreToShow+scoreToShowDivision;
				yield return new WaitForSeconds(time);	
			}
			// manual implementation
			transform.GetChild (0).GetChild (1).GetChild (2).GetChild (0).GetComponent<Text> ().text = scoreAchieved.ToString();
			transform.GetChild (0).GetChild (1).GetChild (2).GetChild (0).transform.localScale=new Vector3(1,1,1);
			// Freezes scaled time once the score is shown, so any WaitForSeconds still pending on
			// this panel stalls until timeScale rises again.
			Time.timeScale = 0.0f;
		}
		public  void showOriginalScore(int scoreAchieved)
		{
			Debug.Log (scoreAchieved);
			transform.GetChild (0).GetChild (1).GetChild (2).GetChild (0).GetComponent<Text> ().text = scoreAchieved.ToString ();			
		}


	public void pressedOnHomeButton()
	{
		// Restores the time scale that the score count set to 0.
		Time.timeScale = 1.0f;
		if (isSoundOn) {
			sourceToPlaySound.PlayOneShot (buttonSound,1.0f);	
		}
		Application.LoadLevel ("Main Menu");
	}

	public void pressedOnPlayButton()
	{
		Time.timeScale = 1.0f;
		if (isSoundOn) {
			sourceToPlaySound.PlayOneShot (buttonSound,1.0f);	
		}
		Application.LoadLevel ("Play Scene");
	}

	public void pressedOnLeaderBoard()
	{
		if (isSoundOn) {
			sourceToPlaySound.PlayOneShot (buttonSound,1.0f);
		}
		GooglePlayCenterWrapper.showLeaderboard(GooglePlayCenterWrapper.leaderboard_kill_board);
		ConsoliAds.Instance.LogScreen("Kitchen Cooking Madness: Leaderboard score screen");
	}

	void Update () {
	
	}
	
}
