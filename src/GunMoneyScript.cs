/*
 * Drives the shop price display and the Buy and Equip buttons for the weapon chosen in
 * WeaponManagerScript.gunIndex. When isGunMoneyScriptStarted is raised it draws the buy price, the
 * next upgrade price or nothing, one digit sprite per slot, and picks button sprites by level. A
 * Buy click spends TempUserData money, raises the level in memory and in the SavedWeaponLevel
 * preference, and raises the refresh flags other shop scripts poll. An Equip click stores the
 * weapon and raises the check markers' flag.
 */
using UnityEngine;

public class GunMoneyScript : MonoBehaviour {
	
	public Transform btnBuy;
	public Transform btnEquip;	
	/// <summary>
	/// Seven slots, so a price can show at most seven digits.
	/// </summary>
	public Transform[] number = new Transform[7];
	/// <summary>
	/// Indexes 0 to 9 are digit sprites; index 10 fills slots that hold no digit.
	/// </summary>
	public Sprite[] image = new Sprite[11];
	public Sprite[] btnBuySprite = new Sprite[3];
	public Sprite[] btnEquipSprite = new Sprite[2];
	
	private int moneyBuy;
	private int moneyUpgrade;
	private int gunLevel;
	private char[] moneyBuyToString;
	private char[] moneyUpgradeToString;
	private int gunChoosen;
	private int lastNum;
	private char[] SavedWeaponLevelToChar;
    private string SavedWeaponLevelToString;

	void Start () {
	
	}

