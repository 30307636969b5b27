/*
 * Runs a shop for five power-ups whose whole state is kept in PlayerPrefs. Each item has a level,
 * a price and an effect value under its own keys, and all items share the TotalCoin balance. Start
 * loads every value. Update reads levels and coins again each frame, shows the mark for each
 * item's level while that item's sprite is active, and labels each item with its price or "Max".
 * Each ShopClick handler buys one level: it deducts the price, doubles the price, raises the level
 * and the effect, saves each one, and then swaps the level marks. OnReset wipes all saved data and
 * reloads, and OnNoMoneyClick closes the shortfall prompt.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class panelShop : MonoBehaviour 
{

    public GameObject FlySprite;
    public GameObject RushSprite;
    public GameObject BoostSprite;
    public GameObject MagnetSprite;
    public GameObject DoubleCoinSprite;

    /// <summary>
    /// Levels run from 0 to 4 and index the matching Level array, so each of those arrays needs at
    /// least five entries.
    /// </summary>
    int FlyLevel;
    int RushLevel;
    int BoostLevel;
    int MagnetLevel;
    int DoubleCoinLevel;

    /// <summary>
    /// This is the price of the next level: 500, 1000, 2000 and 4000 for levels 0 to 3, doubled by
    /// each purchase.
    /// </summary>
    int FlyItemPrice;
    int RushItemPrice;
    int BoostItemPrice;
    int MagnetItemPrice;
    int DoubleCoinItemPrice;

    /// <summary>
    /// A copy of the saved balance, refreshed in every Update and used only for the label.
    /// </summary>
    int coin;

    /// <summary>
    /// Each purchase adds 0.05 to Fly energy, 1.5 to Rush energy and 1 to each of the three
    /// time-outs.
    /// </summary>
    float FlyEnergyReduction;
    float RushEnergyReduction;
    float MagnetTimeOut;
    float BoostTimeOut;
    float DoubleCoinTimeOut;


    public UILabel FlyShop;
    public UILabel RushShop;
    public UILabel BoostShop;
    public UILabel MagnetShop;
    public UILabel DoubleCoinShop;
    public UILabel TotalCoinShop;

    /// <summary>
    /// Indexed by level; this class switches only the mark for the current level.
    /// </summary>
    public GameObject[] LevelFly;
    public GameObject[] LevelRush;
    public GameObject[] LevelBoost;
    public GameObject[] LevelMagnet;
    public GameObject[] LevelDoubleCoin;

    /// <summary>
    /// Shown when the balance can't cover a price; OnNoMoneyClick hides it.
    /// </summary>
    public GameObject OnNoMoney;


	void Start () 
	{
        // A missing level key reads as 0.
        FlyLevel = PlayerPrefs.GetInt("FlyLevel");
        RushLevel = PlayerPrefs.GetInt("RushLevel");
        BoostLevel = PlayerPrefs.GetInt("BoostLevel");
        MagnetLevel = PlayerPrefs.GetInt("MagnetLevel");
        DoubleCoinLevel = PlayerPrefs.GetInt("DoubleCoinLevel");

        // A purchase saves the next level's price; a missing price key gives 500, the first one.
        FlyItemPrice = PlayerPrefs.GetInt("FlyItemPrice", 500);
        RushItemPrice = PlayerPrefs.GetInt("RushItemPrice", 500);
        BoostItemPrice = PlayerPrefs.GetInt("BoostItemPrice", 500);
        MagnetItemPrice = PlayerPrefs.GetInt("MagnetItemPrice", 500);
        DoubleCoinItemPrice = PlayerPrefs.GetInt("DoubleCoinItemPrice", 500);

        // These effect values are only written here and by the purchase handlers, and are only
        // read in Start.
        FlyEnergyReduction = PlayerPrefs.GetFloat("FlyEnergy");
        RushEnergyReduction = PlayerPrefs.GetFloat("RushEnergy");
        BoostTimeOut    = PlayerPrefs.GetFloat("Boost");
        MagnetTimeOut = PlayerPrefs.GetFloat("Magnet");
        DoubleCoinTimeOut = PlayerPrefs.GetFloat("DoubleCoin");
	}

	void Update () 
	{
        // Levels are read again every frame so the indicators follow the saved values. Prices are
        // only read in Start, which Reset runs again.
        FlyLevel = PlayerPrefs.GetInt("FlyLevel");
        RushLevel = PlayerPrefs.GetInt("RushLevel");
        BoostLevel = PlayerPrefs.GetInt("BoostLevel");
        MagnetLevel = PlayerPrefs.GetInt("MagnetLevel");
        DoubleCoinLevel = PlayerPrefs.GetInt("DoubleCoinLevel");

        //Fly
        if (FlySprite.activeInHierarchy)
        {
            // When the sprite is hidden, this branch hides the mark on the next frame, because it
            // runs every frame.
            LevelFly[FlyLevel].SetActive(true);
        }

        else
        {
            LevelFly[FlyLevel].SetActive(false);
        }

        //Rush
        if (RushSprite.activeInHierarchy)
        {
            LevelRush[RushLevel].SetActive(true);
        }

        else
        {
            LevelRush[RushLevel].SetActive(false);
        }

        //Boost
        if (BoostSprite.activeInHierarchy)
        {
            LevelBoost[BoostLevel].SetActive(true);
        }

        else
        {
            LevelBoost[BoostLevel].SetActive(false);
        }

        //Magnet
        if (MagnetSprite.activeInHierarchy)
        {
            LevelMagnet[MagnetLevel].SetActive(true);
        }

        else
        {
            LevelMagnet[MagnetLevel].SetActive(false);
        }

        //DC
        if (DoubleCoinSprite.activeInHierarchy)
        {
            LevelDoubleCoin[DoubleCoinLevel].SetActive(true);
        }

        else
        {
            LevelDoubleCoin[DoubleCoinLevel].SetActive(false);
        }

        // Keeps the static balance equal to the saved one, so a purchase handler deducts from the
        // saved value.
        TotalCoin.TotalCoins = PlayerPrefs.GetInt("TotalCoin");
        coin = PlayerPrefs.GetInt("TotalCoin");
        TotalCoinShop.text = "" + coin;

    //prices

        FlyShop.text =                      FlyLevel            < 4 ? "" + FlyItemPrice             : "Max";
        RushShop.text =                     RushLevel           < 4 ? "" + RushItemPrice            : "Max";
        BoostShop.text =                    BoostLevel          < 4 ? "" + BoostItemPrice           : "Max";
        MagnetShop.text =                   MagnetLevel         < 4 ? "" + MagnetItemPrice          : "Max";
        DoubleCoinShop.text =               DoubleCoinLevel     < 4 ? "" + DoubleCoinItemPrice      : "Max";

	}

   #region Purchase Power-Up

    void FlyShopClick()
    {
        // At level 4 a click does nothing, and the prompt does not appear either.
        if (FlyLevel < 4)
        {
            // Compares against the saved balance; an equal balance is enough and leaves 0.
            if (FlyItemPrice <= PlayerPrefs.GetInt("TotalCoin"))
            {
                // Example: with 1200 saved and a price of 1000, the balance becomes 200 and the
                // next price 2000.
                TotalCoin.TotalCoins -= FlyItemPrice;
                PlayerPrefs.SetInt("TotalCoin", TotalCoin.TotalCoins);
                PlayerPrefs.Save();

                FlyItemPrice *= 2;
                PlayerPrefs.SetInt("FlyItemPrice", FlyItemPrice);
                PlayerPrefs.Save();

                // The field goes up here at once, though Update would read the saved level again
                // on the next frame.
                FlyLevel++;
                PlayerPrefs.SetInt("FlyLevel", FlyLevel);
                PlayerPrefs.Save();

                FlyEnergyReduction += .05f;
                PlayerPrefs.SetFloat("FlyEnergy", FlyEnergyReduction);
                PlayerPrefs.Save();

                // Swaps the mark from the old level to the new one straight away instead of
                // waiting for Update.
                LevelFly[FlyLevel - 1].SetActive(false);
                LevelFly[FlyLevel].SetActive(true);
            }

            else if (FlyItemPrice > TotalCoin.TotalCoins)
            {
                // Reached when the static balance is below the price; it matches the saved balance
                // because Update copied it.
                OnNoMoney.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Same steps as FlyShopClick, with Rush keys and arrays and an energy step of 1.5.
    /// </summary>
    void RushShopClick()
    {
        if (RushLevel < 4)
        {
            if (RushItemPrice <= PlayerPrefs.GetInt("TotalCoin"))
            {
                TotalCoin.TotalCoins -= RushItemPrice;
                PlayerPrefs.SetInt("TotalCoin", TotalCoin.TotalCoins);
                PlayerPrefs.Save();

                RushItemPrice *= 2;
                PlayerPrefs.SetInt("RushItemPrice", RushItemPrice);
                PlayerPrefs.Save();

                RushLevel++;
                PlayerPrefs.SetInt("RushLevel", RushLevel);
                PlayerPrefs.Save();

                RushEnergyReduction += 1.5f;
                PlayerPrefs.SetFloat("RushEnergy", RushEnergyReduction);
                PlayerPrefs.Save();

                LevelRush[RushLevel - 1].SetActive(false);
                LevelRush[RushLevel].SetActive(true);
            }

            else if (RushItemPrice > TotalCoin.TotalCoins)
            {
                OnNoMoney.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Same steps as FlyShopClick, with Boost keys and arrays; the time-out rises by 1.
    /// </summary>
    void BoostShopClick()
    {
        if (BoostLevel < 4)
        {
            if (BoostItemPrice <= PlayerPrefs.GetInt("TotalCoin"))
            {
                TotalCoin.TotalCoins -= BoostItemPrice;
                PlayerPrefs.SetInt("TotalCoin", TotalCoin.TotalCoins);
                PlayerPrefs.Save();

                BoostItemPrice *= 2;
                PlayerPrefs.SetInt("BoostItemPrice", BoostItemPrice);
                PlayerPrefs.Save();

                BoostLevel++;
                PlayerPrefs.SetInt("BoostLevel", BoostLevel);
                PlayerPrefs.Save();

                // If nothing else writes the key, four purchases take this from 0 to 4.
                BoostTimeOut++;
                PlayerPrefs.SetFloat("Boost", BoostTimeOut);
                PlayerPrefs.Save();

                LevelBoost[BoostLevel - 1].SetActive(false);
                LevelBoost[BoostLevel].SetActive(true);
            }

            else if (BoostItemPrice > TotalCoin.TotalCoins)
            {
                OnNoMoney.SetActive(true);
            }
        }
    }


    /// <summary>
    /// Same steps as FlyShopClick, with Magnet keys and arrays; the time-out rises by 1.
    /// </summary>
    void MagnetShopClick()
    {
        if (MagnetLevel < 4)
        {
            if (MagnetItemPrice <= PlayerPrefs.GetInt("TotalCoin"))
            {
                TotalCoin.TotalCoins -= MagnetItemPrice;
                PlayerPrefs.SetInt("TotalCoin", TotalCoin.TotalCoins);
                PlayerPrefs.Save();

                MagnetItemPrice *= 2;
                PlayerPrefs.SetInt("MagnetItemPrice", MagnetItemPrice);
                PlayerPrefs.Save();

                MagnetLevel++;
                PlayerPrefs.SetInt("MagnetLevel", MagnetLevel);
                PlayerPrefs.Save();

                MagnetTimeOut++;
                PlayerPrefs.SetFloat("Magnet", MagnetTimeOut);
                PlayerPrefs.Save();

                LevelMagnet[MagnetLevel - 1].SetActive(false);
                LevelMagnet[MagnetLevel].SetActive(true);
            }

            else if (MagnetItemPrice > TotalCoin.TotalCoins)
            {
                OnNoMoney.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Same steps as FlyShopClick, with DoubleCoin keys and arrays; the time-out rises by 1.
    /// </summary>
    void DoubleCoinShopClick()
    {
        if (DoubleCoinLevel < 4)
        {
            if (DoubleCoinItemPrice <= PlayerPrefs.GetInt("TotalCoin"))
            {
                TotalCoin.TotalCoins -= DoubleCoinItemPrice;
                PlayerPrefs.SetInt("TotalCoin", TotalCoin.TotalCoins);
                PlayerPrefs.Save();

                DoubleCoinItemPrice *= 2;
                PlayerPrefs.SetInt("DoubleCoinItemPrice", DoubleCoinItemPrice);
                PlayerPrefs.Save();

                DoubleCoinLevel++;
                PlayerPrefs.SetInt("DoubleCoinLevel", DoubleCoinLevel);
                PlayerPrefs.Save();

                DoubleCoinTimeOut++;
                PlayerPrefs.SetFloat("DoubleCoin", DoubleCoinTimeOut);
                PlayerPrefs.Save();

                LevelDoubleCoin[DoubleCoinLevel - 1].SetActive(false);
                LevelDoubleCoin[DoubleCoinLevel].SetActive(true);
            }

            else if (DoubleCoinItemPrice > TotalCoin.TotalCoins)
            {
                OnNoMoney.SetActive(true);
            }
        }
    }

    #endregion

    void OnReset()
    {
        // This hides the current levels' marks, clears every saved key, including coins, not just
        // the shop data, and reads the level 0 values back.
        LevelFly[FlyLevel].SetActive(false);
        LevelRush[RushLevel].SetActive(false);
        LevelBoost[BoostLevel].SetActive(false);
        LevelMagnet[MagnetLevel].SetActive(false);
        LevelDoubleCoin[DoubleCoinLevel].SetActive(false);
        PlayerPrefs.DeleteAll();
        // With the keys gone, Start loads levels and effects as 0 and prices as 500, and Update
        // then reads the coins as 0.
        Start();
    }

    void OnNoMoneyClick()
    {
        // Only hides the prompt; nothing is bought or changed.
        OnNoMoney.SetActive(false);
    }
}
