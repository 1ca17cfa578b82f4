/*
 * Marks the equipped bunker among five check slots. When its flag is raised it reloads the
 * equipped index from PlayerPrefs, then gives that slot checkSprite[0] and the others
 * checkSprite[1].
 */
using UnityEngine;

public 
class CheckControlBunkerScript : MonoBehaviour 
{
	public Transform[] check = new Transform[5];
	public Sprite[] checkSprite = new Sprite[2];

	private int notEquipNum;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (GameManager.Instance.isCheckControlBunkerScriptStarted)
		{
			TempUserData.Instance.BunkerEquipped = PlayerPrefs.GetInt("CurrentEquipBunker");

			check[TempUserData.Instance.BunkerEquipped].GetComponent<SpriteRenderer>().sprite = checkSprite[0];
			while (notEquipNum <= 4)
			{
				if(notEquipNum != TempUserData.Instance.BunkerEquipped)
				{
					check[notEquipNum].GetComponent<SpriteRenderer>().sprite = checkSprite[1];
				}
				notEquipNum ++;
			}	
			// Reset so the next refresh walks slots 0 to 4 again.
			notEquipNum = 0;
			GameManager.Instance.isCheckControlBunkerScriptStarted = false;
		}
	}
}
