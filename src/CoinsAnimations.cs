/*
 * Drives one coin animation: playAnimationOfCoins activates this object and plays the Animation on
 * Coins, and coinsCollected reports this object back through the manager.
 */
using UnityEngine;
using UnityEngine.UI;
public class CoinsAnimations : MonoBehaviour {


    public GameObject Coins;
    /// <summary>
    /// Must be set for coinsCollected to reach GameManager.
    /// </summary>
    public CoinsAnimationManager coinsAnimationManager;

	// Use this for initialization
	void Start () {
	    
	}
    public void playAnimationOfCoins() {

        // Activates this object before playing the animation on Coins.
        this.transform.gameObject.SetActive(true);
        Animation coinsAnimation = Coins.GetComponent<Animation>();
        coinsAnimation.Play();
    }
    public void coinsCollected() {
        coinsAnimationManager.coinsColledtedCAM(this.gameObject);
    }
	// Update is called once per frame
	void Update () {
	
	}
}
