/*
 * While enabled, answers world 1's button press by giving this object's CompassObjectFinder the
 * focus; Focus is protected so that subclasses reuse it for other worlds.
 */
using UnityEngine;

public class Level_1_Focus : MonoBehaviour {

	void OnEnable () {
		World_1_ButtonControl.OnPressWorld_1_Button += Focus;
	}

	void OnDisable () {
		World_1_ButtonControl.OnPressWorld_1_Button -= Focus;
	}

	protected void Focus () {
		GetComponent<CompassObjectFinder>().Focus();
	}
}
