/*
 * Plays the sibling particle system on each MedallionCollect collected event, subscribing only
 * while the component is enabled.
 */
using UnityEngine;

public class MedallionCollectGuiFX : MonoBehaviour {

	ParticleSystem _particle;

	void Awake () {
		_particle = GetComponent<ParticleSystem>();
	}

	void OnEnable () {
		MedallionCollect.OnCollectedMedallion += PlayFX;
	}

	void OnDisable () {
		MedallionCollect.OnCollectedMedallion -= PlayFX;
	}

	void PlayFX () {
		_particle.Play();
	}
}
