/*
 * Shows the upgrade price and button state for the selected bunker and carries out the purchase.
 * It redraws once per raised isBunkerMoneyScriptStarted flag. A click on button_Upgrade buys the
 * selected bunker when it is above the equipped one and affordable, and saves both money and the
 * equipped bunker to PlayerPrefs.
 */
using UnityEngine;

public 
class BunkerMoneyScript : MonoBehaviour 
{
	public Transform btnUpgrade;

	private int moneyBuy;
	private char[] moneyBuyToString;
	private int bunkerChoosen;
	private int lastNum;

	private char[] SavedBunkerLevelToChar;
	private string SavedBunkerLevelToString;

	private int bought;

	public Transform[] number = new Transform[7];
	public Sprite[] image = new Sprite[11];
	public Sprite[] btnSprite = new Sprite[2];

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (GameManager.Instance.isBunkerMoneyScriptStarted)
		{
			bunkerChoosen = BunkerManagerScript.bunkerIndex;
			moneyBuy = Constant.BunkerUpgradeMoney[bunkerChoosen];

			// Bunkers at or below the equipped index count as owned and get btnSprite[1], and
			// higher ones get btnSprite[0].
			if(bunkerChoosen <= TempUserData.Instance.BunkerEquipped)
			{
				btnUpgrade.GetComponent<SpriteRenderer>().sprite = btnSprite[1];
			}
			else
			{
				btnUpgrade.GetComponent<SpriteRenderer>().sprite = btnSprite[0];
			}

			// All seven slots are blanked first, so owned bunkers show no price.
			for(int i = 0; i < 7; i ++)
			{
				number[i].GetComponent<SpriteRenderer>().sprite = image[10];
			}

			// For a price of 1500, slots 0 to 3 show 1, 5, 0, 0 and slots 4 to 6 stay blank.
			if(bunkerChoosen > TempUserData.Instance.BunkerEquipped)
			{
				moneyBuyToString = moneyBuy.ToString().ToCharArray();
				for(int i = 0; i < moneyBuyToString.Length; i ++)
				{
					number[i].GetComponent<SpriteRenderer>().sprite = image[int.Parse(moneyBuyToString[i].ToString())];
					lastNum = i;
				}
				
				while(lastNum < 6)
				{
					lastNum ++;
					number[lastNum].GetComponent<SpriteRenderer>().sprite = image[10];
				}
			}

			GameManager.Instance.isBunkerMoneyScriptStarted = false;
		}

		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit2D hit = Physics2D.GetRayIntersection(ray);
			if(hit.collider != null && hit.collider.name == "button_Upgrade")
			{
				SoundControlScript.Instance.MakeClickSound();
				bunkerChoosen = BunkerManagerScript.bunkerIndex;
				moneyBuy = Constant.BunkerUpgradeMoney[bunkerChoosen];

				if(bunkerChoosen > TempUserData.Instance.BunkerEquipped && TempUserData.Instance.Money >= moneyBuy)
				{					
					TempUserData.Instance.BunkerEquipped = bunkerChoosen;
					// Saved before the flags are raised because CheckControlBunkerScript reads the
					// equipped index back from PlayerPrefs, not from TempUserData.
					PlayerPrefs.SetInt("CurrentEquipBunker", bunkerChoosen);
					
					// With 2000 money and a price of 1500, 500 is kept and saved.
					TempUserData.Instance.Money = TempUserData.Instance.Money - moneyBuy;
					PlayerPrefs.SetInt("CurrentMoney", TempUserData.Instance.Money);
										
					GameManager.Instance.isBunkerMoneyScriptStarted = true;
					GameManager.Instance.isUserMoneyScriptStarted = true;
					GameManager.Instance.isBunkerHPScriptStarted = true;
					GameManager.Instance.isCheckControlBunkerScriptStarted = true;

					SoundControlScript.Instance.MakeClickSound();
				}
				else
				{
				}
			}
		}
	}
}
