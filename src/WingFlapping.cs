/*
 * Flaps this wing around its local Z axis while its renderer is visible. The angle is the curve
 * sampled at Time.time * speed, scaled by angle and added to the start angle. The visibility
 * callbacks set the public isVisible flag, and TargetLock reads it to decide how long to spin.
 */
using System.Collections;
using UnityEngine;

public class WingFlapping : MonoBehaviour {

	public AnimationCurve _animationCurve;

	public float angle;
	public float speed;

	public bool isVisible;

	Transform _transform;
	float _startAngle;

	void Awake () {
		_transform = transform;
		_startAngle = _transform.localEulerAngles.z;
	}

	void OnBecameVisible () {
		isVisible = true;
		StartCoroutine("Flapping");
	}

	void OnBecameInvisible () {
		isVisible = false;
		StopCoroutine("Flapping");
	}

	IEnumerator Flapping () {
        float _currentAngle = angle;
        Vector3 _currentEulerAngle = _transform.localEulerAngles;

        while (isVisible) {
            _currentAngle = _animationCurve.Evaluate(Time.time * speed) * angle + _startAngle;
            _currentEulerAngle.z = _currentAngle;

            _transform.localEulerAngles = _currentEulerAngle;

            yield return null; 
        }
    }
}
