/*
 * Starts the inherited panel transition when IntroAnimationEvents raises the first text cue,
 * listening only while enabled.
 */
using UnityEngine;

public class IntroPanel_1 : IntroSubtitlePanel {

	void OnEnable () {
		IntroAnimationEvents.OnGetFirstText += FirstText;
	}
	
	void OnDisable () {
		IntroAnimationEvents.OnGetFirstText -= FirstText;
	}
	
	void FirstText () {
		StartPanelTransition();
	}
}
