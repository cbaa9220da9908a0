/*
 * Flies a trail toward MedallionFxManager's trailTarget for 0.75 seconds, then returns it to its
 * Start position. It turns up to 15 radians per second and moves 40 units per second. Unlike the
 * blue stone trail, it keeps its current heading instead of taking a random tilt.
 */
using System.Collections;
using UnityEngine;

public class MedallionTrailFX : MonoBehaviour {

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

		while (_t < _duration) {
			_t += Time.deltaTime;

			float _step = Time.deltaTime * 15;
			Vector3 _targetDir = MedallionFxManager.Instance.trailTarget - _transform.position;
			Vector3 _newDir = Vector3.RotateTowards(_transform.forward, _targetDir, _step, 0.0F);
			_transform.rotation = Quaternion.LookRotation(_newDir);
			_transform.Translate(Vector3.forward * Time.deltaTime * _speed);

			yield return null;

		}
		
		_transform.position = _startPosition;
	}
}
