/*
 * Animates this leg's local Y and Z angles from two curves while the renderer is visible and the
 * player is not dead. DeathTrigger's death event freezes the leg in place. A character reset
 * clears that state and restarts the animation if the leg is visible.
 */
using System.Collections;
using UnityEngine;

public class WalkingMineLegs : MonoBehaviour {

	public AnimationCurve _animationCurveY;
	public AnimationCurve _animationCurveZ;

	public float angleY;
	public float angleZ;
	public float speed;
	public float offset;

	bool _isVisible;
	bool _isDead;

	Transform _transform;
	float _startAngleY;
	float _startAngleZ;

	void Awake () {
		_transform = transform;
		_startAngleY = _transform.localEulerAngles.y;
		_startAngleZ = _transform.localEulerAngles.z;
	}

	void OnEnable () {
		DeathTrigger.OnPlayerIsDead += Dead;
		GameManager.OnResetCharacter += Reset;
	}

	void OnDisable () {
		DeathTrigger.OnPlayerIsDead -= Dead;
		GameManager.OnResetCharacter -= Reset;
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
        float _currentAngleY = angleY;
        float _currentAngleZ = angleZ;
        Vector3 _currentEulerAngle = _transform.localEulerAngles;

        while (_isVisible && !_isDead) {
            _currentAngleY = _animationCurveY.Evaluate((Time.time + offset) * speed) * angleY + _startAngleY;
			// Z is shifted by -angleZ, so a curve value of 1 lands on the start angle: with angleZ
			// 30 and a start of 0, values 0 and 1 give -30 and 0.
			_currentAngleZ = _animationCurveZ.Evaluate((Time.time + offset) * speed) * angleZ + (_startAngleZ - angleZ);

            _currentEulerAngle.y = _currentAngleY;
            _currentEulerAngle.z = _currentAngleZ;

            _transform.localEulerAngles = _currentEulerAngle;

            yield return null; 
        }
    }

	void Dead () {
		_isDead = true;
		StopCoroutine("Flapping");
	}

	void Reset () {
		_isDead = false;
		// Stopping first keeps a running copy from being doubled when it restarts.
		StopCoroutine("Flapping");
		if (_isVisible) {
			StartCoroutine("Flapping");
		}
	}
}
