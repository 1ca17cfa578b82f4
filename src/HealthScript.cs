using UnityEngine;

/// <summary>
/// Hit points of an enemy or of the bunker. Shots of the other side and support blasts take them
/// off; an enemy at 0 is destroyed for money, and the bunker at 0 loses the battle.
/// </summary>
public class HealthScript : MonoBehaviour {

	public bool isEnemy;

	internal float hp;

	// Use this for initialization
	void Start () {
		if (isEnemy)
		{
			hp = Constant.EnemyHP[(int)GetComponent<EnemyScript>().EnemyIndex];
		}
		else
		{
			hp = Constant.BunkerHP[TempUserData.Instance.BunkerEquipped];
		}
	}

	void OnTriggerEnter2D(Collider2D otherCollider)
	{
		// Once down, later hits of the same step change nothing.
		if (hp <= 0f)
			return;

		ShotScript shot = otherCollider.GetComponent<ShotScript>();
		Transform blastArea = otherCollider.transform.parent;
		if (shot != null && shot.isEnemyShot != isEnemy)
		{
			hp -= shot.damage;
			Destroy(shot.gameObject);
		}
		// The blasts are the children that CannonFireScript and SupportScript switch on.
		else if (isEnemy && blastArea != null && (blastArea.GetComponent<CannonFireScript>() != null || blastArea.GetComponent<SupportScript>() != null))
		{
			hp -= Constant.MaxDam;
		}

		if (hp > 0f)
			return;

		if (isEnemy)
		{
			// The tag, "Tank" or "Aircraft", picks the explosion.
			SpecialEffectsHelper.Instance.Explosion(transform.position, tag);
			SoundEffectsHelper.Instance.MakeEnemyExplosionSound();
			TempUserData.Instance.Money = TempUserData.Instance.Money + Constant.EnemyMoney[(int)GetComponent<EnemyScript>().EnemyIndex];
			PlayerPrefs.SetInt(Constant.CurrentMoney, TempUserData.Instance.Money);
			PlayingManager.Instance.EnemyDestroyed(GetComponent<EnemyMoving>().movingLane);
			Destroy(gameObject);
		}
		else
		{
			SpecialEffectsHelper.Instance.Explosion(transform.position, "Bunker");
			SoundEffectsHelper.Instance.MakeBunkerExplosionSound();
			PlayingManager.Instance.EndGame(false);
		}
	}
}
