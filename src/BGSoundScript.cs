/*
 * Ensures the MusicEnable preference exists, defaulting it to 1, and mutes this object's
 * AudioSource at load when the stored value is anything other than 1.
 */
using UnityEngine;

public class BGSoundScript : MonoBehaviour {
    private int soundToggle;
	// Use this for initialization
	void Awake () {
        if (PlayerPrefs.HasKey("MusicEnable"))
        {
            PlayerPrefs.GetInt("MusicEnable");
        }
        else {
            PlayerPrefs.SetInt("MusicEnable", 1);
        }

        soundToggle = PlayerPrefs.GetInt("MusicEnable");
        if (soundToggle != 1)
        {
            TurnOnBGSound(false);
        }
	}
	
	void Start () {
		
	}
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// The flag is inverted into mute; SoundEffectsHelper.TurnOnBGSound forwards its argument here.
    /// </summary>
    internal void TurnOnBGSound(bool isTurnON) {
        this.GetComponent<AudioSource>().mute = !isTurnON;
    }
}
