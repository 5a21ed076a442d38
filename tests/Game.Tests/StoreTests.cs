/*
 * Tests for the store panel and for purchase flags in play. Buy presses alone neither pay nor set
 * flags. A product recorded with AndroidPurchases before the scene starts shows as bought and sets
 * its flag. The flags give unlimited weapons, and "anod" hides the ads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StoreTests : GameHarness
{
	/// <summary>
	/// True when an active object with that name exists.
	/// </summary>
	static bool Shown(string name) { return GameObject.Find(name); }

	[Fact]
	public void TheStoreOffersAllThreeAndBuyingIsUnpaid()
	{
		Play("StageSelect", "wait 4", "press Store_menu_in", "wait 1.5");
		Assert.True(Shown("storeItem_noad") && Shown("storeItem_landmine") && Shown("storeItem_machinegun"));
		Assert.False(Shown("storeItem_purchased_noad"));
		// After the three buy presses the main page is back, all flags stay 0 and the landmine buy
		// button is still shown.
		Run("press Buy_Ad", "press Buy_Mine", "press Buy_Gun", "wait 1.5");
		Assert.Equal(new Vector3(-22, -1.145f, -0.757f), Find<Transform>("stageSelect_main_panel").localPosition);
		Assert.Equal(new[] { 0, 0, 0 }, new[] { Int("anod"), Int("LnoM"), Int("GnoN") });
		Assert.True(Shown("storeItem_btn_landmine"));
	}

	[Fact]
	public void APurchaseShowsAsBoughtAndSetsItsFlag()
	{
		// The product is recorded as bought before StageSelect starts. Only its flag, LnoM,
		// becomes 1.
		AndroidPurchases.MarkBought("store8294landmine");
		Play("StageSelect", "wait 4", "press Store_menu_in", "wait 1.5");
		Assert.True(Shown("storeItem_purchased_landmine"));
		Assert.False(Shown("storeItem_btn_landmine"));
		Assert.Equal(1, Int("LnoM"));
		Assert.Equal(0, Int("GnoN"));
	}

	[Fact]
	public void BoughtWeaponsAreUnlimitedInGame()
	{
		PreviewLabs.PlayerPrefs.SetInt("LnoM", 1);
		PreviewLabs.PlayerPrefs.SetInt("GnoN", 1);
		StartLevel(71, "wait 8");
		// With both flags set, each weapon count is 99.
		Assert.Equal(99, Player.mine_num);
		Assert.Equal(99, Player.gun_num);
		// A weapon is chosen from the list, and the shot then lays a mine without lowering the
		// count.
		Run("press showWeaponList", "wait 0.5", "press hideWeaponList_2", "wait 0.6");
		Shoot(new Vector3(0, 0, 5), 0.3f);
		Assert.True(GameObject.FindWithTag("Mine"));
		Assert.Equal(99, Player.mine_num);
	}

	[Fact]
	public void AdsShowInGameAndHideOnTheStageSelectAndNoAdsHidesThem()
	{
		StartLevel(71, "wait 1");
		// Game shows the ads and StageSelect hides them. With anod set to 1, the only ad line is
		// "ads hidden".
		Assert.Equal("ads shown", Output.Last(l => l.StartsWith("ads")));
		Play("StageSelect", "wait 1");
		Assert.Equal("ads hidden", Output.Last(l => l.StartsWith("ads")));
		Engine.Reset();
		Output.Clear();
		PreviewLabs.PlayerPrefs.SetInt("anod", 1);
		StartLevel(71, "wait 1");
		Assert.Equal(new[] { "ads hidden" }, Output.Where(l => l.StartsWith("ads")).ToArray());
	}
}