    //Update is called once per frame
    void Update() {

        if (GameManager.Instance.isGunMoneyScriptStarted) {
			
			gunChoosen = WeaponManagerScript.gunIndex;
			gunLevel = TempUserData.Instance.WeaponLevel [gunChoosen];

			// Levels 1 to 4 are owned and still upgradable.
			if (gunLevel != 0 && gunLevel <= 4) {
				btnBuy.GetComponent<SpriteRenderer> ().sprite = btnBuySprite [1];
				btnEquip.GetComponent<SpriteRenderer> ().sprite = btnEquipSprite [0];
				// Read by weapon row and current-level column, so level 1 shows column 1.
				moneyUpgrade = Constant.WeaponUpgradeMoney [gunChoosen] [gunLevel];
				moneyUpgradeToString = moneyUpgrade.ToString ().ToCharArray ();

				// For 1500 the digits 1,5,0,0 fill slots 0 to 3 and lastNum ends at 3.
				for (int i = 0; i < moneyUpgradeToString.Length; i++) {

					number [i].GetComponent<SpriteRenderer> ().sprite = image [int.Parse (moneyUpgradeToString [i].ToString ())];
					lastNum = i;
				}

				// Continuing the example, slots 4, 5 and 6 get image[10].
				while (lastNum < 6) {

					lastNum++;

					number [lastNum].GetComponent<SpriteRenderer> ().sprite = image [10];

				}

			} else if (gunLevel == 0) {
				btnBuy.GetComponent<SpriteRenderer> ().sprite = btnBuySprite [0];
				btnEquip.GetComponent<SpriteRenderer> ().sprite = btnEquipSprite [1];
				moneyBuy = Constant.WeaponBuyingMoney [gunChoosen];
				moneyBuyToString = moneyBuy.ToString ().ToCharArray ();

				for (int i = 0; i < moneyBuyToString.Length; i++) {

					number [i].GetComponent<SpriteRenderer> ().sprite = image [int.Parse (moneyBuyToString [i].ToString ())];
					lastNum = i;
				}

				while (lastNum < 6) {

					lastNum++;

					number [lastNum].GetComponent<SpriteRenderer> ().sprite = image [10];

				}
			} else if (gunLevel == 5) {

				// At level 5 no price is shown and the buy button takes its third sprite.
				for (int i = 0; i < 7; i++) {

					number [i].GetComponent<SpriteRenderer> ().sprite = image [10];

				}
				btnBuy.GetComponent<SpriteRenderer> ().sprite = btnBuySprite [2];
				btnEquip.GetComponent<SpriteRenderer> ().sprite = btnEquipSprite [0];			
			}

			// Lowered so the display is redrawn only when another step raises the flag again.
			GameManager.Instance.isGunMoneyScriptStarted = false;
			
		}
        
		// Click handling runs every frame, independent of the refresh flag above.
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit2D hit = Physics2D.GetRayIntersection(ray);

            if (hit.collider!=null && hit.collider.name=="button_Buy")
			{
				SoundControlScript.Instance.MakeClickSound();

				gunChoosen = WeaponManagerScript.gunIndex;
				gunLevel = TempUserData.Instance.WeaponLevel[gunChoosen];

                // Level 5 falls through both branches, so a maxed weapon cannot be bought or
                // upgraded.
                if (gunLevel != 0 && gunLevel != 5)
				{
					moneyUpgrade = Constant.WeaponUpgradeMoney[gunChoosen][gunLevel];

					// With too little money nothing changes beyond the click sound.
					if(TempUserData.Instance.Money >= moneyUpgrade)
					{					
						TempUserData.Instance.WeaponLevel[gunChoosen] = gunLevel+1;
						
						SavedWeaponLevelToChar = PlayerPrefs.GetString("SavedWeaponLevel").ToCharArray();
                        // Replaces only this weapon's character; levels stay at most 5, so one
                        // digit is enough.
                        SavedWeaponLevelToChar[gunChoosen] = (gunLevel + 1).ToString().ToCharArray()[0];
                        SavedWeaponLevelToString = new string(SavedWeaponLevelToChar);
                        PlayerPrefs.SetString("SavedWeaponLevel", SavedWeaponLevelToString);
						
						TempUserData.Instance.Money = TempUserData.Instance.Money - moneyUpgrade;
						         
						PlayerPrefs.SetInt ("CurrentMoney", TempUserData.Instance.Money);
						
						// Each raised flag makes the matching script redraw on its next Update.
						GameManager.Instance.isGunMoneyScriptStarted = true;
						GameManager.Instance.isGunStarScriptStarted = true;
						GameManager.Instance.isUserMoneyScriptStarted = true;
						GameManager.Instance.isGunDamageBarScriptStarted = true;
						GameManager.Instance.isGunRateBarScriptStarted = true;

					}
									
				}
                else if (gunLevel == 0)
				{
					// Buying always sets the level to 1 and raises the owned-markers flag instead
					// of the bar flags.
					moneyBuy = Constant.WeaponBuyingMoney[gunChoosen];
					if (TempUserData.Instance.Money >= moneyBuy)
					{
						TempUserData.Instance.WeaponLevel [gunChoosen] = 1;

						SavedWeaponLevelToChar = PlayerPrefs.GetString("SavedWeaponLevel").ToCharArray();
                        SavedWeaponLevelToChar[gunChoosen] = (1).ToString().ToCharArray()[0];
						SavedWeaponLevelToString = new string(SavedWeaponLevelToChar);
						PlayerPrefs.SetString("SavedWeaponLevel",SavedWeaponLevelToString);

						TempUserData.Instance.Money = TempUserData.Instance.Money - moneyBuy;
						PlayerPrefs.SetInt ("CurrentMoney", TempUserData.Instance.Money);
						GameManager.Instance.isGunMoneyScriptStarted = true;
						GameManager.Instance.isGunStarScriptStarted = true;
						GameManager.Instance.isUserMoneyScriptStarted = true;
                        GameManager.Instance.isBoughtControlScriptStarted = true;
					}
				}

			}

			if (hit.collider != null && hit.collider.name == "button_Equip")
			{
				SoundControlScript.Instance.MakeClickSound();
				gunChoosen = WeaponManagerScript.gunIndex;
				gunLevel = TempUserData.Instance.WeaponLevel[gunChoosen];
								
				// Only owned weapons can be equipped; level 0 is ignored.
				if (gunLevel!=0)					
				{

						TempUserData.Instance.WeaponEquipped = gunChoosen;
						PlayerPrefs.SetInt ("CurrentEquipWeapon", gunChoosen);
                        GameManager.Instance.isCheckControlScriptStarted = true;
				}
			}

		}
	
	}

}
