/*
 * Shows a blue stone panel when a stone is collected and hides it after 1.2 seconds without
 * another one. Each collection zeroes the shared _timer that DismissPanelCoroutine counts up, and
 * _panelIsActive stops repeat collections from restarting the show transition or the coroutine.
 * Pausing moves the panel out and back in. Disabled player control sets _levelIsEnding, which ends
 * the coroutine's wait early and selects the forward dismissal. When the DismissBack transition
 * finishes, the panel is parked at _safePoint.
 */
using UnityEngine;
using System.Collections;

public class BlueStonePanel : MonoBehaviour {

	UIPanel _panel;

	bool _panelIsActive;
	
	float _timer;
	bool _levelIsEnding;
	
	Vector3 _safePoint = new Vector3(-3.7f, 200, 0);

	void Awake () {
		_panel = GetComponent<UIPanel>();

		EZTransition trans = _panel.GetTransition(UIPanelManager.SHOW_MODE.DismissBack);
		trans.AddTransitionEndDelegate(TransitionComplete);
	}

	void OnEnable () {
		GuiManager.OnPauseTheGame += Pause;
		MutePlayerControl.OnDisableControl += DismissPanel;

		BlueStoneCollect.OnCollectedBlueStone += CollectBlueStone;
	}

	void OnDisable () {
		GuiManager.OnPauseTheGame -= Pause;
		MutePlayerControl.OnDisableControl -= DismissPanel;

		BlueStoneCollect.OnCollectedBlueStone -= CollectBlueStone;
	}

	// Use this for initialization
	void Start () {
		_panel.transform.position = _safePoint;
	}
	
	void TransitionComplete (EZTransition trans) {
		
		_panel.transform.position = _safePoint;
		
		if (!_panelIsActive) {
			_timer = 0;
			StopCoroutine("DismissPanelCoroutine");
		}
	}

	void Pause (bool pause) {
		if (pause) {
			_panel.StartTransition("Dismiss Forward");
		} else{
			_panel.StartTransition("Bring In Back");
		}

		UIManager.instance.blockInput = false;
	}

	void DismissPanel () {
		
		_levelIsEnding = true;
		
		_panel.StartTransition("Dismiss Forward");

		UIManager.instance.blockInput = false;
	}

	void CollectBlueStone (bool tripleCollect) {

		if (!_panelIsActive) {
			_panelIsActive = true;
			_panel.StartTransition("Bring In Forward");

			UIManager.instance.blockInput = false;

			StartCoroutine("DismissPanelCoroutine");
		}

		// Every collection zeroes the timer, so a collection 1.0 s into the wait buys another full
		// 1.2 s.
		_timer = 0;
	}

	IEnumerator DismissPanelCoroutine () {
		
		while (_timer < 1.2f && !_levelIsEnding) {
			_timer += Time.deltaTime;
			
			yield return null;
		}
		
		if (_panelIsActive && !_levelIsEnding) {
			_panel.StartTransition("Dismiss Back");
			
			UIManager.instance.blockInput = false;

			_panelIsActive = false;
		} else if(_panelIsActive && _levelIsEnding) {
			 _panel.StartTransition("Dismiss Forward");
		}
	}
}
