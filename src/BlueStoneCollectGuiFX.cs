/*
 * Plays the sibling particle system on every BlueStoneCollect collected event, subscribing only
 * while enabled and ignoring the triple flag.
 */
using UnityEngine;

public class BlueStoneCollectGuiFX : MonoBehaviour {

	ParticleSystem _particle;

	void Awake () {
		_particle = GetComponent<ParticleSystem>();
	}

	void OnEnable () {
		BlueStoneCollect.OnCollectedBlueStone += PlayFX;
	}

	void OnDisable () {
		BlueStoneCollect.OnCollectedBlueStone -= PlayFX;
	}

	void PlayFX (bool tripleCollect) {
		_particle.Play();
	}
}
