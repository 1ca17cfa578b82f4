/*
 * Scales this bar along x to show the fire-rate value of the selected weapon at its current level,
 * when isGunRateBarScriptStarted is raised. Start caches the positions and scale used later.
 */
using UnityEngine;

public class GunRateBarScript : MonoBehaviour {
	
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
    void Update()
    {
		
		if (GameManager.Instance.isGunRateBarScriptStarted) {

			// Without this reset the ratio compounds on the existing x scale.
			if (WeaponManagerScript.isClicked == true) {
				transform.localScale = new Vector2 (1f, 1f);
			}
			
			gunChoosen = WeaponManagerScript.gunIndex;
			gunLevel = TempUserData.Instance.WeaponLevel [gunChoosen];

			// Levels 0 and 1 both read column 0.
			gunLevel = gunLevel - 1;

			if (gunLevel < 0)
				gunLevel = 0;

			// Inverted against 2, so a table value of 0.5 gives a ratio of 1.5 and smaller values
			// give longer bars.
			scaleRatio = 2f- Constant.WeaponFireRate [gunChoosen] [gunLevel];
			parentScale.x = transform.localScale.x * scaleRatio;
			transform.localScale = parentScale;

			green.x = anchorPoint.x;
			greenBar.localPosition = green;

			GameManager.Instance.isGunRateBarScriptStarted = false;

		}
			
	}
}
