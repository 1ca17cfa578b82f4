/*
 * Runs a timed bombing sequence: Awake hides the first four bomb objects, Start schedules this
 * object's destruction, and the coroutine reveals each bomb in turn with its collider and a bomb
 * sound.
 */
using UnityEngine;
using System.Collections;

public class SupportScript : MonoBehaviour {

	public Transform[] bomEffectList;
    internal bool isActive;

    void Awake()
    {
         bomEffectList[0].gameObject.SetActive(false);
         bomEffectList[1].gameObject.SetActive(false);
         bomEffectList[2].gameObject.SetActive(false);
         bomEffectList[3].gameObject.SetActive(false);
    }
	// Use this for initialization
     
	void Start () {		
		// Destroying the object stops the coroutine, cutting off any bombs still pending.
		Destroy (this.gameObject, Constant.SupportDestroyBomArea);
		StartCoroutine ("OpenBomberEffect");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator OpenBomberEffect() {
		int i = 0;
		while (i < bomEffectList.Length) {			
            bomEffectList[i].gameObject.SetActive(true);
			bomEffectList[i].gameObject.collider2D.enabled = true;
			SoundEffectsHelper.Instance.BombSound();

			// Spacing between bombs is SupportBomFalling seconds.
			yield return new WaitForSeconds(Constant.SupportBomFalling);
			i++;
		}

	}
}
