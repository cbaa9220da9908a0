/*
 * Same tap handling as World_1_ButtonControl, but it raises OnPressWorld_3_Button instead.
 */
using UnityEngine;

public class World_3_ButtonControl : World_1_ButtonControl {

	public static event System.Action OnPressWorld_3_Button;

	protected override void PressWorldButton () {
		if(OnPressWorld_3_Button != null)
			OnPressWorld_3_Button();
	}
}
