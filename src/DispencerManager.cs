using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// dispencers and glasses share one index, which is the numeric tag of a drink item.
/// </summary>
public class DispencerManager : MonoBehaviour {

	public GameObject[] dispencers;
	public GameObject[] glasses;
	public GameManager gameManager;
	// Use this for initialization
	void Start () {
	
	}
	// the method which will be invoked when cold drink order is taken
	public void fillColdDrinkDM(GameObject unlockedItem)
	{
	  // The item tag must parse as an integer index into dispencers, or int.Parse throws.
	  dispencers[int.Parse(unlockedItem.tag)].transform.GetChild(0).gameObject.SetActive(true);
	  dispencers[int.Parse(unlockedItem.tag)].GetComponent<Dispencer>().fillingColdDrink(unlockedItem);
	}
		
	// the method will be called once the cold drink has been placed on plate
	public void fillColdDrinkAfterServeDM(int referenceOfGlass)
	{
		// The flag and the bar are reset first, so the new pour loop runs and the bar starts from
		// empty.
		dispencers[referenceOfGlass].GetComponent<Dispencer>().isGlassFilled=false;
		dispencers[referenceOfGlass].transform.GetChild (1).GetComponent<Image> ().fillAmount = 0.0f;
		dispencers[referenceOfGlass].GetComponent<Dispencer>().fillingColdDrink(glasses[referenceOfGlass]);
	}
	// the method will be called once the drink has been completely filled
	public void glassHasBeenFilled(GameObject glass)
	{
		// This passes on the glass that was filled, not the dispenser.
		gameManager.PickItemFromDispencer (glass.GetComponent<Dispencer> ().glassToBeFilled);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
