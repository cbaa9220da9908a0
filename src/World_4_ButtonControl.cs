/*
 * Same tap handling as World_1_ButtonControl, but it raises OnPressWorld_4_Button instead.
 */
using UnityEngine;

public class World_4_ButtonControl : World_1_ButtonControl {

	public static event System.Action OnPressWorld_4_Button;

	protected override void PressWorldButton () {
		if(OnPressWorld_4_Button != null)
			OnPressWorld_4_Button();
	}
}
