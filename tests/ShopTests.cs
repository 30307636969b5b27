/*
 * Checks the power-up shop. OpenShop seeds TotalCoin and opens the shop from the menu. Each level
 * starts at 500 and doubles, is paid from the saved coins, and is saved under the power-up's name
 * plus "Level". A LevelN object shows the current level, NoMoney appears when the price exceeds
 * the coins, and at level 4 the price reads "Max".
 */
using UnityEngine;
using Xunit;

/// <summary>The power-up shop, paid with the saved coins.</summary>
public class ShopTests : Play
{
	static void OpenShop(int coins)
	{
		PlayerPrefs.SetInt("TotalCoin", coins);
		Do("frames 1", "click ShopButton", "frames 1");
	}

	[Fact]
	public void BuyingALevelDoublesThePriceUntilTheCoinsRunOut()
	{
		// Trace from 2000 coins: paying 500 leaves 1500 and the next price is 1000. Paying 1000
		// leaves 500, and the 2000 price then exceeds it, so NoMoney shows.
		OpenShop(2000);
		Assert.Equal("2000", Text("TotalCoin"));
		Assert.True(Shown("Shop") && !Shown("Menu"));
		Assert.Equal(("500", "2000"), (Text("FlyPrice"), Text("ShopCoins")));
		Assert.True(Shown("FlyLevel0"));
		Do("click BuyFly", "frames 1");
		Assert.Equal(("1000", "1500"), (Text("FlyPrice"), Text("ShopCoins")));
		Assert.True(Shown("FlyLevel1") && !Shown("FlyLevel0"));
		Assert.Equal(1, PlayerPrefs.GetInt("FlyLevel"));
		Do("click BuyFly", "click BuyFly", "frames 1");
		Assert.Equal(("2000", "500"), (Text("FlyPrice"), Text("ShopCoins")));
		Assert.True(Shown("NoMoney"));
		Do("click NoMoneyOK");
		Assert.False(Shown("NoMoney"));
		// Escape in the shop returns to the menu without quitting, and the menu label shows the
		// 500 coins left.
		Do("key escape", "frames 1");
		Assert.True(Shown("Menu") && !Shown("Shop"));
		Assert.Equal("500", Text("TotalCoin"));
		Assert.False(Engine.quit);
	}

	[Fact]
	public void LevelFourIsTheMax()
	{
		// 7500 is 500 + 1000 + 2000 + 4000, which is exactly four levels.
		OpenShop(7500);
		Do("click BuyRush", "click BuyRush", "click BuyRush", "click BuyRush", "frames 1");
		Assert.Equal(("Max", "0"), (Text("RushPrice"), Text("ShopCoins")));
		Assert.True(Shown("RushLevel4"));
		// Buying at the max level neither shows NoMoney nor raises the level.
		Do("click BuyRush", "frames 1");
		Assert.False(Shown("NoMoney"));
		Assert.Equal(4, PlayerPrefs.GetInt("RushLevel"));
	}

	[Fact]
	public void APriceDoesNotChangeWithARestart()
	{
		OpenShop(1500);
		Do("click BuyBoost");
		// A restart from the saved prefs keeps the bought level, so the price stays 1000.
		PlayerPrefs.Reload();
		Program.Start();
		Do("frames 1", "click ShopButton", "frames 1");
		Assert.Equal("1000", Text("BoostPrice"));
		Do("click BuyBoost", "frames 1");
		// 1500 − 500 − 1000 leaves 0, and the next price is 2000.
		Assert.Equal(("0", "2000"), (Text("ShopCoins"), Text("BoostPrice")));
	}

	[Fact]
	public void ResetGoesBackToTheLevelZeroPrices()
	{
		OpenShop(500);
		// Reset puts the level back to 0 and the price to 500, but the spent 500 is not refunded.
		Do("click BuyMagnet", "click Reset", "frames 1");
		Assert.Equal(("500", "0"), (Text("MagnetPrice"), Text("ShopCoins")));
		Assert.True(Shown("MagnetLevel0") && !Shown("MagnetLevel1"));
		Assert.Equal(0, PlayerPrefs.GetInt("MagnetLevel"));
		Do("key escape", "frames 1");
		Assert.Equal("0", Text("TotalCoin"));
	}
}
