/*
 * Each frame it checks whether the Player-tagged object found in Start is nearer than distance,
 * and raises OnPlayerTrigger only when that answer flips.
 */
using UnityEngine;

public class CheckDistance : MonoBehaviour {

	public event System.Action<bool> OnPlayerTrigger;

	public float distance;

	Transform _player;
	bool _isPlayerNear;

	void Start () {
		_player = GameObject.FindGameObjectWithTag("Player").transform;
	}

	void Update () {
		bool isPlayerNear = Vector3.Distance(transform.position, _player.position) < distance;

		if (isPlayerNear != _isPlayerNear) {
			_isPlayerNear = isPlayerNear;

			if (OnPlayerTrigger != null) OnPlayerTrigger(_isPlayerNear);
		}
	}
}
