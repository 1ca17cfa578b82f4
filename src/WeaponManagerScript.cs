/*
 * Drives gun selection. A click on a 2D collider named G1 to G5 sets the static gunIndex to 0 to
 * 4, raises five GameManager refresh flags, sets isClicked and plays a click sound. Start first
 * loads the saved money and syncs gunIndex to the equipped weapon, then raises every flag. Because
 * gunIndex and isClicked are static, their values outlive this object and are reachable without a
 * reference to it.
 */
using UnityEngine;

public class WeaponManagerScript : MonoBehaviour 
{
	public Transform gunContent;
	/// <summary>
	/// Start overwrites this with TempUserData.Instance.WeaponEquipped, so a selection left from an
	/// earlier scene does not carry over.
	/// </summary>
	public static int gunIndex = 0;
	public static bool isClicked;
	
	// Use this for initialization
	void Start () 
	{
		// PlayerPrefs.GetInt returns 0 when "CurrentMoney" has never been saved.
		TempUserData.Instance.Money = PlayerPrefs.GetInt("CurrentMoney");
		gunIndex = TempUserData.Instance.WeaponEquipped;

		GameManager.Instance.isGunContentScriptStarted = true;
		GameManager.Instance.isGunMoneyScriptStarted = true;
		GameManager.Instance.isGunStarScriptStarted = true;
        // Unlike a click, Start also raises the user money, check control and bought control
        // flags.
        GameManager.Instance.isUserMoneyScriptStarted = true;
		GameManager.Instance.isCheckControlScriptStarted = true;
		GameManager.Instance.isGunDamageBarScriptStarted = true;
		GameManager.Instance.isGunRateBarScriptStarted = true;
		GameManager.Instance.isBoughtControlScriptStarted = true;
		
        isClicked = true;	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// On a miss, hit.collider is null, which each branch checks before reading the name.
			RaycastHit2D hit = Physics2D.GetRayIntersection(ray);
			
			// Each branch raises the same five flags. A hit on any other collider changes nothing.
			if(hit.collider != null && hit.collider.name == "G1")
			{
				gunIndex = 0;

				GameManager.Instance.isGunContentScriptStarted = true;
				GameManager.Instance.isGunMoneyScriptStarted = true;
				GameManager.Instance.isGunStarScriptStarted = true;
				GameManager.Instance.isGunDamageBarScriptStarted = true;
				GameManager.Instance.isGunRateBarScriptStarted = true;
				isClicked = true;
				SoundControlScript.Instance.MakeClickSound();
			}
			else if(hit.collider != null && hit.collider.name == "G2")
			{
				gunIndex = 1;

				GameManager.Instance.isGunContentScriptStarted = true;
				GameManager.Instance.isGunMoneyScriptStarted = true;
				GameManager.Instance.isGunStarScriptStarted = true;
				GameManager.Instance.isGunDamageBarScriptStarted = true;
				GameManager.Instance.isGunRateBarScriptStarted = true;
				isClicked = true;
				SoundControlScript.Instance.MakeClickSound();
			}
			else if(hit.collider != null && hit.collider.name == "G3")
			{
				gunIndex = 2;
				
				GameManager.Instance.isGunContentScriptStarted = true;
				GameManager.Instance.isGunMoneyScriptStarted = true;
				GameManager.Instance.isGunStarScriptStarted = true;
				GameManager.Instance.isGunDamageBarScriptStarted = true;
				GameManager.Instance.isGunRateBarScriptStarted = true;
				isClicked = true;
				SoundControlScript.Instance.MakeClickSound();
			}
			else if(hit.collider != null && hit.collider.name == "G4")
			{
				gunIndex = 3;
				
				GameManager.Instance.isGunContentScriptStarted = true;
				GameManager.Instance.isGunMoneyScriptStarted = true;
				GameManager.Instance.isGunStarScriptStarted = true;
				GameManager.Instance.isGunDamageBarScriptStarted = true;
				GameManager.Instance.isGunRateBarScriptStarted = true;
				isClicked = true;
				SoundControlScript.Instance.MakeClickSound();
			}
			else if(hit.collider != null && hit.collider.name == "G5")
			{
				gunIndex = 4;
				
				GameManager.Instance.isGunContentScriptStarted = true;
				GameManager.Instance.isGunMoneyScriptStarted = true;
				GameManager.Instance.isGunStarScriptStarted = true;
				GameManager.Instance.isGunDamageBarScriptStarted = true;
				GameManager.Instance.isGunRateBarScriptStarted = true;
				isClicked = true;
				SoundControlScript.Instance.MakeClickSound();
			}

		}
	}
}
