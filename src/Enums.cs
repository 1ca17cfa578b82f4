/// <summary>
/// Named value sets for the game; ShotScript casts EnemyPrefab and EnemyType to int to index
/// arrays, so reordering their members changes those lookups.
/// </summary>
public enum BunkerType
{
	Dirt,
	Rock,
	Aluminum,
	Iron,
	Steel,
	Titan
}

public enum MissionType
{
	MainMission = 1, SupportMission = 2, TimeMission = 3
}

public enum Mission
{
	Mission1 = 1, Mission2 = 2, Mission3 = 3, Mission4 = 4, Mission5 = 5, Mission6 = 6, Mission7 = 7, Mission8 = 8, Mission9 = 9, Mission10 = 10
}

public enum WeaponType
{
	Weapon1,Weapon2,Weapon3,Weapon4,Weapon5
}

public enum EnemyPrefab
{
	T1,T2,T3,T4,T5,F1,F2,F3,F4
}

public enum EnemyType
{
	Tank,AirCraft
}

public enum MissionBG
{
	Desert, Snow, Forest
}
