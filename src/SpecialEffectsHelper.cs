/*
 * Global access point for explosion particle effects: Explosion picks the prefabs and sorting
 * layer by a name string, and instantiate spawns each clone and schedules its removal.
 */
using UnityEngine;

public class SpecialEffectsHelper : MonoBehaviour {
	public static SpecialEffectsHelper Instance;
	void Awake()
	{
		if (Instance != null)
		{
			Debug.LogError("Multiple instances of SpecialEffectsHelper!");
		}
		Instance = this;
	}
	
	public ParticleSystem smokeEffect;
	public ParticleSystem fireEffect;
	public ParticleSystem bunkerFireEffect;

    public void Explosion(Vector3 position,string whoExplode) {

        // The layer is set on the prefab itself, so clones inherit it and it stays set for later
        // calls; an unrecognized name spawns nothing.
        if (whoExplode == "Tank")
        {
            smokeEffect.renderer.sortingLayerName = "TankSmoke";
            fireEffect.renderer.sortingLayerName = "TankSmoke";
            instantiate(smokeEffect, position);
            instantiate(fireEffect, position);
        }
        else if (whoExplode == "Aircraft")
        {
            smokeEffect.renderer.sortingLayerName = "Sky";
            fireEffect.renderer.sortingLayerName = "Sky";
            instantiate(smokeEffect, position);
            instantiate(fireEffect, position);
        }
        else if (whoExplode == "Bunker")
        {          
            bunkerFireEffect.renderer.sortingLayerName = "TankSmoke";         
            instantiate(bunkerFireEffect, position);
        }
	}
	
	/// <summary>
	/// Spawns the clone with no rotation.
	/// </summary>
	private ParticleSystem instantiate(ParticleSystem prefab, Vector3 position)
	{
		ParticleSystem newParticleSystem = Instantiate(
			prefab,
			position,
			Quaternion.identity
			) as ParticleSystem;
		// Removed after startLifetime seconds, the lifetime of each particle.
		Destroy(
			newParticleSystem.gameObject,
			newParticleSystem.startLifetime
			);
		return newParticleSystem;
	}	
}
