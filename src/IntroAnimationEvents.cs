/*
 * Relays intro animation callbacks as static events. Each parameterless method raises one event,
 * either one of four text cues or the end of the story, and does nothing when no listener is
 * subscribed.
 */
using UnityEngine;

public class IntroAnimationEvents : MonoBehaviour {

	public static event System.Action OnGetFirstText;
	public static event System.Action OnGetSecondText;
	public static event System.Action OnGetThirdText;
	public static event System.Action OnGetFourthText;
	public static event System.Action OnEndOfStory;

	void SendFirstEvent () {
		if (OnGetFirstText != null) { OnGetFirstText ();}
	}

	void SendSecondtEvent () {
		if (OnGetSecondText != null) { OnGetSecondText ();}
	}

	void SendThirdtEvent () {
		if (OnGetThirdText != null) { OnGetThirdText ();}
	}
	
	void SendFourthtEvent () {
		if (OnGetFourthText != null) { OnGetFourthText ();}
	}

	/// <summary>
	/// This method only raises OnEndOfStory and loads nothing itself.
	/// </summary>
	void LoadFirstLevel () {
		if (OnEndOfStory != null) { OnEndOfStory ();}
	}
}
