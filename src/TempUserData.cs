/*
 * Holds the player's progress and settings in memory and exposes them through the static Instance
 * field. The first object to run Start becomes Instance, and the fields of any later copy are not
 * reached through it.
 */
using UnityEngine;

public class TempUserData : MonoBehaviour
{
	public static TempUserData Instance;
	
	internal int MainMission
	{
		get;
		set;
	}	

	internal int Money
	{
		get;
		set;
	}
	
	internal int BunkerEquipped
	{
		get;
		set;
	}
	

	internal int WeaponEquipped
	{
		get;
		set;
	}

	
	/// <summary>
	/// Indexed by weapon; the first weapon starts at level 1 and the others at 0.
	/// </summary>
	internal int[] WeaponLevel = new int[5]{1,0,0,0,0};
	
	internal int SoundEnable
	{
		get;
		set;
	}
	
	internal int MusicEnable
	{
		get;
		set;
	}
	
	void Start ()
	{
		if(Instance == null)
		{
			Instance = this;
		}
	}
}
