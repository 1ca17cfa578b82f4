/*
 * Redraws five owned/not-owned markers from the saved weapon-level string whenever GameManager's
 * isBoughtControlScriptStarted flag is raised, copying each level into TempUserData along the way.
 * The flag is then lowered, so the work runs once per request.
 */
using UnityEngine;

public class BoughtControlScript : MonoBehaviour {
   
    public Transform[] checkBought = new Transform[5];
    public Sprite[] checkSprite = new Sprite[2];
    private char[] SavedWeaponLevelToChar;

	// Use this for initialization
	void Start () {	

    }
	
	// Update is called once per frame
	void Update () {

		if (GameManager.Instance.isBoughtControlScriptStarted) {
            // Expects at least five characters, each a single digit, one per weapon; for example
            // "20100" gives levels 2,0,1,0,0 and markers owned, not, owned, not, not.
            SavedWeaponLevelToChar = PlayerPrefs.GetString("SavedWeaponLevel").ToCharArray();
            for (int i = 0; i < 5; i++)
            {
                TempUserData.Instance.WeaponLevel[i] = int.Parse(SavedWeaponLevelToChar[i].ToString());
                if(TempUserData.Instance.WeaponLevel[i]>0) {
                    checkBought[i].GetComponent<SpriteRenderer>().sprite = checkSprite[0];
                }
                else
                {
                    checkBought[i].GetComponent<SpriteRenderer>().sprite = checkSprite[1];
                }
          
            }
            GameManager.Instance.isBoughtControlScriptStarted = false;
		}	
	}
}
