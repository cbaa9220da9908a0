/*
 * While enabled, focuses this object's CompassObjectFinder when world 4's button raises its event.
 */
using UnityEngine;

public class Level_31_Focus : Level_1_Focus {

	void OnEnable () {
		World_4_ButtonControl.OnPressWorld_4_Button += Focus;
	}

	void OnDisable () {
		World_4_ButtonControl.OnPressWorld_4_Button -= Focus;
	}
}
