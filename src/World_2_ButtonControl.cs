/*
 * Same tap handling as World_1_ButtonControl, but it raises OnPressWorld_2_Button instead.
 */
using UnityEngine;

public class World_2_ButtonControl : World_1_ButtonControl {

	public static event System.Action OnPressWorld_2_Button;

	protected override void PressWorldButton () {
		if(OnPressWorld_2_Button != null)
			OnPressWorld_2_Button();
	}
}
