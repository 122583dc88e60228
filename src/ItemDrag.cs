/*
 * Lets the player drag a table item. Beginning a drag spawns a copy of the item under parent, the
 * copy follows the pointer, and on release it is handed to the TableManager to resolve. The
 * manager later calls back to send the copy home, move it onto the trash, or pick it up again from
 * a stove or dispenser. A short coroutine destroys objects that leave the table. The clone field
 * holds whichever object is currently being moved.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ItemDrag : MonoBehaviour, IDragHandler, IEventSystemHandler, IBeginDragHandler, IPointerEnterHandler, IPointerDownHandler, IPointerUpHandler, IEndDragHandler {

	public GameObject clone;
	public GameObject parent;
	public GameObject cloneChild;
	public GameObject cloneChildObject;
	public GameObject trash;
	public GameObject positionObject;
	public string itemAndCatTag;

	public Coroutine[] coroutines;
	public Camera camera;
	public TableItems tableItems;
	public TableManager tableManager;
	public bool isMovable=true;
	// Use this for initialization
	public void Start () {
		
		tableItems = GetComponent<TableItems> ();
			// Needs a scene object named "Table Items" that carries a TableManager;
			// GameObject.Find returns null otherwise.
			tableManager = GameObject.Find ("Table Items").GetComponent<TableManager> ();
			coroutines = new Coroutine[5];
	
		
	}

	public void SetItemAndCategoryTag()
	{
		itemAndCatTag = tableItems.name;
	}


	public void OnPointerEnter(PointerEventData eventData)
	{
		
		SetItemAndCategoryTag ();

	}

	public void OnDrag(PointerEventData eventData)
	{
		if (isMovable) {


			Vector3 mousePos = Input.mousePosition;
			mousePos.z = 100.0f; //distance of the plane from the camera
			// Shifts the target 30 pixels above the pointer before converting the screen point to
			// world space at depth 100.
			mousePos.y = mousePos.y + 30;

			clone.transform.position = camera.ScreenToWorldPoint (mousePos);

		}
	}

	//For Stove item drag
	public void PickItemFromStoveID(GameObject refObject)
	{
		clone = refObject;
		isMovable = true;

	}

	public void PickItemFromDispencerID(GameObject refObject)
	{
		
		isMovable = true;

	}
	public void OnEndDrag(PointerEventData eventData)
	{
		tableManager.itemHasBeenDropedTM (clone.gameObject);

	}

	public void OnBeginDrag(PointerEventData eventData)
	{
		transform.localScale = new Vector3 (1f, 1f, 1f);


		// Copies are made only from an item with no children. The copy gets a child below, so a
		// drag that starts on the copy moves it instead of copying it again.
		if (isMovable&&gameObject.transform.childCount==0) {

			clone = Instantiate (transform.gameObject, transform.position, Quaternion.identity);
		
			clone.name = transform.name;
			// The copy's own ItemDrag points at itself, so drags that start on the copy move that
			// copy.
			clone.GetComponent<ItemDrag> ().clone = clone;

			clone.GetComponent<Image> ().sprite = tableItems.normalSprite;
			clone.GetComponent<Image> ().SetNativeSize ();



			// Centered anchors and pivot make the position set in OnDrag the centre of the copy.
			clone.GetComponent<RectTransform> ().anchorMin = new Vector2 (0.5f, 0.5f);
			clone.GetComponent<RectTransform> ().anchorMax = new Vector2 (0.5f, 0.5f);
			clone.GetComponent<RectTransform> ().pivot = new Vector2 (0.5f, 0.5f);
			clone.transform.SetParent (parent.transform);

				clone.gameObject.transform.localScale = new Vector3 (1f, 1f, 1f);

	


				cloneChild = Instantiate (cloneChildObject, transform.position, Quaternion.identity);
				cloneChild.transform.SetParent (clone.transform);
				cloneChild.transform.localScale = new Vector3 (1f, 1f, 1f);

		

		}

	

	}
	public void PlaceItemOnOriginalPlace(GameObject objRef)
	{
		
		clone = objRef;


		if (tableItems.isOnStove)
		{
			LeanTween.move (clone, positionObject.transform.position, 0.3f);
			clone.transform.localScale = new Vector3 (1f, 1f, 1f);


		} else {

			LeanTween.move (clone, positionObject.transform.position, 0.3f);
			// Off the stove, the object is destroyed once the 0.3 s tween ends; a stove item
			// tweens back and is kept.
			StartCoroutine (WaitForDelete (0.3f));

		}
	



	}

	public void DestroyItem(GameObject  item)
	{
		Destroy (item);
	}


	public void OnPointerDown(PointerEventData eventData)
	{
		
	}

	public void setPositionOnTrash(GameObject trashItem)
	{
		clone = trashItem;
		clone.transform.position = trash.transform.position;

	}

	public void OnPointerUp(PointerEventData eventData)
	{
		
	}

	public void doTrashAutoTrashItem(GameObject autoTrashItem)
	{
		
		clone = autoTrashItem;
		LeanTween.move (clone, trash.transform.position, 0.3f);
		StartCoroutine (WaitForDelete (0.3f));
	}
		
	IEnumerator WaitForDelete(float waitTime)
	{
		yield return new WaitForSeconds (waitTime);

		Destroy (clone);
	}
}
