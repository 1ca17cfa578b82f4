/*
 * Counts a mission timer down once per second and shows it as three digit sprites: one for minutes
 * and two for seconds. Start splits Constant.TimeMissionSeconds into minutes and seconds, then
 * launches the TickClock coroutine, which redraws the digits before decrementing them. For
 * example, 150 gives 2 and 30. When the minute count drops below zero, the coroutine ends the game
 * through PlayingManager and mutes the audio of every object tagged "Tank".
 */
using UnityEngine;
using System.Collections;

public class ClockCountScript : MonoBehaviour {
	
	private int timer = 0;

	private int timeMin = 0;
	
	private int timeSec = 0;
	
	public Transform numberMin;
	
	public Transform numberSec1;
	
	public Transform numberSec2;
	
	/// <summary>
	/// Indexed by digit value, so entries 0 to 9 must hold the sprites for those digits.
	/// </summary>
	public Sprite[] image = new Sprite[11];

		
	void Start () {
		timer = Constant.TimeMissionSeconds;
		timeMin = timer/60;
		timeSec = timer - timeMin*60;
		StartCoroutine("TickClock");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	IEnumerator TickClock()
	{
		while(timer>0)
		{
			if(timeMin >= 0)
			{
				// Minutes are drawn as a single sprite; with 150 seconds the index stays within 0
				// to 2.
				this.numberMin.GetComponent<SpriteRenderer>().sprite = image[timeMin];				
			}
			// Two-character seconds such as 30 map each character to a sprite: '3' gives image[3]
			// and '0' gives image[0].
			if(timeSec.ToString().ToCharArray().Length >= 2)
			{
				this.numberSec1.GetComponent<SpriteRenderer>().sprite = image[int.Parse(timeSec.ToString().ToCharArray()[0].ToString())];
				this.numberSec2.GetComponent<SpriteRenderer>().sprite = image[int.Parse(timeSec.ToString().ToCharArray()[1].ToString())];	
			}
			else {
				// A single digit such as 5 is padded with a leading zero sprite and shown as "05".
				this.numberSec1.GetComponent<SpriteRenderer>().sprite = image[0];
				this.numberSec2.GetComponent<SpriteRenderer>().sprite = image[int.Parse(timeSec.ToString().ToCharArray()[0].ToString())];
			}

			timeSec--;
			// Borrowing rolls 0:00 to -1:59, and that negative minute is what triggers the
			// end-of-game branch below.
			if(timeSec < 0)
			{
				timeSec = 59;
				timeMin--;
			}
			if(timeMin < 0)
			{
				PlayingManager.Instance.EndGame(true);
				for(int i=0; i< GameObject.FindGameObjectsWithTag("Tank").Length; i++)
				{
					GameObject.FindGameObjectsWithTag("Tank")[i].GetComponent<AudioSource>().mute = true;
				}
			}		
			yield return new WaitForSeconds (1); 
		}
	}
}
