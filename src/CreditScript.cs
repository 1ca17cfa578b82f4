using UnityEngine;

public class CreditScript : MonoBehaviour {
	
	public Transform creditScreen;
	
	
	// Use this for initialization
	void Start () {
		creditScreen.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		// Taps are hit-tested with a 2D ray through the main camera and matched by collider name.
		// Renaming the Close or button_Credit objects breaks the screen.
		if (Input.GetMouseButtonDown(0))
		{
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit2D objHit = Physics2D.GetRayIntersection(ray);
			// If something was hit, check its name.
			if (objHit.collider != null &&objHit.collider.name.ToString().Equals("Close"))
			{
				creditScreen.gameObject.SetActive(false);
			}
			else if(objHit.collider != null &&objHit.collider.name.ToString().Equals("button_Credit"))
			{
				creditScreen.gameObject.SetActive(true);
			}
		}
	}
}
