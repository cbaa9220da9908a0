/*
 * Raises OnPlayerIsDead when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class DeathTrigger : MonoBehaviour {

	public static event System.Action OnPlayerIsDead;

	void OnTriggerEnter (Collider other) {
		if (other.CompareTag("Player")) {
			if (OnPlayerIsDead != null) OnPlayerIsDead();
		}
	}
}
