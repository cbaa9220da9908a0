/*
 * Destroys its object once its particle system's duration has passed after Start.
 */
using UnityEngine;

public class ParticleDestroyer : MonoBehaviour {

	void Start () {
		Destroy(gameObject, GetComponent<ParticleSystem>().duration);
	}
}
