using UnityEngine;

public 
class BulletEffectScript : MonoBehaviour 
{
	public ParticleSystem particleSystem;
	public ParticleSystem particleSystemEnemy;

	// Use this for initialization
	void Start () 
	{
		// Player and enemy shot particles both draw on the "Sky" sorting layer.
		particleSystem.renderer.sortingLayerName = "Sky";
		particleSystemEnemy.renderer.sortingLayerName = "Sky";
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
