using UnityEngine;

public class HelpButtonScript : MonoBehaviour {
	
	public Transform help;
	
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// This only opens help. Closing it and paging through it are handled by HelpScript.
		if (Input.GetMouseButtonDown(0))
		{
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit2D objHit = Physics2D.GetRayIntersection(ray);
			// If something was hit, check its name.
			if (objHit.collider != null &&objHit.collider.name.ToString().Equals("button_Help"))
			{
				help.gameObject.SetActive(true);
			}
		}
	}
}
