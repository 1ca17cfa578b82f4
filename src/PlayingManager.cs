using UnityEngine;
using System.Collections;

/// <summary>
/// Runs a battle: sends in the mission's army one enemy at a time, keeps the tank lanes, shows the
/// clock in a time mission and ends the game.
/// </summary>
public class PlayingManager : MonoBehaviour {

	public static PlayingManager Instance;

	// Handed on from the mission screen by MissionContentScript.
	internal static Mission playingMission = Mission.Mission1;
	internal static MissionType playingMissionType = MissionType.MainMission;

	internal bool isTankOnLane_1;
	internal bool isTankOnLane_2;
	internal bool isTankOnLane_3;
	internal bool isTankOnLane_4;
	internal bool isTankOnLane_5;

	/// <summary>
	/// In EnemyPrefab order: the tanks T1 to T5, then the aircraft F1 to F4, as the army tables.
	/// </summary>
	public Transform[] enemyPrefabs = new Transform[9];
	public Transform clock;

	private int[] army = new int[9];
	private int enemyLeft;

	void Awake () {
		Instance = this;
	}

	// Use this for initialization
	void Start () {
		Time.timeScale = 1f;
		clock.gameObject.SetActive(playingMissionType == MissionType.TimeMission);

		Constant.MisionTankArmy[(int)playingMission - 1].CopyTo(army, 0);
		Constant.MisionAirCraftArmy[(int)playingMission - 1].CopyTo(army, (int)EnemyPrefab.F1);
		foreach (int count in army)
		{
			enemyLeft += count;
		}
		StartCoroutine("SendArmy");
	}

	IEnumerator SendArmy()
	{
		int enemyToSend = enemyLeft;
		while (enemyToSend > 0)
		{
			yield return new WaitForSeconds(Random.Range(0f, Constant.MaxSpawnerDelay));
			int index = NextEnemy();
			while (index < 0)
			{
				yield return null;
				index = NextEnemy();
			}
			army[index]--;
			enemyToSend--;
			Instantiate(enemyPrefabs[index]);
		}
	}

	/// <summary>
	/// The first kind in EnemyPrefab order that has enemies left and room for one: a tank needs a
	/// free lane, an aircraft fewer than MaxPlayingAircraft in the air. -1 when none has.
	/// </summary>
	int NextEnemy()
	{
		bool isLaneFree = !(isTankOnLane_1 && isTankOnLane_2 && isTankOnLane_3 && isTankOnLane_4 && isTankOnLane_5);
		bool isSkyFree = GameObject.FindGameObjectsWithTag("Aircraft").Length < Constant.MaxPlayingAircraft;
		for (int i = 0; i < army.Length; i++)
		{
			if (army[i] > 0 && (i < (int)EnemyPrefab.F1 ? isLaneFree : isSkyFree))
				return i;
		}
		return -1;
	}

	/// <summary>
	/// Called by HealthScript for each enemy destroyed: frees its lane (0 for an aircraft) and wins
	/// the battle when the whole army is down.
	/// </summary>
	internal void EnemyDestroyed(int lane)
	{
		switch(lane)
		{
			case 1 : isTankOnLane_1 = false; break;
			case 2 : isTankOnLane_2 = false; break;
			case 3 : isTankOnLane_3 = false; break;
			case 4 : isTankOnLane_4 = false; break;
			case 5 : isTankOnLane_5 = false; break;
		}
		enemyLeft--;
		if (enemyLeft == 0)
		{
			EndGame(true);
		}
	}

	/// <summary>
	/// Stops the battle; a win pays the chosen mission's reward, and a main mission that was the
	/// newest one unlocks the next.
	/// </summary>
	public void EndGame(bool isWin)
	{
		// timeScale 0 stops the army, the clock, the shots and the animations.
		Time.timeScale = 0f;
		if (isWin)
		{
			SoundControlScript.Instance.VictorySound();
			TempUserData.Instance.Money = TempUserData.Instance.Money + MissionManager.currentMissionMoney;
			PlayerPrefs.SetInt(Constant.CurrentMoney, TempUserData.Instance.Money);
			if (playingMissionType == MissionType.MainMission && (int)playingMission == TempUserData.Instance.MainMission && TempUserData.Instance.MainMission < (int)Mission.Mission10)
			{
				TempUserData.Instance.MainMission = TempUserData.Instance.MainMission + 1;
				PlayerPrefs.SetInt(Constant.CurrentMission, TempUserData.Instance.MainMission);
			}
		}
		else
		{
			SoundControlScript.Instance.LoseSound();
		}
	}
}
