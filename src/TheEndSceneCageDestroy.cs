/*
 * Plays the sibling particle system when TheEndAnimationEvents raises OnDestroyFX, listening only
 * while enabled.
 */
using UnityEngine;

public class TheEndSceneCageDestroy : MonoBehaviour {

	ParticleSystem _particle;

	void Awake () {
		_particle = GetComponent<ParticleSystem>();

	}

	void OnEnable () {
		TheEndAnimationEvents.OnDestroyFX += DestroyFX;
	}

	void OnDisable () {
		TheEndAnimationEvents.OnDestroyFX -= DestroyFX;
	}

	void DestroyFX () {
		_particle.Play();
	}
}
