/*
 * Turns a tap on its button into the step to world selection: only in the Default state does it
 * set WorldSelection, raise OnPressPlayButton, clear UIManager's input block and play the click
 * sound.
 */
using UnityEngine;

public class PlayButtonControl : MonoBehaviour {

	public static event System.Action OnPressPlayButton;
	
	void Start () {
		IUIObject _button_behavior = (IUIObject)GetComponent (typeof(IUIObject));
		_button_behavior.AddInputDelegate (PlayButtonDelegate);
	}

	void PlayButtonDelegate(ref POINTER_INFO ptr)
    {
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
        {
			if(UnitySingleton<MainMenuGuiManager>.Instance.menuState == MainMenuGuiManager.MenuState.Default){
		        UnitySingleton<MainMenuGuiManager>.Instance.menuState = MainMenuGuiManager.MenuState.WorldSelection;
				if(OnPressPlayButton != null)
					OnPressPlayButton();
				
				UIManager.instance.blockInput = false;
	            UnitySingleton<MainMenuSFX>.Instance.PlaySFX();
			}
        }
    }
}
