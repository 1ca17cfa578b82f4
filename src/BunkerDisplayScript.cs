using UnityEngine;

public 
class BunkerDisplayScript : MonoBehaviour 
{

	public Transform bunkerDisplay;
	public Sprite[] bunkerDisplaySprite = new Sprite[5];

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Redraws only when flagged, then clears the flag. bunkerIndex must stay below
		// bunkerDisplaySprite's length.
		if (GameManager.Instance.isBunkerDisplayScriptStarted)
		{
			bunkerDisplay.GetComponent<SpriteRenderer>().sprite = bunkerDisplaySprite[BunkerManagerScript.bunkerIndex];
			GameManager.Instance.isBunkerDisplayScriptStarted = false;
		}

	}
}
