using UnityEngine;

/// <summary>
/// The mission panel. MissionManager hands it the chosen mission; button_Play hands that on to the
/// battle and loads it.
/// </summary>
public class MissionContentScript : MonoBehaviour {

	internal Mission _playingMission;
	internal MissionType _playingMissionType;

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit2D objHit = Physics2D.GetRayIntersection(ray);
			if (objHit.collider != null && objHit.collider.name == "button_Play")
			{
				PlayingManager.playingMission = _playingMission;
				PlayingManager.playingMissionType = _playingMissionType;
				Application.LoadLevel("Playing");
			}
		}
	}
}
