using UnityEngine;

public class MeatCategory : MonoBehaviour {

    public GameObject[] meatItem;

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
