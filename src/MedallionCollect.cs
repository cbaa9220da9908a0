/*
 * Hides the medallion and raises OnCollectedMedallion when a Player-tagged collider enters its
 * trigger.
 */
using UnityEngine;

public class MedallionCollect : MonoBehaviour {

	public static event System.Action OnCollectedMedallion;

	void OnTriggerEnter (Collider other) {
		if (other.CompareTag("Player")) {
			gameObject.SetActive(false);

			if (OnCollectedMedallion != null) OnCollectedMedallion();
		}
	}
}
