using UnityEngine;

/// <summary>
/// Puts the three strike particle systems on the CannonLayer sorting layer so they draw in that
/// layer's order.
/// </summary>
public class CannonLayerScript : MonoBehaviour {

	public ParticleSystem particleSystem1;
	public ParticleSystem particleSystem2;
	public ParticleSystem particleSystem3;
	// Use this for initialization
	void Start () {
		particleSystem1.renderer.sortingLayerName = "CannonLayer";
		particleSystem2.renderer.sortingLayerName = "CannonLayer";
		particleSystem3.renderer.sortingLayerName = "CannonLayer";
	}
	
	// Update is called once per frame
	void Update () {	
	
	}
}
