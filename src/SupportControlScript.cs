/*
 * Shows one of three support labels by MissionManager.supportLabel when
 * isSupportControlScriptStarted is raised: 1 maps to sprite 0, 2 to sprite 1, 0 to sprite 2.
 */
using UnityEngine;

public class SupportControlScript : MonoBehaviour {
	
	public Transform supportText;
	public Sprite[] supportTextSprite = new Sprite[3];

	// Use this for initialization
	void Start () {	

    }
	
	// Update is called once per frame
	void Update () {

		if (GameManager.Instance.isSupportControlScriptStarted) {
			if(MissionManager.supportLabel==1) {
				supportText.GetComponent<SpriteRenderer>().sprite = supportTextSprite[0];
			}
			else if(MissionManager.supportLabel==2) {
				supportText.GetComponent<SpriteRenderer>().sprite = supportTextSprite[1];
			}
			else if(MissionManager.supportLabel==0) {
				supportText.GetComponent<SpriteRenderer>().sprite = supportTextSprite[2];
			}
			// Lowered even for other values, which leave the sprite unchanged.
			GameManager.Instance.isSupportControlScriptStarted = false;
		}


	
	}
}
