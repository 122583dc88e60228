/*
 * Uses the same opacity steps as the text version, applied to one UI Image: each public
 * parameterless method writes white with a fixed alpha, from 255 down to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnimationEventFunctionsForImages : MonoBehaviour {

    /// <summary>
    /// Must be set before any step method is called, because each one writes to it directly.
    /// </summary>
    public Image imageForAnimations;


    // Use this for initialization
	void Start () {
	    
	}
    public void changeColorOpacityTo100Percent()
    {

        imageForAnimations.color = new Color32(255, 255, 255, 255);

    }
    public void changeColorOpacityTo80Percent()
    {

        imageForAnimations.color = new Color32(255, 255, 255, 204);

    }
    public void changeColorOpacityTo60Percent() {

        imageForAnimations.color = new Color32(255, 255, 255, 153);
    }
    public void changeColorOpacityTo40Percent() {

        imageForAnimations.color = new Color32(255, 255, 255, 102);
    }
    public void changeColorOpacityTo20Percent() {

        imageForAnimations.color = new Color32(255, 255, 255, 51);
    }
    public void changeColorOpacityTo0Percent() {

        imageForAnimations.color = new Color32(255, 255, 255, 0);
    }
	// Update is called once per frame
	void Update () {
	
	}
}
