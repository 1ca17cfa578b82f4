using UnityEngine;

/// <summary>
/// Shows the selected gun's picture; gunIndex must be between 0 and 4.
/// </summary>
public class GunContentScript : MonoBehaviour {

    public Transform gunDisplay;
    public Sprite[] gunDisplaySprite = new Sprite[5];

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (GameManager.Instance.isGunContentScriptStarted) {
            gunDisplay.GetComponent<SpriteRenderer>().sprite = gunDisplaySprite[WeaponManagerScript.gunIndex];
            GameManager.Instance.isGunContentScriptStarted = false;
        }
	}
}
