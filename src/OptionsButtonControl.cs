/*
 * Turns a tap on its button into opening the options: only in the Default state does it switch to
 * Options, raise OnPressOptionsButton, clear UIManager's input block and play the click sound.
 */
using UnityEngine;

public class OptionsButtonControl : MonoBehaviour {

	public static event System.Action OnPressOptionsButton;
	
	void Start () {
		IUIObject _button_behavior = (IUIObject)GetComponent (typeof(IUIObject));
		_button_behavior.AddInputDelegate (OptionsButtonDelegate);
	}

	void OptionsButtonDelegate(ref POINTER_INFO ptr)
    {
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
        {
			if(UnitySingleton<MainMenuGuiManager>.Instance.menuState == MainMenuGuiManager.MenuState.Default){
		        UnitySingleton<MainMenuGuiManager>.Instance.menuState = MainMenuGuiManager.MenuState.Options;
				if(OnPressOptionsButton != null)
					OnPressOptionsButton();
				
				UIManager.instance.blockInput = false;
	            UnitySingleton<MainMenuSFX>.Instance.PlaySFX();
			}
        }
    }
}
