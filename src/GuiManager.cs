/*
 * Each Escape press flips the paused flag and raises OnPauseTheGame with the new value.
 */
using UnityEngine;

public class GuiManager : MonoBehaviour {

	public static event System.Action<bool> OnPauseTheGame;

	bool _isPaused;

	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			_isPaused = !_isPaused;

			if (OnPauseTheGame != null) OnPauseTheGame(_isPaused);
		}
	}
}
