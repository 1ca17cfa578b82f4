using UnityEngine;

/// <summary>
/// Turns off the tank's engine AudioSource when sound is saved as off; a missing key reads as 0,
/// which also turns it off.
/// </summary>
public class TankSoundScript : MonoBehaviour {
    public Transform tank;
	// Use this for initialization
	void Start () {
        if (PlayerPrefs.GetInt("SoundEnable") == 0)
        {
            tank.GetComponent<AudioSource>().enabled = false;
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
