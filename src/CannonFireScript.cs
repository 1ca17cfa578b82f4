/*
 * Runs a timed cannon barrage: Awake hides the first four impact objects, then Start schedules
 * this object's destruction and reveals each impact in turn with its collider enabled and a bomb
 * sound.
 */
using UnityEngine;
using System.Collections;

public class CannonFireScript : MonoBehaviour {
	
    public Transform[] cannonFireArray;

	// Use this for initialization
	void Awake () {
		cannonFireArray [0].gameObject.SetActive(false);
		cannonFireArray [1].gameObject.SetActive(false);
		cannonFireArray [2].gameObject.SetActive(false);
		cannonFireArray [3].gameObject.SetActive(false);

	}
	void Start () {		
		// Destroying the object also ends the coroutine, so any impacts not yet shown when this
		// timer fires never appear.
		Destroy (this.gameObject, Constant.SupportDestroyBomArea);
		StartCoroutine ("CannonFireEffect");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator CannonFireEffect() {
		int i = 0;
		while (i < cannonFireArray.Length) {						
			cannonFireArray [i].gameObject.SetActive (true);
			cannonFireArray [i].gameObject.collider2D.enabled = true;
            SoundEffectsHelper.Instance.BombSound();
			
			// Each step waits SupportBomFalling seconds; with four entries the last one appears
			// three waits after the first.
			yield return new WaitForSeconds (Constant.SupportBomFalling);
			i++;
		}
		
	}
}
