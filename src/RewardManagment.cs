using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps the saved coin total (ConstantScript.k_Total_Coins) and shows it on the kitchen's coin text.
/// </summary>
public class RewardManagment : MonoBehaviour {

	public Text coinsText;

	// Use this for initialization
	void Start () {
		showReward (PlayerPrefs.GetInt (ConstantScript.k_Total_Coins, 0));
	}

	public void rewardCalculationCM(GameObject orderReference)
	{
		int totalCoins = PlayerPrefs.GetInt (ConstantScript.k_Total_Coins, 0) + orderReference.GetComponent<Order> ().reward;
		ConstantScript.CollectionOfCoins (totalCoins);
		showReward (totalCoins);
	}

	public void deductCoins(int numberOfCoins)
	{
		int totalCoins = PlayerPrefs.GetInt (ConstantScript.k_Total_Coins, 0) - numberOfCoins;
		ConstantScript.CollectionOfCoins (totalCoins);
		showReward (totalCoins);
	}

	public void showReward(int coins)
	{
		coinsText.text = coins.ToString ();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
