/*
 * Caches the sibling particle system on Awake and plays it whenever PlayCollectFX is called.
 */
using UnityEngine;

public class MedallionCollectFX : MonoBehaviour {

	ParticleSystem _particle;

	void Awake () {
		_particle = GetComponent<ParticleSystem>();
	}

	public void PlayCollectFX () {
		_particle.Play();
	}
}
