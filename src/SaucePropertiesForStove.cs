using UnityEngine;
using UnityEngine.UI;

public class SaucePropertiesForStove : MonoBehaviour {

    public string name;                         //name 
    public Sprite[] sauceImages;

	// Use this for initialization
	void Start () {
	   
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
