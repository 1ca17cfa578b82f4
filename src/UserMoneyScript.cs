using UnityEngine;

/// <summary>
/// Draws the player's money as digit sprites, once each time isUserMoneyScriptStarted is raised.
/// </summary>
public class UserMoneyScript : MonoBehaviour {

	public Transform[] number = new Transform[7];
	public Sprite[] image = new Sprite[11];

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
		if (GameManager.Instance.isUserMoneyScriptStarted)
		{
			DrawNumber(number, image, TempUserData.Instance.Money);
			GameManager.Instance.isUserMoneyScriptStarted = false;
		}
	}

	/// <summary>
	/// Each decimal digit picks its sprite from the left, as BunkerHPDisplayScript draws HP; the
	/// places after the last digit get the blank image[10].
	/// </summary>
	internal static void DrawNumber(Transform[] number, Sprite[] image, int value)
	{
		char[] valueToString = value.ToString().ToCharArray();
		int lastNum = 0;
		for(int i = 0; i < valueToString.Length; i ++)
		{
			number[i].GetComponent<SpriteRenderer>().sprite = image[int.Parse(valueToString[i].ToString())];
			lastNum = i;
		}
		while(lastNum < 6)
		{
			lastNum ++;
			number[lastNum].GetComponent<SpriteRenderer>().sprite = image[10];
		}
	}
}
