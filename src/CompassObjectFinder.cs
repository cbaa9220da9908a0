/*
 * Moves keyboard focus among level buttons. One static field marks the focused instance for all of
 * them; arrow keys pass focus to the button named LevelButton_ plus the matching next id, and
 * Return taps the focused button.
 */
using UnityEngine;

public class CompassObjectFinder : MonoBehaviour {

	public int nextLeftId;
	public int nextRightId;
	public int nextUpId;
	public int nextDownId;

	static CompassObjectFinder _focused;
	static float _focusTime = -1;

	public void Focus () {
		_focused = this;
		_focusTime = Time.time;
	}

	void Update () {
		// one move a press: the button that got the focus in this frame waits for the next press
		if (_focused != this || _focusTime == Time.time)
			return;

		if (Input.GetKeyDown(KeyCode.LeftArrow)) {
			MoveFocus(nextLeftId);
		} else if (Input.GetKeyDown(KeyCode.RightArrow)) {
			MoveFocus(nextRightId);
		} else if (Input.GetKeyDown(KeyCode.UpArrow)) {
			MoveFocus(nextUpId);
		} else if (Input.GetKeyDown(KeyCode.DownArrow)) {
			MoveFocus(nextDownId);
		} else if (Input.GetKeyDown(KeyCode.Return)) {
			POINTER_INFO ptr = new POINTER_INFO();
			ptr.evt = POINTER_INFO.INPUT_EVENT.TAP;
			((IUIObject)GetComponent(typeof(IUIObject))).OnInput(ref ptr);
		}
	}

	/// <summary>
	/// The target must be active and named exactly LevelButton_ plus the id; e.g. id 7 looks for
	/// LevelButton_7.
	/// </summary>
	void MoveFocus (int id) {
		GameObject.Find("LevelButton_" + id.ToString()).GetComponent<CompassObjectFinder>().Focus();
	}
}
