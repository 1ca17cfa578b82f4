using UnityEngine;

/// <summary>
/// An enemy's gun, a child of the enemy. EnemyScript fires it through CanAttack and Attack; the
/// shot is aimed at the bunker on the left.
/// </summary>
public class EnemyWeaponScript : MonoBehaviour {

	public Transform shotPrefab;

	internal EnemyPrefab EnemyIndex;
	internal EnemyType EnemyType;

	private float shootCooldown;

	/// <summary>
	/// True once the cooldown of the last shot has run out.
	/// </summary>
	internal bool CanAttack
	{
		get { return shootCooldown <= 0f; }
	}

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
		if (shootCooldown > 0f)
		{
			shootCooldown -= Time.deltaTime;
		}
	}

	internal void Attack()
	{
		shootCooldown = Constant.EnemyFireRate[(int)EnemyIndex];

		Transform shotTransform = Instantiate(shotPrefab, transform.position, Quaternion.identity) as Transform;
		ShotScript shot = shotTransform.GetComponent<ShotScript>();
		shot.isEnemyShot = true;
		shot.EnemyIndex = EnemyIndex;
		shot.EnemyType = EnemyType;
	}
}
