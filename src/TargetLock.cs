/*
 * Keeps its meshes and collider hidden until MoveAlongPath signals the end of the path. It then
 * shows them, plays sfx at a random pitch from 0.85 to 1.0, spins the _Transform child about Y and
 * scales it along a curve for 0.5 seconds. A character reset hides it again, stops the spin and
 * restores the starting rotation.
 */
using System.Collections;
using UnityEngine;

public class TargetLock : MonoBehaviour {

	public AnimationCurve _animationCurve;

	public AudioClip sfx;
		
	MoveAlongPath _moveAlongPath;

	Transform _meshTransform;
	MeshRenderer[] _meshRenderers;
	TrailRenderer _trailRenderer;
	WingFlapping _wingFlapping;

	Vector3 _startRotation;
	Vector3 _startScale;

	float _turnSpeed = 40;
	float _boingDuration = 0.5f;

	void Awake () {
		collider.enabled = false;

		_moveAlongPath = GetComponent<MoveAlongPath>();
		
		_meshTransform = transform.FindChild("_Transform");
		_meshRenderers = GetComponentsInChildren<MeshRenderer>();
		_trailRenderer = GetComponentInChildren<TrailRenderer>();
		
		_wingFlapping = _meshTransform.FindChild("WingLeft").GetComponent<WingFlapping>();
		
		MeshRendererActivator(false);

		// The trail stays on even while the meshes are hidden, because MeshRendererActivator only
		// touches mesh renderers.
		_trailRenderer.enabled = true;

		_startRotation = _meshTransform.localEulerAngles;
		_startScale = _meshTransform.localScale;
	}

	void OnEnable () {
		_moveAlongPath.OnEndOfThePath += EndOfPath; 

		GameManager.OnResetCharacter += Reset;
	}

	void OnDisable () {
		_moveAlongPath.OnEndOfThePath -= EndOfPath; 

		GameManager.OnResetCharacter -= Reset;
	}

	void EndOfPath () {
		collider.enabled = true;

		MeshRendererActivator(true);

		float _rndPitch = Random.Range(0.85f, 1.0f);
		AudioManager.Instance.PlaySFX(sfx, SoundType.SFX, 1, _rndPitch, true);

		StartCoroutine("Turn");
		StartCoroutine("BoingEffect");
	}

	void Reset () {
		collider.enabled = false;

		MeshRendererActivator(false);

		StopCoroutine("Turn");

		_meshTransform.localEulerAngles = _startRotation;
	}

	void MeshRendererActivator (bool state) {
		for (int i = 0; i < _meshRenderers.Length; i++) {
			_meshRenderers[i].enabled = state;
		}
	}

	IEnumerator Turn () {
		for (int i = 0; i < 3; i++) {
			// Waits three frames before reading isVisible, which WingFlapping sets only once its
			// renderer is reported visible after the meshes are enabled.
			yield return null;
		}

		while (_wingFlapping.isVisible) {	
			_meshTransform.Rotate(Vector3.up * Time.deltaTime * _turnSpeed);

			yield return null;
		}
	}

	IEnumerator BoingEffect () {
		float _t = 0;

		while (_t < 1) {
			// _t runs from 0 to 1 over _boingDuration; at 0.25 s it is 0.5, so the scale is the
			// start scale times the curve at 0.5.
			_t += Time.deltaTime / _boingDuration;

			_meshTransform.localScale = _startScale * _animationCurve.Evaluate(_t);

			yield return null;
		}
	}
}
