/*
 * Raises OnFinalJump when a Player-tagged collider enters this pad's trigger.
 */
using UnityEngine;

public class EndOfLevelJumpingPad : MonoBehaviour {

	public static event System.Action OnFinalJump;

	void OnTriggerEnter (Collider other) {
		if (other.CompareTag("Player")) {
			if (OnFinalJump != null) OnFinalJump();
		}
	}
}
