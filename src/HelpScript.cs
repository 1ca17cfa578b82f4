/*
 * Shows and hides the help panel and steps through its pages when the "Close" and "Next" colliders
 * are clicked.
 */
using UnityEngine;

public class HelpScript : MonoBehaviour {
	
	public Transform helpScreen;
	
	public Transform help;
	
	public Sprite[] helpSprite = new Sprite[3];
	
	/// <summary>
	/// The next page to show. The first "Next" click displays helpSprite[0], and the index cycles
	/// 0, 1, 2, 0.
	/// </summary>
	private int num = 0;
	
	// Use this for initialization
	void Start () {
		help.gameObject.SetActive(false);
	}
		
	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
				
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit2D objHit = Physics2D.GetRayIntersection(ray);
			// If something was hit, check its name.
			if (objHit.collider != null &&objHit.collider.name.ToString().Equals("Close"))
			{
				help.gameObject.SetActive(false);
			}
			else if(objHit.collider != null &&objHit.collider.name.ToString().Equals("Next"))
			{
				helpScreen.GetComponent<SpriteRenderer>().sprite = helpSprite[num];
				num++;
				if(num > 2) num = 0;
			}
		}
	}
}
