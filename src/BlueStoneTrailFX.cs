/*
 * Flies a trail toward BlueStoneFxManager's trailTarget for 0.75 seconds, then snaps it back to
 * the position it had at Start. Each run first tilts it to a random X angle between -60 and 60, so
 * successive trails curve differently.
 */
using System.Collections;
using UnityEngine;

public class BlueStoneTrailFX : MonoBehaviour {

	Transform _transform;

	Vector3 _startPosition;
	float _speed = 40;
	float _duration = 0.75f;

	void Awake () {
		_transform = transform;
	}

	public void MoveTrail () {
		StartCoroutine("MoveTrailFX");
	}

	void Start () {
		_startPosition = _transform.position;
	}

	IEnumerator MoveTrailFX () {
		float _t = 0;
		float _rndX = Random.Range(-60, 60);

		Vector3 _newRot = new Vector3(_rndX, _transform.eulerAngles.y, _transform.eulerAngles.z);
		_transform.eulerAngles = _newRot;

		while (_t < _duration) {
			_t += Time.deltaTime;

			float _step = Time.deltaTime * 15;
			Vector3 _targetDir = BlueStoneFxManager.Instance.trailTarget - _transform.position;
			// Turns at most 15 radians per second toward the target while moving forward 40 units
			// per second.
			Vector3 _newDir = Vector3.RotateTowards(_transform.forward, _targetDir, _step, 0.0F);
			_transform.rotation = Quaternion.LookRotation(_newDir);
			_transform.Translate(Vector3.forward * Time.deltaTime * _speed);

			yield return null;

		}
		
		_transform.position = _startPosition;
	}
}
