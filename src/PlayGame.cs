using UnityEngine;
using UnityEngine.Advertisements;

public class PlayGame : MonoBehaviour {
    private void Start()
    {
    }

    /// <summary>
    /// The scene is loaded by name, so it must be in the build under exactly "Play Scene".
    /// </summary>
    public void playGame()
    {
        Application.LoadLevel("Play Scene");
    }

	// Update is called once per frame
	void Update () {
	
	}
}
