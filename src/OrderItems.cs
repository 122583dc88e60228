using UnityEngine;

/// <summary>
/// One order slot's data, copied from the ordered item's TableItems by Order.PopulateOrder.
/// </summary>
[System.Serializable]
public class OrderItems {

	public int tag;
	public int categoryTag;
	public string imageFirstName;
	public string imageMiddleName;
	public string imageLastName;
	public string imageName;
	public Sprite orderImage;
	public Sprite orderImageOfItem;
	public Animator imageAnimation;
}
