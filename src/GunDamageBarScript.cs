/*
 * Scales this bar along x to show the damage value of the selected weapon at its current level,
 * when isGunDamageBarScriptStarted is raised. Start caches positions and the scale used later.
 */
using UnityEngine;

public class GunDamageBarScript : MonoBehaviour {
	
	private int gunChoosen;
	private int gunLevel;
	public Transform greenBar;
	public Transform anchor;
	public Transform redBar;
	private float scaleRatio;
	
	
	private Vector3 parent;
	private Vector3 parentScale;
	private Vector3 anchorPoint;
	private Vector3 green;

    // Use this for initialization
    void Start() {
        parent = transform.position;
        parentScale = transform.localScale;
        anchorPoint = anchor.localPosition;
        green = greenBar.localPosition;
	}

    //// Update is called once per frame
    void Update() {
		
		if (GameManager.Instance.isGunDamageBarScriptStarted) {

			// Without this reset the new ratio multiplies whatever x scale the bar already has.
			if (WeaponManagerScript.isClicked == true) {
				transform.localScale = new Vector2 (1f, 1f);
			}
			
			gunChoosen = WeaponManagerScript.gunIndex;
			gunLevel = TempUserData.Instance.WeaponLevel [gunChoosen];

			// Levels 0 and 1 both read column 0; level 3 reads column 2.
			gunLevel = gunLevel - 1;

			if (gunLevel < 0)
				gunLevel = 0;

			scaleRatio = Constant.WeaponDame [gunChoosen] [gunLevel];
			// parentScale keeps the y and z captured in Start, so only x changes.
			parentScale.x = transform.localScale.x * scaleRatio;
			transform.localScale = parentScale;

			green.x = anchorPoint.x;
			greenBar.localPosition = green;

			GameManager.Instance.isGunDamageBarScriptStarted = false;

		}
			
	}
}
