/*
 * Repaints five star sprites each time GameManager.isStarScriptStarted is raised, then clears the
 * flag so the repaint happens once per raise.
 */
using UnityEngine;

public class StarScript : MonoBehaviour 
{
	public Transform[] star = new Transform[5];
	public Sprite[] starSprite = new Sprite[2];
	
	private int numStar;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (GameManager.Instance.isStarScriptStarted == true)
		{
			for (int j = 0; j < 5; j++)
			{
				star[j].GetComponent<SpriteRenderer>().sprite = starSprite[1];
			}
			
			numStar = MissionManager.currentMissionStar;
			
			// Stars 0 to numStar-1 get starSprite[0]; for example, 3 fills stars 0–2 and leaves
			// 3–4 as starSprite[1].
			for (int i = 0; i < numStar ; i++) 
			{
				star[i].GetComponent<SpriteRenderer>().sprite = starSprite[0];
			}
			
			GameManager.Instance.isStarScriptStarted = false;
		}
	}
}
