/*
 * When Escape is released while the shop is active, this reopens the menu and hides the shop.
 */
using UnityEngine;

public class bACK : MonoBehaviour 
{

    public GameObject Menu, Shop;

	void Start () 
    {
        Heyzap.start(0);
	}
	
	
	void Update () 
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (Shop.activeInHierarchy)
            {
                Menu.SetActive(true);
                Shop.SetActive(false);
            }
        }
	}
}
