/*
 * Keeps a fixed ring of totalParticleCount effect instances, parked at _safePoint under this
 * object's parent. PlayVFX moves the next instance to the given spot and plays it. A character
 * reset parks them all again.
 */
using UnityEngine;

public class FXPool : MonoBehaviour {

	public GameObject fxSource;
	public int totalParticleCount = 5;
	
	Vector3 _safePoint = new Vector3(-100, -100, 0);

	int _fxId;

	GameObject[] _fxObject;
	ParticleSystem[] _particle;
	
	public int fxId {
		get {
			// Wraps the counter: with 5 instances, the sixth call reads 5 % 5 = 0 and reuses the
			// oldest instance.
			return _fxId % totalParticleCount;
		}
		set {
			_fxId = value;
		}
	}

	void Awake () {
		_fxObject = new GameObject[totalParticleCount];
		_particle = new ParticleSystem[totalParticleCount];

		for (int i = 0; i < totalParticleCount; i++) {
			_fxObject[i] = Instantiate(fxSource) as GameObject;
			_fxObject[i].transform.position = _safePoint;
			_fxObject[i].transform.parent = transform.parent;
			_particle[i] = _fxObject[i].GetComponentInChildren<ParticleSystem>();
		}
	}

	void OnEnable () {
		GameManager.OnResetCharacter += Reset;
	}

	void OnDisable () {
		GameManager.OnResetCharacter -= Reset;
	}

	void Reset () {
		for (int i = 0; i < totalParticleCount; i++) {
			_fxObject[i].transform.position = _safePoint;
		}
	}

	public void PlayVFX (Vector3 spawnPosition) {
		_fxObject[fxId].transform.position = spawnPosition;
		_particle[fxId].Play();
		fxId++;
	}
}
