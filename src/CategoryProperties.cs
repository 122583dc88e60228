using UnityEngine;
using UnityEngine.UI;

public class CategoryProperties : MonoBehaviour {

    /// <summary>
    /// Assigned in the inspector. Nothing in this class fills or checks it, so it may be null.
    /// </summary>
    public Sprite categoryImage;


	// Use this for initialization
	void Start () {
	   
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
