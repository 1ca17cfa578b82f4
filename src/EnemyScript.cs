/*
 * Keeps an enemy passive until it becomes visible. It then enables the collider and child weapons
 * and fires each ready weapon while the enemy is within its fire range of the shootingDistance
 * point. The fire range comes from Constant by enemy index. At Start, the index and type are
 * copied into every weapon so that they read the same tables.
 */
using UnityEngine;

public class EnemyScript : MonoBehaviour {

    private bool hasSpawn;

    /// <summary>
    /// Collected from children once in Awake; weapons added later are not included.
    /// </summary>
    private EnemyWeaponScript[] weapons;

    private bool canShot;

    /// <summary>
    /// The reference point for range: firing is allowed only while the distance to it is below
    /// fireRange.
    /// </summary>
    public Transform shootingDistance;

    public EnemyPrefab EnemyIndex;

    public EnemyType EnemyType;

    private float fireRange;

    void Awake()
    {                   
        // Retrieve weapon only once
        weapons = GetComponentsInChildren<EnemyWeaponScript>();
		
		fireRange = Constant.EnemyFireRange[(int)EnemyIndex];
    }

    void Start()
    {
        // Start disables the collider and weapons, and only Spawn enables them, so the enemy
        // cannot be hit or fire before it is seen.
        canShot = false;

        hasSpawn = false;

        // Disable everything
        // -- collider
        collider2D.enabled = false;
       
        // -- weapons
        foreach (EnemyWeaponScript weapon in weapons)
        {
            weapon.enabled = false;
            weapon.EnemyIndex = this.EnemyIndex;
            weapon.EnemyType = this.EnemyType;
        }
    }
    void Update()
    {
        // Recomputed every frame, so an enemy that leaves range stops firing at once.
        if (Vector2.Distance(transform.position, shootingDistance.position) < fireRange)
        {
            canShot = true;   
        }
        else
        {
            canShot = false;
        }

        if(!hasSpawn)
        {
            if(renderer.IsVisibleFrom(Camera.main))
            {
                Spawn();
            }
        }
        else if(canShot)
        {
            foreach (EnemyWeaponScript weapon in weapons)
            {
                // Auto-fire
                if (weapon != null && weapon.enabled && weapon.CanAttack)
                {
					weapon.Attack();
					// The sound is chosen by tag: "Tank" gets the tank shot, and any other tag
					// gets the aircraft shot.
					if(this.gameObject.tag == "Tank")
						SoundEffectsHelper.Instance.TankShotSound();
					else
						SoundEffectsHelper.Instance.AirCraftShotSound();
                }
            }
        }
    }


    void Spawn()
    {
		
        // Setting this once means Spawn runs a single time, even if the enemy later leaves and
        // re-enters view.
        hasSpawn = true;
        // Enable everything       
        // Collider
        collider2D.enabled = true;       
        // Weapons
        foreach (EnemyWeaponScript weapon in weapons)
        {
            weapon.enabled = true;
        }
    }
}
