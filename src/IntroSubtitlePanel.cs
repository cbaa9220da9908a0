/*
 * Lets subclasses start the UIPanel transition named Bring In Forward on this object.
 */
using UnityEngine;

public class IntroSubtitlePanel : MonoBehaviour {

	protected void StartPanelTransition () {
		GetComponent<UIPanel>().StartTransition("Bring In Forward");
	}
}
