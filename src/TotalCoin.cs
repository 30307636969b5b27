using UnityEngine;

public class TotalCoin : MonoBehaviour {

    public UILabel Coins;
    public static int TotalCoins;

	void Start ()
    {
        // Loads the saved total into the static that the shop shares. A missing key gives 0.
        TotalCoins = PlayerPrefs.GetInt("TotalCoin");
        Coins.text = "" + TotalCoins;
        
	}
	

	void Update () 
    {

        // Follows the saved total after a purchase or a Reset in the shop.
        Coins.text = "" + PlayerPrefs.GetInt("TotalCoin");
       
	
	}


}
