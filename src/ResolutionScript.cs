/*
 * At start, compares the screen's width-to-height ratio with five fixed ratios and sets the main
 * camera's aspect for the first match; with no match the aspect is left unchanged.
 */
using UnityEngine;

public 
class ResolutionScript : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		// The cast to float keeps the division from being integer, so 640 by 480 gives about 1.33
		// and matches the second case.
		if((float)Screen.currentResolution.width / Screen.currentResolution.height == (480f / 270f) )
		{
			Camera.main.aspect = 16f / 9f;
		}
		else if((float)Screen.currentResolution.width / Screen.currentResolution.height == (640f / 480f) )
		{
			Camera.main.aspect = 40f / 30f;
		}
		else if((float)Screen.currentResolution.width / Screen.currentResolution.height == (768f / 480f) )
		{
			Camera.main.aspect = 16f / 10f;
		}
		else if((float)Screen.currentResolution.width / Screen.currentResolution.height == (480f / 288f) )
		{
			Camera.main.aspect = 15f / 10f;
		}
		else if((float)Screen.currentResolution.width / Screen.currentResolution.height == (2048f / 1536f) )
		{
			Camera.main.aspect = 50f / 30f;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
