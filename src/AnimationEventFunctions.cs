/*
 * Sets the color of one UI Text, textOfStove, to either white or pure red at a fixed opacity step.
 * Each public parameterless method writes one fixed Color32 and keeps no state, so the steps can
 * be triggered in any order from Unity callbacks.
 */
using UnityEngine;
using UnityEngine.UI;
public class AnimationEventFunctions : MonoBehaviour {

    /// <summary>
    /// Must be assigned before any method runs, since every method writes its color straight to it.
    /// </summary>
    public Text textOfStove;

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    
    public void changeColorOpacityTo100Percent() {

        textOfStove.color = new Color32(255, 255, 255, 255);

    }
    public void changeColorOpacityTo80Percent() {

        // Color32 alpha is a byte from 0 to 255, so 80 percent is 0.8 × 255 = 204, and the lower
        // steps are 153, 102 and 51.
        textOfStove.color = new Color32(255, 255, 255, 204);

    }
    public void changeColorOpacityTo60Percent() {

        textOfStove.color = new Color32(255, 255, 255, 153);
    }
    public void changeColorOpacityTo40Percent() {

        textOfStove.color = new Color32(255, 255, 255, 102);
    }
    public void changeColorOpacityTo20Percent() {

        textOfStove.color = new Color32(255, 255, 255, 51);
    }
    public void changeColorOpacityTo0Percent() {

        textOfStove.color = new Color32(255, 255, 255, 0);
    }

    /// <summary>
    /// The red variants use the same alpha steps but set green and blue to 0.
    /// </summary>
    public void changeColorOpacityTo100PercentForRed() {

        textOfStove.color = new Color32(255, 0, 0, 255);

    }
    public void changeColorOpacityTo80PercentForRed() {
        textOfStove.color = new Color32(255, 0, 0, 204);
    }
    public void changeColorOpacityTo60PercentForRed() {
        textOfStove.color = new Color32(255, 0, 0, 153);
    }
    public void changeColorOpacityTo40PercentForRed() {
        textOfStove.color = new Color32(255, 0, 0, 102);
    }
    public void changeColorOpacityTo20PercentForRed() {
        textOfStove.color = new Color32(255, 0, 0, 51);
    }
    public void changeColorOpacityTo0PercentForRed() {
        textOfStove.color = new Color32(255, 0, 0, 0);
    }

}
