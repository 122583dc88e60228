/*
 * Forwards item actions to other components. Most methods look up the ItemDrag on the object they
 * are given and call the matching method with that same object. itemHasBeenDropedTM passes the
 * drop to GameManager instead.
 */
using UnityEngine;

public class TableManager : MonoBehaviour {

    public GameManager gameManager;
    // Use this for initialization
	void Start () {
        
	}

    public void PickItemFromStoveTM(GameObject cookedItem) {
        // Every object passed to the ItemDrag forwarders must carry an ItemDrag, or the call after
        // GetComponent throws.
        cookedItem.GetComponent<ItemDrag>().PickItemFromStoveID(cookedItem);
    }
    public void PickItemFromDispencerTM(GameObject filledGlass) {
        filledGlass.GetComponent<ItemDrag>().PickItemFromDispencerID(filledGlass);
    }

    public void PlaceItemOnOriginalPlaceTM(GameObject notMatchedItem) {
        notMatchedItem.GetComponent<ItemDrag>().PlaceItemOnOriginalPlace(notMatchedItem);
    }
    public void itemHasBeenDropedTM(GameObject dropedItem) {
        // This is the one method that reaches GameManager rather than the item itself.
        gameManager.itemHasBeenDropedGM(dropedItem);
    }
    public void itemHasBeenDestroyTM(GameObject stoveItem) {
        stoveItem.GetComponent<ItemDrag>().DestroyItem(stoveItem);
    }
    public void itemOnTrashTM(GameObject trashItem) {
        trashItem.GetComponent<ItemDrag>().setPositionOnTrash(trashItem);
    }
    public void trashAutoTrashItem(GameObject stoveItemForAutoTrash) {
        stoveItemForAutoTrash.GetComponent<ItemDrag>().doTrashAutoTrashItem(stoveItemForAutoTrash);
    }

	// Update is called once per frame
	void Update () {
	
	}
}
