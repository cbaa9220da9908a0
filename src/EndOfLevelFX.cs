using UnityEngine;

public class EndOfLevelFX : MonoBehaviour {

	public GameObject _confetti;

	GameObject[] _particleOBject;
	ParticleSystem[] _particleFX;

	float _yOffsetFromPlatform = 18;

	void Awake () {
		transform.position = GameObject.Find("_EndOfLevelPlatform").transform.position + new Vector3(0, _yOffsetFromPlatform, 0);

		_particleOBject = new GameObject[transform.childCount];
		_particleFX = new ParticleSystem[transform.childCount];

		Transform[] _childTransform = transform.GetChildsByName();

		for (int i = 0; i < transform.childCount; i++) {
			_particleOBject[i] = Instantiate(_confetti) as GameObject;
			_particleOBject[i].transform.parent = _childTransform[i];
			_particleOBject[i].transform.localPosition = Vector3.zero;
			
			_particleFX[i] = _particleOBject[i].GetComponent<ParticleSystem>();
		}
	}
	
	void OnEnable () {
		EndOfLevelJumpingPad.OnFinalJump += PlayFX;
	}

	void OnDisable () {
		EndOfLevelJumpingPad.OnFinalJump -= PlayFX;
	}

	void PlayFX () {
		for (int i = 0; i < _particleFX.Length; i++) {
			_particleFX[i].Play();
			_particleOBject[i].AddComponent<ParticleDestroyer>();
		}
	}
}
