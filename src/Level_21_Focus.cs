/*
 * While enabled, focuses this object's CompassObjectFinder when world 3's button raises its event.
 */
using UnityEngine;

public class Level_21_Focus : Level_1_Focus {

	void OnEnable () {
		World_3_ButtonControl.OnPressWorld_3_Button += Focus;
	}

	void OnDisable () {
		World_3_ButtonControl.OnPressWorld_3_Button -= Focus;
	}
}
