/*
 * While enabled, it loads the scene Level_ plus the id a level button sends, e.g. id 12 loads
 * Level_12, and OpenUrl opens links.
 */
using UnityEngine;

public class MainMenuManager : MonoBehaviour {

	public int maxBlueStoneCount;
	public int maxMedallionCount;

	void OnEnable () {
		LevelButtonControl.OnLoadSelectedLevel += LoadSelectedLevel;
	}

	void OnDisable () {
		LevelButtonControl.OnLoadSelectedLevel -= LoadSelectedLevel;
	}

	public void OpenUrl (string url) {
		Application.OpenURL(url);
	}

	void LoadSelectedLevel (int levelId) {
		Application.LoadLevel("Level_" + levelId.ToString());
	}
}
