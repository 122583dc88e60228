/*
 * Opens external pages in the device's browser or store app, with one public handler per UI
 * button, each passing a fixed address to Application.OpenURL; Start and Update are empty.
 */
using UnityEngine;

public class AboutUs : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	public void clickOnFbButton()
	{
		Application.OpenURL("https://www.facebook.com/examplegamestudio");
	}
	public void clickOnTwitterButton()
	{
		Application.OpenURL("https://twitter.com/examplegamestudio");
	}
	public void clickOnYoutubeButton()
	{
		Application.OpenURL ("https://www.youtube.com/channel/YOUR_CHANNEL_ID");
	}
	public void clickOnMoreGamesButton()
	{
		Application.OpenURL ("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
	}

	// Update is called once per frame
	void Update () {
		
	}
}
