using UnityEngine;

/// <summary>
/// One order slot. It holds the expected item name and whether that item was served. A name of " "
/// marks a slot already used.
/// </summary>
public class PlatePlacedItems : MonoBehaviour {

	public string itemPlacedName;
	public bool isFilled;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
