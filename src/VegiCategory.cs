using UnityEngine;

public class VegiCategory : MonoBehaviour {

    public GameObject[] vegiItem;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
