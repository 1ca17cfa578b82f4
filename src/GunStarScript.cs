using UnityEngine;

/// <summary>
/// Shows the selected weapon's level as five stars, filled up to the level, redrawn once each time
/// isGunStarScriptStarted is raised.
/// </summary>
public class GunStarScript : MonoBehaviour {
	
	private int gunChoosen;
	private int gunLevel;
	private int lastNum;
	public Transform[] star = new Transform[5];
	public Sprite[] starSprite = new Sprite[2];
	
	void Start () {
		
	}
	// Update is called once per frame
	void Update () {	

		if (GameManager.Instance.isGunStarScriptStarted) {
			
			gunChoosen = WeaponManagerScript.gunIndex;
			gunLevel = TempUserData.Instance.WeaponLevel[gunChoosen];		
			
			if (gunLevel == 0) {
				for (int i = 0; i < 5; i++) {
					star [i].GetComponent<SpriteRenderer>().sprite = starSprite[1];
				}
			} else {
				// For level 3, stars 0 to 2 are filled and lastNum ends at 2.
				for (int i = 0; i < gunLevel; i++) {
                    star[i].GetComponent<SpriteRenderer>().sprite = starSprite[0];
					lastNum = i;
				}
				// Empties the stars after the last filled one; at level 5 lastNum is already 4 and
				// nothing runs.
				while (lastNum < 4) {
					lastNum++;
                    star[lastNum].GetComponent<SpriteRenderer>().sprite = starSprite[1];
				}	
			}
			GameManager.Instance.isGunStarScriptStarted = false;
		
		}

	
	}
}
