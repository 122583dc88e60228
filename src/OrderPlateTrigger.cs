/*
 * Raises isTrigger while a 2D collider overlaps this plate, and restores unit scale on exit.
 */
using UnityEngine;

public class OrderPlateTrigger : MonoBehaviour {

	public bool isTrigger;

	void OnTriggerEnter2D(Collider2D other)
	{
	  isTrigger = true;
	}
	void OnTriggerExit2D(Collider2D other)
	{
	  transform.localScale=new Vector3 (1F, 1F,1F);
	  isTrigger = false;
	}
}
