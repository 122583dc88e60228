using UnityEngine;

public class SettingDialogue : MonoBehaviour {
    // Use this for initialization
    void Start () {
	
	}

    /// <summary>
    /// Settings.clickOnCross only plays the disappear clip and never deactivates the dialogue.
    /// Hiding it depends on this method being called.
    /// </summary>
    public void dialogueAnimationCompleted()
    {
        gameObject.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
