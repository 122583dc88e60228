using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Fills one glass. Child 1 is the fill bar and child 2 the pouring stream. When the fill finishes,
/// the glass is handed to the manager.
/// </summary>
public class Dispencer : MonoBehaviour {

	public bool isGlassFilled;
	public DispencerManager dispencerManager;
	public GameObject dumy;
	public GameObject glassToBeFilled;
	public AudioSource drinkSoundSource;
	public AudioClip drinkSoundClip;
	public bool isSoundOn=true;
	// Use this for initialization
	void Start () {
		int isSoundEnabled=PlayerPrefs.GetInt (ConstantScript.k_Sound_Setting,1);
		if (isSoundEnabled == 1) {
			isSoundOn=true;		
		} else {
			isSoundOn=false;		
		}
	
	}
	// this is the method which fillls the glass
	public void fillingColdDrink(GameObject glass)
		{	

		  // An object named "Item" is the glass itself. Any other object is treated as a holder
		  // whose first child is the glass.
		  if(glass.name!="Item")
		  {
			glassToBeFilled = glass.transform.GetChild (0).gameObject;
		  }
		  else
		  {
			glassToBeFilled=glass;
		  }

			// The glass cannot be dragged away while it is being filled.
			glassToBeFilled.GetComponent<ItemDrag> ().isMovable = false;
			transform.GetChild (1).gameObject.SetActive (true);
			transform.GetChild (2).gameObject.SetActive (true);
			StartCoroutine (startFilling (ConstantScript.k_Glass_Fillinf_Time));
		    if (isSoundOn) {
				drinkSoundSource.PlayOneShot (drinkSoundClip, 1.0f);
			}
			startPouring1 ();
		}

	// this method will start pouring the coldrink
	public void startPouring1()
	{
		transform.GetChild (2).GetComponent<Image> ().sprite = transform.GetChild (2).GetComponent<PouringImages> ().images [0];
		// Scaling dumy to (1,1,1) only serves as a 0.1 s timer. startPouring1 and startPouring2
		// keep swapping the two stream frames until isGlassFilled is set.
		LeanTween.scale (dumy, new Vector3(1,1,1),0.1f).setOnComplete(startPouring2);
	}
	// this method will start pouring the coldrink
	public void startPouring2()
	{
		if (isGlassFilled) {
			stopPouring ();
		} else {
			transform.GetChild (2).GetComponent<Image> ().sprite = transform.GetChild (2).GetComponent<PouringImages> ().images [1];
			LeanTween.scale (dumy, new Vector3(1,1,1),0.1f).setOnComplete(startPouring1);
		}
	}
	// this method will stop the pouring of coldrink
	public void stopPouring()
	{
		transform.GetChild (2).gameObject.SetActive (false);
	}

	// the method which actually will run the filling loop to fill the glass
	IEnumerator startFilling (float time)
		{
			// With time 3 the bar shows 0, 1/3, 2/3 and 1, one step a second. time is expected to
			// be whole seconds, because the loop only ends when it reaches exactly 0.
			float ratioTofillGlass = 0f;
			float ratio2TofillGlass = 1 / time;
			
			while (true) {

				 transform.GetChild (1).GetComponent<Image> ().fillAmount = ratioTofillGlass;
			 	ratioTofillGlass += ratio2TofillGlass;
			if(time==0)
			{
				isGlassFilled=true;
				dispencerManager.glassHasBeenFilled (this.gameObject);
				break;
			} 
			time-=1;
			yield return new WaitForSeconds (1f);
			}	
		}
	// Update is called once per frame
	void Update () {
	
	}
}
