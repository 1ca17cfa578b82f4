/*
 * Holds the game's tuning tables and save-key names as constants and static arrays, read directly
 * by the scripts. Parallel arrays share an index. For weapons, the row is the weapon and the
 * column is the upgrade level. Enemy tables are indexed by the enemy prefab number. Mission tables
 * are indexed by mission number minus one, which is how MissionManager reads MisionMoney and
 * MisionDifficult. The static arrays are mutable fields, so a write to them from any script
 * changes the value for all readers.
 */
using UnityEngine;

public class Constant {
	
		//USER CONSTANT
	public const int MaxWeaponUpgrade = 5;

	/// <summary>
	/// Key names for stored user values, kept together so every reader and writer uses the same
	/// string.
	/// </summary>
	public const string CurrentMission = "CurrentMission";
	public const string CurrentEquipWeapon = "CurrentEquipWeapon";
	public const string CurrentEquipBunker = "CurrentEquipBunker";
	public const string CurrentMoney = "CurrentMoney";
	public const string SavedWeaponLevel = "SavedWeaponLevel";
	public const string SoundEnable = "SoundEnable";
	public const string MusicEnable = "MusicEnable";
	
	//MISSION CONSTANT

	public const int RateMoneyTimeMission = 5;
	/// <summary>
	/// Support missions pay a quarter of the mission money.
	/// </summary>
	public const int RateMoneySupportMission = 4;
	/// <summary>
	/// Divides mission money for time missions; MissionManager computes MisionMoney[n-1] / 5 with
	/// integer division, so mission 1 gives 250 / 5 = 50.
	/// </summary>
	public const int MaxDam = 80;
	/// <summary>
	/// ClockCountScript splits this into 2 minutes and 30 seconds for its display.
	/// </summary>
	public const int TimeMissionSeconds = 150;
	public const float SupportBomberFlyingTime = 1f;
	public const float SupportBomFalling = 0.3f;
	public const float SupportDestroyBomArea = 1.7f;
	/// <summary>
	/// Lower and upper bounds of the Random.Range delay before an aircraft starts its first flight
	/// animation.
	/// </summary>
	public const float MinAircraftdelay= 2f;
	public const float MaxAircraftdelay = 6f;
	
	//WEAPON CONSTANT
	public static float[] BulletSpeed = new float[5]{12f,18f,10f,14f,30f};
	//same index as WeaponFireRate, WeaponDame, WeaponUpgradeMoney but begin from LEVEL 1
	public static float[][] WeaponFireRate = new float[][]
		{
		new float[5]{0.5f,0.45f,0.4f,0.3f,0.2f},
		new float[5]{0.55f,0.5f,0.4f,0.3f,0.3f},
		new float[5]{1.8f,1.7f,1.5f,1.4f,0.6f},
		new float[5]{1.6f,1.4f,1.2f,1f,0.5f},
		new float[5]{0.6f,0.5f,0.3f,0.2f,0.1f}
	};
	/// <summary>
	/// Each row pairs with the same row of WeaponFireRate; for example, weapon 0 at level 1 reads
	/// column 0, giving damage 2 and fire rate 0.5.
	/// </summary>
	public static float[][] WeaponDame = new float[][]
		{
		new float[5]{2f,4f,6f,9f,11f},
		new float[5]{4f,7f,9f,12f,14f},
		new float[5]{10f,20f,30f,55f,70f},
		new float[5]{15f,30f,45f,65f,80f},
		new float[5]{5f,10f,15f,20f,30f}
	};
	internal const float MaxSpawnerDelay = 5f;
	internal const int MaxPlayingAircraft = 3;
	/// <summary>
	/// The row is the weapon and the column is the upgrade step, laid out like the damage and
	/// fire-rate tables.
	/// </summary>
	public static int[][] WeaponUpgradeMoney = new int[][]
		{
			new int[]{20,1000,2*1000,8*1000,13*1000},
			new int[]{50,1500,3000,10*1000,30*1000},
			new int[]{90,2000,8*1000,15*1000,50*1000},
			new int[]{150,5*1000,10*1000,20*1000,80*1000},
			new int[]{300,10*1000,30*1000,90*1000,200*1000}
	};
	/// <summary>
	/// One price per weapon; the first is 0, matching TempUserData, which starts with weapon 0
	/// already at level 1.
	/// </summary>
	public static int[] WeaponBuyingMoney = new int[]{0,2000,10*1000,40*1000,300*1000};
	
	/// <summary>
	/// One entry per bunker, and each pairs with the same index in BunkerUpgradeMoney.
	/// </summary>
	public static int[] BunkerHP = new int[]{700,1800,3000,7500,20000};
	public static int[] BunkerUpgradeMoney = new int[]{0,5000,20*1000,80*1000,250*1000};
	
	
	//ENEMY CONSTANT

	public static float[] EnemyHP = new float[]{5,15,100,200,400,3,10,80,180};
	
	//same index as EnemyHP,EnemySpeed,EnemyDamage,EnemyBulletSpeed,EnemyFireRange,EnemyFireRate, EnemyMoney
	public static float[] EnemyBulletSpeed = new float[]{15,15,12,10,8,20,10,14,18};
	/// <summary>
	/// EnemyScript reads EnemyFireRange with (int)EnemyIndex, so the enum values must stay within
	/// these nine entries.
	/// </summary>
	public static float[] EnemyFireRate = new float[]{2.5f,2,2.5f,3.5f,4.5f,1,1.5f,2.8f,4};
	public static float[] EnemyFireRange = new float[]{5,5,6,8,10, 10,6,8,11};
	public static float[] EnemySpeed = new float[]{20,15,12,12,14,16,22,25,20};
	public static float[] EnemyDamage = new float[]{1.5f,3,10,20,30,2,10,20,40};
	public static int[] EnemyMoney = new int[]{1,2,3,5,12,1,3,5,10};

	
	//MISSION CONSTANT
	public static int[] MisionMoney = new int[]{250,500,700,1200,2200,3800,5000,7000,9500,11*1000};
	/// <summary>
	/// One entry per mission; MissionManager copies it into currentMissionStar.
	/// </summary>
	public static int[] MisionDifficult = new int[]{1,1,2,2,3,3,3,4,4,5};
	/// <summary>
	/// One background per mission, cycling through three values.
	/// </summary>
	public static int[] MissionBackGround = new int[]{0,1,2,0,1,2,0,1,2,0};
	//gunner num, tank num, armored crushers num, fortress num, fortified fortress num
	public static int[][] MisionTankArmy = new int[][]
	{
			new int[]{15,5,0,0,0},
			new int[]{15,35,0,0,0},
			new int[]{20,20,15,0,0},
			new int[]{30,30,50,0,0},
			new int[]{65,40,80,10,0},
			new int[]{5,5,25,55,7},
			new int[]{5,5,5,45,35},
			new int[]{5,5,10,35,55},
			new int[]{1,1,1,30,80},
			new int[]{20,25,30,50,140}
	};
	
	//bomber num, vulture num,  apache num, gunship num
	public static int[][] MisionAirCraftArmy = new int[][]
	{
			new int[]{7,4,0,0},
			new int[]{8,15,0,0},
			new int[]{24,13,0,0},
			new int[]{20,23,10,0},
			new int[]{30,31,10,0},
			new int[]{1,10,5,0},
			new int[]{20,20,1,1},
			new int[]{15,20,2,2},
			new int[]{10,15,30,35},
			new int[]{15,15,15,40}
	};



	
	
	
}
