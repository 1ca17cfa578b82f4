/*
 * Lets the player fire the cannon support once: a click on the collider named Button_Cannon plays
 * the cannon sound, swaps the button to its used sprite and, one second later, instantiates the
 * CannonArea prefab.
 */
using UnityEngine;
using System.Collections;

public class CannonSupport : MonoBehaviour {
	
	public Transform CannonArea;
	public Transform cannonButton;
	public Sprite[] cannonButtonSprite = new Sprite[2];
	bool isUsed = false;
	// Use this for initialization
	void Start () {	
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetMouseButtonDown (0)) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit2D hit = Physics2D.GetRayIntersection(ray);
			// isUsed is never reset here, so later clicks do nothing for the life of this
			// component.
			if (hit.collider!=null && hit.collider.name=="Button_Cannon" && isUsed == false)
			{	
                SoundEffectsHelper.Instance.CannonSound();
                StartCoroutine ("CannonFire");
                cannonButton.GetComponent<SpriteRenderer>().sprite = cannonButtonSprite[1];
                isUsed = true;
			}	
		}
	
	}
	
	IEnumerator CannonFire() {
		yield return new WaitForSeconds(1f); 
		Instantiate (CannonArea);
	}

}
