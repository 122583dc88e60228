using UnityEngine;

public class StoveTrigger : MonoBehaviour
{
    public GameObject draggedItem;
    public bool isTrigger = false;

    /// <summary>
    /// Only food (isCookable) or sauce counts as a drop candidate for this pan.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other) //When any object in trigger of pane than this method will call
    {

        if (other.gameObject.GetComponent<TableItems>().isCookable || other.gameObject.GetComponent<TableItems>().isSauce) //If the draged object is sauce or food then this block will execute
        {
            // The highlight on child 1 shows only for food over an empty pan, never for sauce.
            if (other.gameObject.GetComponent<TableItems>().isCookable && this.transform.GetComponent<Pane>().isFilled == false)
            {
                this.transform.GetChild(1).gameObject.SetActive(true);
            }
            isTrigger = true;
            // draggedItem is not cleared on exit, so it still holds the last item that entered.
            draggedItem = other.gameObject;
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.GetComponent<TableItems>().isCookable || other.gameObject.GetComponent<TableItems>().isSauce) //If the draged object is sauce or food then this block will execute
        {
            if (other.gameObject.GetComponent<TableItems>().isCookable && this.transform.GetComponent<Pane>().isFilled == false)
            {
                this.transform.GetChild(1).gameObject.SetActive(false);
            }
            isTrigger = false;
        }
    }

    void Update()
    {

    }
}
