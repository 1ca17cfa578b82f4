using UnityEngine;

/// <summary>
/// Sets the main camera's aspect once at start from the screen resolution; later resolution changes
/// are not followed.
/// </summary>
public 
class ResolutionScript : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		// Both sides use integer division, so each constant ratio below evaluates to 1.
		if(Screen.currentResolution.width / Screen.currentResolution.height == (480 / 270) )
		{
			Camera.main.aspect = 16f / 9f;
		}
		else if(Screen.currentResolution.width / Screen.currentResolution.height == (640 / 480) )
		{
			Camera.main.aspect = 40f / 30f;
		}
		else if(Screen.currentResolution.width / Screen.currentResolution.height == (768 / 480) )
		{
			Camera.main.aspect = 16f / 10f;
		}
		else if(Screen.currentResolution.width / Screen.currentResolution.height == (480 / 288) )
		{
			Camera.main.aspect = 15f / 10f;
		}
		else if(Screen.currentResolution.width / Screen.currentResolution.height == (2048 / 1536) )
		{
			Camera.main.aspect = 50f / 30f;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
