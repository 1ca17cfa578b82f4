/*
 * Handles bunker selection in the shop. On start it loads the saved money and selects the equipped
 * bunker; a click on one of the colliders B1 to B5 changes the shared static bunkerIndex. After
 * each change it raises GameManager flags so the display, HP, price and money scripts each redraw
 * once in their next Update and clear their own flag.
 */
using UnityEngine;

public 
class BunkerManagerScript : MonoBehaviour 
{
	public Transform BunkerContent;
	/// <summary>
	/// Read by the display, HP and price scripts as the index into their per-bunker arrays, with
	/// values 0 to 4.
	/// </summary>
	public static int bunkerIndex;

	// Use this for initialization
	void Start () 
	{
		TempUserData.Instance.Money = PlayerPrefs.GetInt("CurrentMoney");
		bunkerIndex = TempUserData.Instance.BunkerEquipped;

		// Raising all five flags draws every panel's first state, including the check marks, which
		// only this start and a purchase refresh.
		GameManager.Instance.isBunkerMoneyScriptStarted = true;
		GameManager.Instance.isBunkerHPScriptStarted = true;
		GameManager.Instance.isUserMoneyScriptStarted = true;
		GameManager.Instance.isCheckControlBunkerScriptStarted = true;
		GameManager.Instance.isBunkerDisplayScriptStarted = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit2D hit = Physics2D.GetRayIntersection(ray);
			// B1 maps to 0 and so on up to B5 at 4, and a click on anything else changes nothing.
			// The check-mark flag is not raised here because selecting a bunker does not change
			// the equipped one.
			if(hit.collider != null && hit.collider.name == "B1")
			{
				bunkerIndex = 0;

				GameManager.Instance.isBunkerMoneyScriptStarted = true;
				GameManager.Instance.isBunkerHPScriptStarted = true;
				GameManager.Instance.isUserMoneyScriptStarted = true;
				GameManager.Instance.isBunkerDisplayScriptStarted = true;
				SoundControlScript.Instance.MakeClickSound();
			}
			else if(hit.collider != null && hit.collider.name == "B2")
			{
				bunkerIndex = 1;
				
				GameManager.Instance.isBunkerMoneyScriptStarted = true;
				GameManager.Instance.isBunkerHPScriptStarted = true;
				GameManager.Instance.isUserMoneyScriptStarted = true;
				GameManager.Instance.isBunkerDisplayScriptStarted = true;
				SoundControlScript.Instance.MakeClickSound();
			}
			else if(hit.collider != null && hit.collider.name == "B3")
			{
				bunkerIndex = 2;
				GameManager.Instance.isBunkerMoneyScriptStarted = true;
				GameManager.Instance.isBunkerHPScriptStarted = true;
				GameManager.Instance.isUserMoneyScriptStarted = true;
				GameManager.Instance.isBunkerDisplayScriptStarted = true;
				SoundControlScript.Instance.MakeClickSound();
			}
			else if(hit.collider != null && hit.collider.name == "B4")
			{
				bunkerIndex = 3;
				GameManager.Instance.isBunkerMoneyScriptStarted = true;
				GameManager.Instance.isBunkerHPScriptStarted = true;
				GameManager.Instance.isUserMoneyScriptStarted = true;
				GameManager.Instance.isBunkerDisplayScriptStarted = true;
				SoundControlScript.Instance.MakeClickSound();
			}
			else if(hit.collider != null && hit.collider.name == "B5")
			{
				bunkerIndex = 4;
				GameManager.Instance.isBunkerMoneyScriptStarted = true;
				GameManager.Instance.isBunkerHPScriptStarted = true;
				GameManager.Instance.isUserMoneyScriptStarted = true;
				GameManager.Instance.isBunkerDisplayScriptStarted = true;
				SoundControlScript.Instance.MakeClickSound();
			}
		}
	}
}
