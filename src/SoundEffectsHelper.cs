/*
 * Global access point for gameplay sound effects, and a relay to the BGSoundScript found on this
 * object or its children. Each public method plays one clip only when sound was enabled at Start.
 */
using UnityEngine;

public class SoundEffectsHelper : MonoBehaviour {
	public static SoundEffectsHelper Instance;
	void Awake()
	{
		// A duplicate is only logged; the last Awake still wins Instance.
		if (Instance != null)
		{
			Debug.LogError("Multiple instances of SoundEffectsHelper!");
		}
		Instance = this;

		// Found once here; TurnOnBGSound depends on it being present.
		bgSound = GetComponentInChildren<BGSoundScript>();
	}
	private bool isSoundOn;
    private BGSoundScript bgSound;

	public AudioClip enemyExplosionSound;
	public AudioClip bunkerExplosionSound;
    public AudioClip playerShotGunSound;
	public AudioClip playerShotRocketSound;
	public AudioClip playerShotLaserSound;
	public AudioClip bomberSound;
	public AudioClip cannonSound;
	public AudioClip enemyTankShotSound;
	public AudioClip enemyAircraftShotSound;
	public AudioClip bomberFlyingSound;
	
	void Start()
	{
		// Read once, so a change to SoundEnable after Start does not reach this instance.
		isSoundOn = TempUserData.Instance.SoundEnable == 1 ? true : false;
	}
		
	public void MakeEnemyExplosionSound()
	{
		if(isSoundOn)
			MakeSound(enemyExplosionSound);
	}
	public void MakeBunkerExplosionSound()
	{
		if(isSoundOn)
			MakeSound(bunkerExplosionSound);
	}
	public void MakePlayerShotGunSound()
	{
		if(isSoundOn)
			MakeSound(playerShotGunSound);
	}
    /// <summary>
    /// Plays the enemy explosion clip.
    /// </summary>
    public void BunkerPlayerShotGunSound()
	{
		if(isSoundOn)
			MakeSound(enemyExplosionSound);
	}
	
	public void MakePlayerShotRocketSound()
	{
		if(isSoundOn)
			MakeSound(playerShotRocketSound);
	}

	public void MakePlayerShotLaserSound()
	{
		if(isSoundOn)
			MakeSound(playerShotLaserSound);
	}
    public void TankShotSound()
    {
        if (isSoundOn)           
            MakeSound(enemyTankShotSound);
    }
    public void AirCraftShotSound()
    {
        if (isSoundOn)
            MakeSound(enemyAircraftShotSound);
    }

	public void TurnOnBGSound(bool isTurnON)
	{
        bgSound.TurnOnBGSound(isTurnON);
	}

    public void BomberFlying()
    {
        if (isSoundOn)
            MakeSound(bomberFlyingSound);
    }
    public void BombSound()
    {
        if (isSoundOn)
            MakeSound(bomberSound);
    }

    public void CannonSound()
    {
        if (isSoundOn)
            MakeSound(cannonSound);
    }
	/// <summary>
	/// PlayClipAtPoint creates a temporary source for each clip, so calls can overlap.
	/// </summary>
	void MakeSound(AudioClip originalClip) {
		AudioSource.PlayClipAtPoint(originalClip, transform.position);
	}
}
