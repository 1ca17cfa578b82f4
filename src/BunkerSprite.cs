using UnityEngine;

public 
class BunkerSprite : MonoBehaviour 
{
	public Sprite[] Bunker_P1;
	public Sprite[] Bunker_P2;
	public bool isBunker_P1;

	// Use this for initialization
	void Start () 
	{
		if(isBunker_P1)
		{
			// Set once at start from the player one or two set; the equipped index must exist in
			// it.
			transform.GetComponent<SpriteRenderer>().sprite = Bunker_P1[TempUserData.Instance.BunkerEquipped];
		}
		else
		{
			transform.GetComponent<SpriteRenderer>().sprite = Bunker_P2[TempUserData.Instance.BunkerEquipped];
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
