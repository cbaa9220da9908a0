/*
 * Turns a tap on its button into declining to quit: only in the Quit state does it return to
 * Default, raise OnPressQuitNoButton, clear UIManager's input block and play the click sound.
 */
using UnityEngine;

public class QuitNoButtonControl : MonoBehaviour {

	public static event System.Action OnPressQuitNoButton;
	
	void Start () {
		IUIObject _button_behavior = (IUIObject)GetComponent (typeof(IUIObject));
		_button_behavior.AddInputDelegate (QuitNoButtonDelegate);
	}

	void QuitNoButtonDelegate(ref POINTER_INFO ptr)
    {
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
        {
			if(UnitySingleton<MainMenuGuiManager>.Instance.menuState == MainMenuGuiManager.MenuState.Quit){
		        UnitySingleton<MainMenuGuiManager>.Instance.menuState = MainMenuGuiManager.MenuState.Default;
				if(OnPressQuitNoButton != null)
					OnPressQuitNoButton();
				
				UIManager.instance.blockInput = false;
	            UnitySingleton<MainMenuSFX>.Instance.PlaySFX();
			}
        }
    }
}
