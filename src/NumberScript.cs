using UnityEngine;

/// <summary>
/// Draws the chosen mission's reward as digit sprites, once each time isNumberScriptStarted is
/// raised.
/// </summary>
public class NumberScript : MonoBehaviour {

	public Transform[] number = new Transform[7];
	public Sprite[] image = new Sprite[11];

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
		if (GameManager.Instance.isNumberScriptStarted)
		{
			UserMoneyScript.DrawNumber(number, image, MissionManager.currentMissionMoney);
			GameManager.Instance.isNumberScriptStarted = false;
		}
	}
}
