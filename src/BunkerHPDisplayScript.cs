/*
 * Shows the HP of the bunker selected in BunkerManagerScript as digit sprites, redrawing once each
 * time isBunkerHPScriptStarted is raised and then clearing that flag.
 */
using UnityEngine;

public 
class BunkerHPDisplayScript : MonoBehaviour 
{
	private char[] numHPToString;
	private int lastNum;
	private int bunkerChoosen;
	private int hp;

	public Transform[] number = new Transform[7];
	public Sprite[] image = new Sprite[11];
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (GameManager.Instance.isBunkerHPScriptStarted)
		{
			bunkerChoosen = BunkerManagerScript.bunkerIndex;
			hp = Constant.BunkerHP[bunkerChoosen];
			numHPToString = hp.ToString().ToCharArray();
			// Digits fill slots from the left: for HP 250, slots 0 to 2 get image[2], image[5] and
			// image[0], and slots 3 to 6 get the blank image[10].
			for(int i = 0; i < numHPToString.Length; i ++)
			{
				number[i].GetComponent<SpriteRenderer>().sprite = image[int.Parse(numHPToString[i].ToString())];
				lastNum = i;
			}
			while(lastNum < 6)
			{
				lastNum ++;
				number[lastNum].GetComponent<SpriteRenderer>().sprite = image[10];
			}
			
			GameManager.Instance.isBunkerHPScriptStarted = false;
		}
	}
}
