using UnityEngine;
using System.Collections;

/// <summary>
/// One-time bomber strike: the first tap on Button_Bomber calls the bomber, and every later tap is
/// ignored.
/// </summary>
public class BomberSupport : MonoBehaviour {

	public Transform BomberArea;
	public Transform bomberButton;
	public Sprite[] bomberButtonSprite = new Sprite[2];
	bool isUsed = false;
	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

		if (Input.GetMouseButtonDown (0)) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit2D hit = Physics2D.GetRayIntersection(ray);
			if (hit.collider!=null && hit.collider.name=="Button_Bomber" && isUsed == false)
			{
				SoundEffectsHelper.Instance.BomberFlying();
				StartCoroutine ("BomberFire");
				bomberButton.GetComponent<SpriteRenderer>().sprite = bomberButtonSprite[1];
				isUsed = true;
			}
		}

	}

	IEnumerator BomberFire() {
		// The bomber flies in first; SupportScript then drops its bombs on the area.
		yield return new WaitForSeconds(Constant.SupportBomberFlyingTime);
		Instantiate (BomberArea);
	}

}
