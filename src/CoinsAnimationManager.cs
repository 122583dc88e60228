/*
 * Routes coin events between the game manager and the per-customer coin objects. collectCoins
 * starts the animation whose index is parsed from customerNumber, and coinsColledtedCAM hands a
 * finished coin object to GameManager.
 */
using UnityEngine;
using UnityEngine.UI;
public class CoinsAnimationManager : MonoBehaviour {

    public GameObject[] coins;
    public GameManager gameManager;

	// Use this for initialization
	void Start () {
	    
	}
    public void collectCoins(string customerNumber) {
        
        // int.Parse throws on non-numeric text, and the parsed number is used directly as a
        // 0-based index into coins.
        coins[int.Parse(customerNumber)].GetComponent<CoinsAnimations>().playAnimationOfCoins();
    }
    public void coinsColledtedCAM(GameObject coinsRef) {
        gameManager.coinsColledtedGM(coinsRef);
    }
	// Update is called once per frame
	void Update () {
	
	}
}
