/*
 * Moves the timer panel out on pause or when player control is disabled, and back in on unpause.
 * It starts at (0, 200, 0), and each time the DismissBack transition finishes it is parked at
 * _safePoint (0, 230, 0).
 */
using UnityEngine;

public class CounterPanel : MonoBehaviour {

	UIPanel _panel;

	// _safePoint :(0,230)
	Vector3 _safePoint = new Vector3(0.0f, 230, 0);

	void Awake () {

		_panel = GetComponent<UIPanel>();

		EZTransition trans = _panel.GetTransition(UIPanelManager.SHOW_MODE.DismissBack);
		trans.AddTransitionEndDelegate(TransitionComplete);

	}

	// Use this for initialization
	void Start () {
		_panel.transform.position = new Vector3(0, 200, 0);
	}

	void OnEnable () {
		GuiManager.OnPauseTheGame += Pause;
		MutePlayerControl.OnDisableControl += DismissPanel;
	}

	void OnDisable () {
		GuiManager.OnPauseTheGame -= Pause;
		MutePlayerControl.OnDisableControl -= DismissPanel;
	}

	void TransitionComplete (EZTransition trans) {
		_panel.transform.position = _safePoint;
	}

	void Pause (bool pause) {
		if (pause) {
			_panel.StartTransition("Dismiss Back");
		} else{
			_panel.StartTransition("Bring In Forward");
		}

		UIManager.instance.blockInput = false;
	}

	/// <summary>
	/// Unlike Pause, this does not clear UIManager's blockInput.
	/// </summary>
	void DismissPanel () {

		_panel.StartTransition("Dismiss Back");
	}
}
