/*
 * When a Player-tagged collider enters, it adds 3 stones if tripleBlueStone is set, else 1, to
 * GameManager's count, hides this stone and raises OnCollectedBlueStone with the flag.
 */
using UnityEngine;

public class BlueStoneCollect : MonoBehaviour {

	public static event System.Action<bool> OnCollectedBlueStone;

	public bool tripleBlueStone;

	void OnTriggerEnter (Collider other) {
		if (other.CompareTag("Player")) {
			GameManager.Instance.blueStoneCount += tripleBlueStone ? 3 : 1;
			gameObject.SetActive(false);

			if (OnCollectedBlueStone != null) OnCollectedBlueStone(tripleBlueStone);
		}
	}
}
