/*
 * Swings this leg around its local Z axis while Unity reports its renderer visible. The angle is
 * the curve sampled at (Time.time + offset) * speed, scaled by angle and added to the starting Z
 * angle.
 */
using System.Collections;
using UnityEngine;

public class SpiderLegs : MonoBehaviour {

	public AnimationCurve _animationCurve;

	public float angle;
	public float speed;
	public float offset;

	bool _isVisible;

	Transform _transform;
	float _startAngle;

	void Awake () {
		_transform = transform;
		_startAngle = _transform.localEulerAngles.z;
	}

	void OnBecameVisible () {
		_isVisible = true;
		StartCoroutine("Flapping");
	}

	void OnBecameInvisible () {
		_isVisible = false;
		StopCoroutine("Flapping");
	}

	IEnumerator Flapping () {
        float _currentAngle = angle;
        Vector3 _currentEulerAngle = _transform.localEulerAngles;

        while (_isVisible) {
            // Example: a curve value of 0.5, angle 20 and a start angle of 10 give a Z angle of
            // 20.
            _currentAngle = _animationCurve.Evaluate((Time.time + offset) * speed) * angle + _startAngle;

            _currentEulerAngle.z = _currentAngle;

            _transform.localEulerAngles = _currentEulerAngle;

            yield return null; 
        }
    }
}
