using UnityEngine;

/// <summary>
/// The bunker's gun: a tap in the field that hits no button fires the equipped gun towards it, no
/// faster than the gun's fire rate at its level.
/// </summary>
public class BunkerWeaponScript : MonoBehaviour {

	public Transform shotPrefab;

	private float shootCooldown;

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
		if (shootCooldown > 0f)
		{
			shootCooldown -= Time.deltaTime;
		}

		if (Input.GetMouseButtonDown(0) && shootCooldown <= 0f)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit2D hit = Physics2D.GetRayIntersection(ray);
			// Button_Cannon and Button_Bomber answer their own taps.
			if (hit.collider == null || !hit.collider.name.StartsWith("Button_"))
			{
				Fire(ray.origin);
			}
		}
	}

	void Fire(Vector2 target)
	{
		int weaponEquipped = TempUserData.Instance.WeaponEquipped;
		shootCooldown = Constant.WeaponFireRate[weaponEquipped][TempUserData.Instance.WeaponLevel[weaponEquipped] - 1];

		Vector2 direction = (target - (Vector2)transform.position).normalized;
		Transform shotTransform = Instantiate(shotPrefab, transform.position, Quaternion.identity) as Transform;
		ShotScript shot = shotTransform.GetComponent<ShotScript>();
		shot.direction = direction;
		shot.shotRotation = Quaternion.Euler(0f, 0f, Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg);

		// Guns 1 and 2 shoot bullets, 3 and 4 rockets, 5 a laser.
		if (weaponEquipped <= 1)
			SoundEffectsHelper.Instance.MakePlayerShotGunSound();
		else if (weaponEquipped <= 3)
			SoundEffectsHelper.Instance.MakePlayerShotRocketSound();
		else
			SoundEffectsHelper.Instance.MakePlayerShotLaserSound();
	}
}
