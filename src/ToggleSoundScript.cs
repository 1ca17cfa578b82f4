/*
 * Drives the music and sound on/off buttons of a settings screen. Start draws each button from
 * PlayerPrefs, keeping index 0 as on and 1 as off in a field. A click on a button flips that
 * index, swaps its sprite, stores the new value and applies it at once: music by muting the
 * bgSound AudioSource, sound by activating or deactivating the sound object.
 */
using UnityEngine;

public class ToggleSoundScript : MonoBehaviour {

	public Transform toggleButton;
	public Transform toggleButtonSound;
    public Transform bgSound;
    public Transform sound;
	public Sprite[] toggleButtonSprite = new Sprite[2];
	public Sprite[] toggleButtonSoundSprite = new Sprite[2];
	private int currentIndex;
	private int currentIndexSound;
	
	// Use this for initialization
	void Start () {	
		// A missing key reads as 0 and draws the off sprite.
		if (PlayerPrefs.GetInt("MusicEnable") == 1) {			
			toggleButton.GetComponent<SpriteRenderer>().sprite = toggleButtonSprite[0];
			currentIndex = 0;
		}
		else {			
			toggleButton.GetComponent<SpriteRenderer>().sprite = toggleButtonSprite[1];
			currentIndex = 1;
		}

		if (PlayerPrefs.GetInt("SoundEnable") == 1) {			
			toggleButtonSound.GetComponent<SpriteRenderer>().sprite = toggleButtonSoundSprite[0];
			currentIndexSound = 0;
		}
		else {
			
			toggleButtonSound.GetComponent<SpriteRenderer>().sprite = toggleButtonSoundSprite[1];
			currentIndexSound = 1;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetMouseButtonDown (0)) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit2D hit = Physics2D.GetRayIntersection(ray);
			if (hit.collider!=null && hit.collider.name=="ToggleButtonMusic") {
				// The state comes from currentIndex, not from PlayerPrefs, so it must stay in step
				// with the saved value.
				if(currentIndex==0) {

					toggleButton.GetComponent<SpriteRenderer>().sprite = toggleButtonSprite[1];
					currentIndex = 1;
					// Only PlayerPrefs is written here; TempUserData is not touched by this
					// script.
					PlayerPrefs.SetInt ("MusicEnable", 0);
                    bgSound.GetComponent<AudioSource>().mute = true;
				}
				else {
					toggleButton.GetComponent<SpriteRenderer>().sprite = toggleButtonSprite[0];
					currentIndex = 0;
					PlayerPrefs.SetInt ("MusicEnable", 1);
                    bgSound.GetComponent<AudioSource>().mute = false;
				}
                
			}
			else if (hit.collider!=null && hit.collider.name=="ToggleButtonSound")
			{
				if(currentIndexSound==0) {
					toggleButtonSound.GetComponent<SpriteRenderer>().sprite = toggleButtonSoundSprite[1];
					currentIndexSound = 1;
					PlayerPrefs.SetInt ("SoundEnable", 0);
                    // Deactivating the whole object silences every source under it.
                    sound.gameObject.SetActive(false);
				}
				else {
					toggleButtonSound.GetComponent<SpriteRenderer>().sprite = toggleButtonSoundSprite[0];
					currentIndexSound = 0;
					PlayerPrefs.SetInt ("SoundEnable", 1);
                    sound.gameObject.SetActive(true);
				}
			}
		}
	
	}
}
