/*
 * Relays customer events by number: a numeric string picks an entry of customers to play its
 * appear or disappear animation, and order and coin collections go on to GameManager unchanged.
 */
using UnityEngine;

public class CustomerManager : MonoBehaviour {

    public GameManager gameManager;
    public GameObject[] customers;
    
    // Use this for initialization
    void Start()
    {
    }

    public void callCustomerCM(string customerNumber)
    {
        // int.Parse throws on a non-numeric string, and the result must be a valid index, so "2"
        // needs at least three customers.
        customers[int.Parse(customerNumber)].GetComponent<CustomerAppearDisappear>().runCustomerAppearAnimation();
    }

    public void collectOrder(string customerNumber)
    {
        gameManager.collectOrderGM(customerNumber);
    }

    public void collectCoinsCM(string customerNumber)
    {
        gameManager.collectCoinsGM(customerNumber);
    }

    public void disAppearCustomerCM(string customerNumber)
    {
        customers[int.Parse(customerNumber)].GetComponent<CustomerAppearDisappear>().runCustomerDisAppearAnimation();
    }

    // Update is called once per frame
    void Update () {
	
	}
}
