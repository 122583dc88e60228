using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Dispencer reads images[0] and images[1], so at least two sprites are needed.
/// </summary>
public class PouringImages : MonoBehaviour {
	// array to store the pourin images for just a loop pouring
	public Sprite[] images;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
