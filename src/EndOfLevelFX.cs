/*
 * Places itself 18 units above the object named _EndOfLevelPlatform and puts one confetti instance
 * under each of its children. All of them play when EndOfLevelJumpingPad raises OnFinalJump, and
 * each gets a ParticleDestroyer as it starts.
 */
using UnityEngine;

public class EndOfLevelFX : MonoBehaviour {

	public GameObject _confetti;

	GameObject[] _particleObject;
	ParticleSystem[] _particleFX;

	float _yOffsetFromPlatform = 18;

	void Awake () {
		transform.position = GameObject.Find("_EndOfLevelPlatform").transform.position + new Vector3(0, _yOffsetFromPlatform, 0);

		_particleObject = new GameObject[transform.childCount];
		_particleFX = new ParticleSystem[transform.childCount];

		// Children are sorted by name, so index i pairs each confetti instance with the same child
		// every time.
		Transform[] _childTransform = transform.GetChildsByName();

		for (int i = 0; i < transform.childCount; i++) {
			_particleObject[i] = Instantiate(_confetti) as GameObject;
			_particleObject[i].transform.parent = _childTransform[i];
			_particleObject[i].transform.localPosition = Vector3.zero;
			
			_particleFX[i] = _particleObject[i].GetComponent<ParticleSystem>();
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
			_particleObject[i].AddComponent<ParticleDestroyer>();
		}
	}
}
