using UnityEngine;

/// <summary>
/// Holds the refresh flags that the shop and mission scripts raise and clear, and loads the saved
/// data into TempUserData when a scene starts.
/// </summary>
public class GameManager : MonoBehaviour {

	public static GameManager Instance;

	internal bool isBoughtControlScriptStarted;
	internal bool isBunkerDisplayScriptStarted;
	internal bool isBunkerHPScriptStarted;
	internal bool isBunkerMoneyScriptStarted;
	internal bool isCheckControlBunkerScriptStarted;
	internal bool isCheckControlScriptStarted;
	internal bool isGunContentScriptStarted;
	internal bool isGunDamageBarScriptStarted;
	internal bool isGunMoneyScriptStarted;
	internal bool isGunRateBarScriptStarted;
	internal bool isGunStarScriptStarted;
	internal bool isNumberScriptStarted;
	internal bool isStarScriptStarted;
	internal bool isSupportControlScriptStarted;
	internal bool isUserMoneyScriptStarted;

	void Awake () {
		Instance = this;
	}

	// Use this for initialization
	void Start () {
		// First launch: mission 1 is open and gun 1 is owned at level 1.
		if (!PlayerPrefs.HasKey(Constant.CurrentMission))
		{
			PlayerPrefs.SetInt(Constant.CurrentMission, 1);
		}
		if (!PlayerPrefs.HasKey(Constant.SavedWeaponLevel))
		{
			PlayerPrefs.SetString(Constant.SavedWeaponLevel, "10000");
		}

		TempUserData.Instance.MainMission = PlayerPrefs.GetInt(Constant.CurrentMission);
		TempUserData.Instance.Money = PlayerPrefs.GetInt(Constant.CurrentMoney);
		TempUserData.Instance.WeaponEquipped = PlayerPrefs.GetInt(Constant.CurrentEquipWeapon);
		TempUserData.Instance.BunkerEquipped = PlayerPrefs.GetInt(Constant.CurrentEquipBunker);
		char[] savedWeaponLevel = PlayerPrefs.GetString(Constant.SavedWeaponLevel).ToCharArray();
		for (int i = 0; i < 5; i++)
		{
			TempUserData.Instance.WeaponLevel[i] = int.Parse(savedWeaponLevel[i].ToString());
		}
		TempUserData.Instance.SoundEnable = PlayerPrefs.GetInt(Constant.SoundEnable);
		TempUserData.Instance.MusicEnable = PlayerPrefs.GetInt(Constant.MusicEnable);
	}
}
