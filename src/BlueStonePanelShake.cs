/*
 * Replays the panel's Bring In Forward transition on every blue stone collection and then clears
 * UIManager's input block; the triple flag is not read.
 */
using UnityEngine;

public class BlueStonePanelShake : MonoBehaviour {

	UIPanel _panel;


	void Awake () {
		_panel = GetComponent<UIPanel>();
	}

	void OnEnable () {
		BlueStoneCollect.OnCollectedBlueStone += PlayFX;
	}

	void OnDisable () {
		BlueStoneCollect.OnCollectedBlueStone -= PlayFX;
	}

	void PlayFX (bool tripleCollect) {

		_panel.StartTransition("Bring In Forward");

		UIManager.instance.blockInput = false;

	}
}
