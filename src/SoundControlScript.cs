/*
 * Global access point for click, victory and lose clips, each played as a one-shot at this
 * object's position. The click is gated by SoundEnable, the two result clips by MusicEnable.
 */
using UnityEngine;

public class SoundControlScript : MonoBehaviour {

	public static SoundControlScript Instance;
	public AudioClip clickSound;
    public AudioClip victory;
    public AudioClip lose;

	void Awake () {
		// A second instance is only logged; the latest Awake still replaces Instance.
		if (Instance != null)
		{
			Debug.LogError("ERROR!!!");
		}
		Instance = this;		
	}
	
	public void MakeClickSound()
	{
		if(TempUserData.Instance.SoundEnable == 1)
			MakeSound(clickSound);		
	}

    public void VictorySound()
    {
        if (TempUserData.Instance.MusicEnable == 1)
            MakeSound(victory);
    }

    public void LoseSound()
    {
        if (TempUserData.Instance.MusicEnable == 1)
            MakeSound(lose);
    }


   
	void MakeSound(AudioClip originalClip) {
		AudioSource.PlayClipAtPoint(originalClip, transform.position);
	}
	// Use this for initialization
	void Start () {

	}
	// Update is called once per frame
	void Update () {
		
	}
}
