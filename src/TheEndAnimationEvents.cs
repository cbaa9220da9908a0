/*
 * Raises the static OnDestroyFX event each time its SendDestroyEvent method is called.
 */
using UnityEngine;

public class TheEndAnimationEvents : MonoBehaviour {

	public static event System.Action OnDestroyFX;

	void SendDestroyEvent () {
		if (OnDestroyFX != null) { OnDestroyFX ();}
	}
}
