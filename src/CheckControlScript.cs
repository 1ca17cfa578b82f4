using UnityEngine;

/// <summary>
/// Shows the equipped mark on one of the five guns and the unequipped sprite on the other four.
/// </summary>
public class CheckControlScript : MonoBehaviour {

    public Transform[] check = new Transform[5];
	public Sprite[] checkSprite = new Sprite[2];

    int notEquipGunNum; // Số thứ tự của các vũ khí không được trang bị
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if (GameManager.Instance.isCheckControlScriptStarted) {
			TempUserData.Instance.WeaponEquipped = PlayerPrefs.GetInt ("CurrentEquipWeapon");
			// The saved index must be between 0 and 4. A missing key reads as 0, which marks the
			// first gun.
			check [TempUserData.Instance.WeaponEquipped].GetComponent<SpriteRenderer>().sprite = checkSprite[0];
		
			while(notEquipGunNum <= 4)
			{
				if(notEquipGunNum != TempUserData.Instance.WeaponEquipped)			
				{
					check[notEquipGunNum].GetComponent<SpriteRenderer>().sprite = checkSprite[1];

				}
				notEquipGunNum++;
			}
			// The counter is a field, so it is reset here for the next refresh.
			notEquipGunNum = 0;
			GameManager.Instance.isCheckControlScriptStarted = false;
		}


	
	}
}
