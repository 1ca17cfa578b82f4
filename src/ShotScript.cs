/*
 * Moves one bullet, either an enemy's or the player's as chosen by isEnemyShot. Start reads its
 * damage, speed and sprite once, from Constant tables indexed by the enemy prefab or by the
 * equipped weapon and its level. Update then recomputes movement each frame and destroys the
 * bullet once the main camera no longer sees it. FixedUpdate applies movement as the rigidbody
 * velocity.
 */
using UnityEngine;

public class ShotScript : MonoBehaviour 
{
	internal EnemyPrefab EnemyIndex;
	internal EnemyType EnemyType; 
	
	public Sprite[] enemyWeaponSprite;
	public Sprite[] bunkerWeaponSprite;

	public ParticleSystem particleSystem;

	internal float damage = 1.0f;

	public Vector2 direction = new Vector2(-1,0);
	public Vector2 enemyBulletSpeed;
	public Vector2 bunkerBulletSpeed;
	private Vector2 movement;
	/// <summary>
	/// Counts the Update frames an aircraft shot flies at rocketEnemyBeginSpeed before it switches
	/// to enemyBulletSpeed.
	/// </summary>
	private int frame = 50;

	public bool isEnemyShot;
	private Vector2 rocketEnemyBeginSpeed = new Vector2(2,2);
	private Vector2 rocketEnemyBeginShoot;
	
	private int weaponEquipped;
	private int weaponLevel;
	internal Quaternion shotRotation;
	
	void Awake()
	{
		// Both children start hidden; Start shows child 0 for aircraft shots and child 1 for
		// weapon slots 2 and 3.
		transform.GetChild(0).gameObject.SetActive(false);
		transform.GetChild(1).gameObject.SetActive(false);
	}
	
	// Use this for initialization
	void Start () 
	{
		particleSystem.renderer.sortingLayerName = "Bullet";
		
		if (isEnemyShot)
		{
			damage = Constant.EnemyDamage[(int)EnemyIndex];
			
			if (EnemyType == EnemyType.AirCraft)
			{
				transform.GetComponent<SpriteRenderer>().sprite = enemyWeaponSprite[(int)EnemyType];
				transform.GetChild(0).gameObject.SetActive(true);
				
				rocketEnemyBeginShoot = transform.position;
				// The float Random.Range includes both ends, so the vertical spread runs from -0.3
				// to 0.31.
				direction.y = Random.Range(-0.3f,0.31f);
			}
			
			enemyBulletSpeed = new Vector2(Constant.EnemyBulletSpeed[(int)EnemyIndex],Constant.EnemyBulletSpeed[(int)EnemyIndex]);
		}
		else
		{
			weaponEquipped = TempUserData.Instance.WeaponEquipped;
			weaponLevel = TempUserData.Instance.WeaponLevel[weaponEquipped];
			
			// WeaponLevel is 1-based, so level 1 reads index 0 of that weapon's damage row.
			damage = Constant.WeaponDame[weaponEquipped][weaponLevel-1];
			bunkerBulletSpeed = new Vector2(Constant.BulletSpeed[weaponEquipped], Constant.BulletSpeed[weaponEquipped]);
			transform.GetComponent<SpriteRenderer>().sprite = bunkerWeaponSprite[weaponEquipped];
			transform.rotation = shotRotation;
			
			if (weaponEquipped == 2 || weaponEquipped ==3)
			{
				transform.GetChild(1).gameObject.SetActive(true);
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (isEnemyShot)
		{
			if( EnemyType == EnemyType.AirCraft)
			{
				if (frame > 0)
				{
					// Launch phase: with direction (-1, 0.2) this gives a velocity of (-2, 0.4).
					movement = new Vector2(rocketEnemyBeginSpeed.x*direction.x, rocketEnemyBeginSpeed.y*direction.y);
					frame--;
				}
				else
				{
					movement = new Vector2(enemyBulletSpeed.x*direction.x, enemyBulletSpeed.y*direction.y);
				}
			}
			else
			{
				movement = new Vector2(enemyBulletSpeed.x*direction.x, enemyBulletSpeed.y*direction.y);
			}
		}
		else
		{
			movement = new Vector2(bunkerBulletSpeed.x*direction.x, bunkerBulletSpeed.y*direction.y);
		}

		if (renderer.IsVisibleFrom(Camera.main) == false)
		{
			Destroy (gameObject);
		}
	}
	
	void FixedUpdate()
	{
		// Set on the physics step from the value the latest Update computed.
		rigidbody2D.velocity = movement;
	}
}
