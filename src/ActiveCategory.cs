using UnityEngine;
public class ActiveCategory : MonoBehaviour {

    /// <summary>
    /// CategorySelection sets this so that it matches SetActive: exactly one of the three
    /// categories is true after each selection.
    /// </summary>
    public bool isActive = false;

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
