/*
 * On the final jump it disables itself, which in Unity calls OnDisable and so drops the
 * subscription, then raises OnDisableControl.
 */
using UnityEngine;

public class MutePlayerControl : MonoBehaviour {

	public static event System.Action OnDisableControl;

	void OnEnable () {
		EndOfLevelJumpingPad.OnFinalJump += DisableControl;
	}

	void OnDisable () {
		EndOfLevelJumpingPad.OnFinalJump -= DisableControl;
	}

	void DisableControl () {
		enabled = false;

		if (OnDisableControl != null) OnDisableControl();
	}
}
