/*
 * Acts as one mission button on the selection screen. It is unlocked and coloured when its number
 * is at or below the player's MainMission. A click records the chosen mission's money, number and
 * difficulty in static fields. It then opens the mission content panel with the mission number and
 * type. Time and support buttons always use the player's current MainMission. They scale its money
 * down by the rate constants.
 */
using UnityEngine;

public class MissionManager : MonoBehaviour {
	
	public MissionType PlayingMissionType;
	
	public Mission MissionNum;
	
	public Transform missionContent;
	
	/// <summary>
	/// Index 0 is the unlocked look and index 1 is the locked look.
	/// </summary>
	public Sprite[] missionColour = new Sprite[2];
	
	private bool isClickable;

	/// <summary>
	/// These are static, so every MissionManager instance shares them and the last click overwrites
	/// them for the next scene to read.
	/// </summary>
	internal static int currentMissionMoney;
	
	internal static int currentMissionNum;
	
	internal static int currentMissionStar;

	/// <summary>
	/// 0 marks a main mission, 1 a time mission and 2 a support mission.
	/// </summary>
	internal static int supportLabel;
	
	void Awake()
	{
	}
	
	void Start () {
		// Reads TempUserData.Instance, which is set in TempUserData.Start, so that object must
		// have started before this runs.
		if((int)MissionNum <= TempUserData.Instance.MainMission)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = missionColour[0];
			isClickable = true;
		}	
		else if((int)MissionNum > TempUserData.Instance.MainMission)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = missionColour[1];
		}
	}
	
	void Update () {
		if (Input.GetMouseButtonDown(0))
		{			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit2D objHit = Physics2D.GetRayIntersection(ray);
			// If something was hit, check its name.
			if (objHit.collider != null && objHit.collider.name.ToString().Equals("M" + (int)MissionNum))
			{
				if(isClickable)
				{
					SoundControlScript.Instance.MakeClickSound();
					
					// Mission numbers start at 1, so the arrays are read at MissionNum - 1; for
					// example, M3 gives money 700 and difficulty 2.
					currentMissionMoney = Constant.MisionMoney[(int)MissionNum-1];
					currentMissionNum = (int)MissionNum;
					currentMissionStar = Constant.MisionDifficult[(int)MissionNum-1];
					supportLabel = 0;
					
					
					GameManager.Instance.isNumberScriptStarted = true;
					GameManager.Instance.isStarScriptStarted = true;
					GameManager.Instance.isSupportControlScriptStarted = true;
					missionContent.gameObject.SetActive(true);
					missionContent.GetComponent<MissionContentScript>()._playingMission = MissionNum;
					missionContent.GetComponent<MissionContentScript>()._playingMissionType = MissionType.MainMission;
				}
			}
			else if(objHit.collider != null && objHit.collider.name.ToString().Equals("Mission_Time") && PlayingMissionType == MissionType.TimeMission)
			{
				SoundControlScript.Instance.MakeClickSound();
				
				// With MainMission at 3, integer division gives 700 / 5 = 140. MainMission must be
				// at least 1, or the index becomes -1.
				currentMissionMoney = Constant.MisionMoney[TempUserData.Instance.MainMission-1]/Constant.RateMoneyTimeMission;
				currentMissionNum = TempUserData.Instance.MainMission;
				currentMissionStar = Constant.MisionDifficult[TempUserData.Instance.MainMission-1];
				supportLabel = 1;
					
					
				GameManager.Instance.isNumberScriptStarted = true;
				GameManager.Instance.isStarScriptStarted = true;
				GameManager.Instance.isSupportControlScriptStarted = true;
				missionContent.gameObject.SetActive(true);
				missionContent.GetComponent<MissionContentScript>()._playingMission = (Mission)TempUserData.Instance.MainMission;
				missionContent.GetComponent<MissionContentScript>()._playingMissionType = MissionType.TimeMission;
			}
			else if(objHit.collider != null && objHit.collider.name.ToString().Equals("Mission_Support") && PlayingMissionType == MissionType.SupportMission)
			{
				SoundControlScript.Instance.MakeClickSound();
				
				// With MainMission at 3, the support reward is 700 / 4 = 175.
				currentMissionMoney = Constant.MisionMoney[TempUserData.Instance.MainMission-1]/Constant.RateMoneySupportMission;
				currentMissionNum = TempUserData.Instance.MainMission ;
				currentMissionStar = Constant.MisionDifficult[TempUserData.Instance.MainMission-1];
				supportLabel = 2;

				GameManager.Instance.isNumberScriptStarted = true;
				GameManager.Instance.isStarScriptStarted = true;
				GameManager.Instance.isSupportControlScriptStarted = true;
				missionContent.gameObject.SetActive(true);
				missionContent.GetComponent<MissionContentScript>()._playingMission = (Mission)TempUserData.Instance.MainMission;
				missionContent.GetComponent<MissionContentScript>()._playingMissionType = MissionType.SupportMission;
			}
		}
	}
}
