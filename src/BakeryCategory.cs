using UnityEngine;

public class BakeryCategory : MonoBehaviour {

    /// <summary>
    /// Assigned in the inspector. Nothing in this class fills or checks it, so it may be empty.
    /// </summary>
    public GameObject[] bakeryItem;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
