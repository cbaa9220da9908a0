/*
 * While enabled, focuses this object's CompassObjectFinder when world 2's button raises its event.
 */
using UnityEngine;

public class Level_11_Focus : Level_1_Focus {

	void OnEnable () {
		World_2_ButtonControl.OnPressWorld_2_Button += Focus;
	}

	void OnDisable () {
		World_2_ButtonControl.OnPressWorld_2_Button -= Focus;
	}
}
