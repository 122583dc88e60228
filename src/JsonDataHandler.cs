using UnityEngine;
using LitJson;

public class JsonDataHandler : MonoBehaviour {

    public static string readerJsonData;
    public static JsonData orderData;
    private void Start()
    {
		// Resources.Load returns null if "AllData" is missing, and assets.text then throws.
		// orderData stays null until this Start runs.
		TextAsset assets=(TextAsset)Resources.Load("AllData",typeof(TextAsset));
        readerJsonData = assets.text;
        orderData = JsonMapper.ToObject(readerJsonData);
    }
    // Use this for initialization
    void Awake () {

       

    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
