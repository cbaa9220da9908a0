/*
 * Displays GameManager's passed time as MM:SS in a SpriteText every frame, but only after
 * GameManager raises OnStartToRun.
 */
using UnityEngine;

public class Counter : MonoBehaviour {

	SpriteText _spriteText;

	float _elapsedTimeSeconds;
	int _roundedSeconds;
	int _txtSeconds;
	int _txtMinutes;
	
	bool _canCountDown;

	void Awake () {
		_spriteText = GetComponent<SpriteText>();


	}

	void OnEnable () {
		GameManager.OnStartToRun += StartToRun;
	}

	void OnDisable () {
		GameManager.OnStartToRun -= StartToRun;
	}

	void Update () {
		if (_canCountDown) {
			_elapsedTimeSeconds = GameManager.Instance.passedTime;

			// Ceiling minus one: 61.2 s becomes 62 - 1 = 61, which splits into 1 minute and 1
			// second and shows as 01:01.
			_roundedSeconds = Mathf.CeilToInt(_elapsedTimeSeconds) - 1;
			_txtSeconds = _roundedSeconds % 60;
			_txtMinutes = _roundedSeconds/60 ;

			_spriteText.Text = string.Format("{0:00}:{1:00}", _txtMinutes, _txtSeconds);
		}
	}

	void StartToRun () {
		_canCountDown = true;
	}
}
