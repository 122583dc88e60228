using UnityEngine;

/// <summary>
/// Inspector data for one stove: its name, time and image.
/// </summary>
public class StoveProperties : MonoBehaviour
{

    public string name;
    public int time;
    public Sprite stoveImage;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
