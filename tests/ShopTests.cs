/*
 * Exercises the gun and bunker shops from a known save. Saved writes the mission, money, per-gun
 * level string, equipped gun and equipped bunker before the scene loads. SavedWeaponLevel holds
 * one digit per gun, where 0 means not bought and 1 to 5 is the level, so "13000" is gun 1 at
 * level 1 and gun 2 at level 3. Each test taps markers and buttons, then reads back prices, stars,
 * marks and saved values to check that money is taken only when it covers the price.
 */
using UnityEngine;
using Xunit;

public class ShopTests : GameTest
{
	/// <summary>
	/// The default "10000" leaves only the first gun bought, at level 1.
	/// </summary>
	static void Saved(int money, string weaponLevel = "10000", int equippedWeapon = 0, int equippedBunker = 0)
	{
		PlayerPrefs.SetInt("CurrentMission", 1);
		PlayerPrefs.SetInt("CurrentMoney", money);
		PlayerPrefs.SetString("SavedWeaponLevel", weaponLevel);
		PlayerPrefs.SetInt("CurrentEquipWeapon", equippedWeapon);
		PlayerPrefs.SetInt("CurrentEquipBunker", equippedBunker);
	}

	[Fact]
	public void GunShopOpensOnTheEquippedGun()
	{
		Saved(1234, "13000", equippedWeapon: 1);
		Run("load GunShop");
		// Equipped index 1 selects the second gun, whose level 3 gives three stars and the upgrade
		// button.
		Assert.Equal("gun2", SpriteOf("GunDisplay"));
		Assert.Equal("10000", Number("GunPrice"));
		Assert.Equal("button_upgrade", SpriteOf("button_Buy"));
		Assert.Equal("button_equip", SpriteOf("button_Equip"));
		Assert.Equal("star_on star_on star_on star_off star_off", Marks("GunStars"));
		Assert.Equal(9f, Find("DamageBar").transform.localScale.x);
		Assert.Equal(2f - 0.4f, Find("RateBar").transform.localScale.x);
		Assert.Equal("bought bought not_bought not_bought not_bought", Marks("BoughtMarks"));
		Assert.Equal("not_equipped equipped not_equipped not_equipped not_equipped", Marks("EquippedMarks"));
		Assert.Equal("1234", Number("UserMoney"));
	}

	[Fact]
	public void SelectingAGunShowsItsBuyUpgradeOrNoPrice()
	{
		Saved(0, "50000");
		PlayerPrefs.SetInt("SoundEnable", 1);
		Run("load GunShop");
		// Gun 1 at level 5 has no price and shows the max button.
		Assert.Equal("", Number("GunPrice"));
		Assert.Equal("button_max", SpriteOf("button_Buy"));

		Assert.Contains("sound: click", Run("tap G3"));
		Assert.Equal("gun3", SpriteOf("GunDisplay"));
		Assert.Equal("10000", Number("GunPrice"));
		Assert.Equal("button_buy", SpriteOf("button_Buy"));
		// Gun 3 is not owned, so it can be bought for 10000 but not equipped, and it shows no
		// stars.
		Assert.Equal("button_equip_off", SpriteOf("button_Equip"));
		Assert.Equal("star_off star_off star_off star_off star_off", Marks("GunStars"));
		Assert.Equal(10f, Find("DamageBar").transform.localScale.x);
	}

	[Fact]
	public void BuyingAGunNeedsItsPrice()
	{
		Saved(2500);
		Run("load GunShop", "tap G3", "tap button_Buy");
		// 2500 does not cover gun 3's price of 10000, so nothing changes.
		Assert.Equal("10000", PlayerPrefs.GetString("SavedWeaponLevel"));
		Assert.Equal("2500", Number("UserMoney"));

		Run("tap G2", "tap button_Buy");
		// Gun 2 costs 2000: 2500 minus 2000 leaves 500, and its digit becomes 1.
		Assert.Equal("11000", PlayerPrefs.GetString("SavedWeaponLevel"));
		Assert.Equal(500, PlayerPrefs.GetInt("CurrentMoney"));
		Assert.Equal("500", Number("UserMoney"));
		Assert.Equal("bought bought not_bought not_bought not_bought", Marks("BoughtMarks"));
		// The price now shown is gun 2's upgrade from level 1 to level 2.
		Assert.Equal("1500", Number("GunPrice"));
	}

