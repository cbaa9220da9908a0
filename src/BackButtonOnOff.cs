/*
 * Hides this object's mesh at start whenever the input system reports at least one joystick name.
 */
using UnityEngine;

public class BackButtonOnOff : MonoBehaviour {
	
	void Start () {
	if(Input.GetJoystickNames().Length>0)
		{
			gameObject.GetComponent<MeshRenderer>().enabled = false;
		}
	}
}
