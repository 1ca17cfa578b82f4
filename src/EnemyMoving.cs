/*
 * Starts each enemy's movement animation. Tanks claim a free lane in a fixed order of 3, 2, 4, 1,
 * 5 by setting lane flags on PlayingManager. Each tank then plays a lane clip with a random
 * variant suffix. Aircraft are parked off screen and begin a random flight clip after a random
 * delay. After that, Update picks a new flight clip each time the current one stops.
 */
using UnityEngine;

public class EnemyMoving : MonoBehaviour {
	
	/// <summary>
	/// Stays 0 when all five lane flags are already set, since no branch in Awake assigns it then.
	/// </summary>
	internal int movingLane;
	
	private string animationName;	
	
	/// <summary>
	/// Starts true so Update does not choose a flight clip until the delayed start has run; for
	/// tanks it stays true, so Update never drives them.
	/// </summary>
	private bool isStartedAnimation = true;
	
	void Awake()
	{	
		if(transform.tag == "Tank")
		{			
			// The flags are shared through PlayingManager, so the first tank takes lane 3, the
			// next takes lane 2, and so on. When all five are taken, the tank plays no animation.
			if(!PlayingManager.Instance.isTankOnLane_3)
			{
				PlayingManager.Instance.isTankOnLane_3 = true;
				movingLane = 3;
				
				transform.animation.Play("Tank_Ani_L3" + GetRandomTankAnimation());
			}
			else if(!PlayingManager.Instance.isTankOnLane_2)
			{
				PlayingManager.Instance.isTankOnLane_2 = true;
				movingLane = 2;
				
				transform.animation.Play("Tank_Ani_L2" + GetRandomTankAnimation());
				
			}
			else if(!PlayingManager.Instance.isTankOnLane_4)
			{
				PlayingManager.Instance.isTankOnLane_4 = true;
	
				movingLane = 4;
				
				transform.animation.Play("Tank_Ani_L4" + GetRandomTankAnimation());
			}
			else if(!PlayingManager.Instance.isTankOnLane_1)
			{
				PlayingManager.Instance.isTankOnLane_1 = true;

				movingLane = 1;

				transform.animation.Play("Tank_Ani_L1" + GetRandomTankAnimation());
				
			}
			else if(!PlayingManager.Instance.isTankOnLane_5)
			{
				PlayingManager.Instance.isTankOnLane_5 = true;
				
				movingLane = 5;

				transform.animation.Play("Tank_Ani_L5" + GetRandomTankAnimation());	
			}

		}
		else if(transform.tag == "Aircraft")
		{
			// Held at x = -12 until the delayed start animation moves it.
			transform.position = new Vector2(-12f,0f);
			Invoke("SetRandomAirCraftStartAnimation", Random.Range(Constant.MinAircraftdelay, Constant.MaxAircraftdelay));
		}
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(!isStartedAnimation && !transform.animation.isPlaying)
		{
			SetRandomAirCraftAnimation();
		}
	}

	//RANDOM TANK ANIMATION
	string GetRandomTankAnimation()
	{
		// Random.Range with int arguments excludes the upper bound, so rand is 0 to 4 and every
		// suffix from _01 to _05 can occur.
		int rand = Random.Range(0,5);
		switch(rand)
		{
			case 0 : return "_01";
			case 1 : return "_02";
			case 2 : return "_03";
			case 3 : return "_04";
			case 4 : return "_05";
			default : return "_01";
		}
	}
	
	//RANDOM AIRCRAFT ANIMATION
	void SetRandomAirCraftAnimation()
	{
		// The values 0 to 9 cover all ten flight clips, so the default case is never reached.
		int rand = Random.Range(0,10);
		switch(rand)
		{
			case 0 : animationName = "F_Ani_01"; break;
			case 1 : animationName = "F_Ani_02"; break;
			case 2 : animationName = "F_Ani_03"; break;
			case 3 : animationName = "F_Ani_04"; break;
			case 4 : animationName = "F_Ani_05"; break;
			case 5 : animationName = "F_Ani_06"; break;
			case 6 : animationName = "F_Ani_07"; break;
			case 7 : animationName = "F_Ani_08"; break;
			case 8 : animationName = "F_Ani_09"; break;
			case 9 : animationName = "F_Ani_10"; break;
			default : animationName = "F_Ani_01"; break;
		}
		transform.animation.Play(animationName);
	}
	
	void SetRandomAirCraftStartAnimation()
	{
		// With the bound at 5, the first flight always uses one of F_Ani_01 to F_Ani_05. The cases
		// for 5 to 9 only apply in SetRandomAirCraftAnimation.
		int rand = Random.Range(0,5);
		switch(rand)
		{
			case 0 : animationName = "F_Ani_01"; break;
			case 1 : animationName = "F_Ani_02"; break;
			case 2 : animationName = "F_Ani_03"; break;
			case 3 : animationName = "F_Ani_04"; break;
			case 4 : animationName = "F_Ani_05"; break;
			case 5 : animationName = "F_Ani_06"; break;
			case 6 : animationName = "F_Ani_07"; break;
			case 7 : animationName = "F_Ani_08"; break;
			case 8 : animationName = "F_Ani_09"; break;
			case 9 : animationName = "F_Ani_10"; break;
			default : animationName = "F_Ani_01"; break;
		}
		transform.animation.Play(animationName);
		// Clearing the flag hands control to Update, which chains a new random clip whenever this
		// one finishes.
		isStartedAnimation = false;
	}
	
}