	[Fact]
	public void UpgradingRaisesTheLevelUpToFive()
	{
		Saved(30000, "30000");
		Run("load GunShop", "tap button_Buy");
		Assert.Equal("40000", PlayerPrefs.GetString("SavedWeaponLevel"));
		// Level 3 to 4 costs 8000, and level 4 to 5 later costs 13000.
		Assert.Equal(30000 - 8000, PlayerPrefs.GetInt("CurrentMoney"));
		Assert.Equal("star_on star_on star_on star_on star_off", Marks("GunStars"));

		Run("tap button_Buy");
		Assert.Equal("50000", PlayerPrefs.GetString("SavedWeaponLevel"));
		Assert.Equal("button_max", SpriteOf("button_Buy"));
		Run("tap button_Buy");
		// At level 5 another tap changes neither the level nor the money.
		Assert.Equal("50000", PlayerPrefs.GetString("SavedWeaponLevel"));
		Assert.Equal(30000 - 8000 - 13000, PlayerPrefs.GetInt("CurrentMoney"));
	}

	[Fact]
	public void OnlyABoughtGunCanBeEquipped()
	{
		Saved(0, "10100");
		// Gun 2's digit is 0, so equipping it is refused; gun 3's digit is 1, so index 2 is saved.
		Run("load GunShop", "tap G2", "tap button_Equip");
		Assert.Equal(0, PlayerPrefs.GetInt("CurrentEquipWeapon"));

		Run("tap G3", "tap button_Equip");
		Assert.Equal(2, PlayerPrefs.GetInt("CurrentEquipWeapon"));
		Assert.Equal("not_equipped not_equipped equipped not_equipped not_equipped", Marks("EquippedMarks"));
	}

	[Fact]
	public void BunkerShopShowsTheSelectedBunker()
	{
		Saved(0, equippedBunker: 1);
		Run("load BunkerShop");
		Assert.Equal("bunker2", SpriteOf("BunkerDisplay"));
		Assert.Equal("1800", Number("BunkerHP"));
		// The equipped bunker has no price and shows as owned.
		Assert.Equal("", Number("BunkerPrice"));
		Assert.Equal("button_owned", SpriteOf("button_Upgrade"));
		Assert.Equal("not_equipped equipped not_equipped not_equipped not_equipped", Marks("EquippedMarks"));

		Run("tap B4");
		Assert.Equal("bunker4", SpriteOf("BunkerDisplay"));
		Assert.Equal("7500", Number("BunkerHP"));
		Assert.Equal("80000", Number("BunkerPrice"));
		Assert.Equal("button_buy", SpriteOf("button_Upgrade"));
	}

	[Fact]
	public void BuyingABetterBunkerEquipsIt()
	{
		Saved(25000, equippedBunker: 1);
		// B4's 80000 exceeds 25000, and B1 is below the equipped bunker, so neither tap changes
		// the save.
		Run("load BunkerShop", "tap B4", "tap button_Upgrade", "tap B1", "tap button_Upgrade");
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentEquipBunker"));
		Assert.Equal(25000, PlayerPrefs.GetInt("CurrentMoney"));

		Run("tap B3", "tap button_Upgrade");
		Assert.Equal(2, PlayerPrefs.GetInt("CurrentEquipBunker"));
		// B3 costs 20000, which leaves 5000, and it becomes the equipped bunker as index 2.
		Assert.Equal(5000, PlayerPrefs.GetInt("CurrentMoney"));
		Assert.Equal("5000", Number("UserMoney"));
		Assert.Equal("", Number("BunkerPrice"));
		Assert.Equal("not_equipped not_equipped equipped not_equipped not_equipped", Marks("EquippedMarks"));
	}
}
