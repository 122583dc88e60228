using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Per-item data for the table and stove: category flags, cooking state and the sprites for each
/// stage.
/// </summary>
public class TableItems : MonoBehaviour {

    /// <summary>
    /// Hides the inherited Object.name, so assigning it leaves the GameObject's own name unchanged.
    /// </summary>
    public string name;                         // Name of the Pane
    public Sprite tableItemSprite;              // Main Sprite that is on table
    public Sprite normalSprite;                 // Image for when pane is cooking and meat is not cooked
    public Sprite cookedSprite;                 // Image that has to be cooked
    public Sprite burnedSprite;                 // Image that has been burned while cooked.

    /// <summary>
    /// Hides the inherited string Component.tag. this.tag inside this class reads this int.
    /// </summary>
    public int tag;                             // Tag for knowing the exact pane type.
    /// <summary>
    /// Stays 3 unless set in the inspector.
    /// </summary>
    public int categoryTag = 3;
    public bool isMeat;                         // Meat Pane Tag
    public bool isSeaFood;                      // SeaFood Pane Tag
    public bool isVegitable;                    // Vegitable Pane Tag
    public bool isColdDrink;                    // If the Item is a Cold drink.
    public bool isCook;                         // is Food that is on the ather to cook

    public bool isBurn;                         // is foot that is on the stove is burned
    public bool isCookable;                     // is item on the table is cookable
    public bool isOnStove;                      // Flag for seeing the item has been placed on the stove.
    public bool isDispencerItem;                // if the item is on a dispencer and please needs to fill glass.
    public bool isSauce;                        // if the item is sause.
    public bool doChangesOnStove;               // if we have to do changes on the stove.

    /// <summary>
    /// Defaults to unlocked. CategorySelection plays the reveal only for items left false, then
    /// sets them true.
    /// </summary>
    public bool isUnlocked = true;

    public string imageFirstName;               // first naem of the sprite
    public string imageMiddleName;              // middle image of the sprite
    public string imageLastName;                // last first name of the sprite
    public Sprite orderImage;
    public Sprite foodOrder;

    public Sprite[] animationImages;
    
    public Vector2[] stovePositions;            // Stove Position FOr each item, * array contains 3 value's
        // Use this for initialization
	void Start () {
        // Overwrites any inspector value with "tag-categoryTag". For example, tag 4 and
        // categoryTag 3 give "4-3".
        name = this.tag + "-" + categoryTag;
	}
    public void set_fillOrigin(int a) {

    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
