using UnityEngine;

public class IsThingsUnLocked : MonoBehaviour {
	public GameManager gameManager;
	// Use this for initialization
	void Start () {



	}

	/// <summary>
	/// Stove keys are "unlockStove0" to "unlockStove2" and default to 0; stove numbers passed on
	/// are 1 to 3.
	/// </summary>
	public void isThingsUnLoked()
	{

		//code to unlock stoves if unlocked

		for (int i = 0; i < 3; i++) 
		{
			if (PlayerPrefs.GetInt ("unlockStove"+i) == 1) {
				gameManager.doUnlockStoves (i+1);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
