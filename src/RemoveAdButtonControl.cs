/*
 * Turns a tap on its button into the remove-ad screen: only in the Default state does it set
 * RemoveAd, raise OnPressRemoveAdButton, clear UIManager's input block and play the click sound.
 */
using UnityEngine;

public class RemoveAdButtonControl : MonoBehaviour {

	public static event System.Action OnPressRemoveAdButton;
	
	void Start () {
		IUIObject _button_behavior = (IUIObject)GetComponent (typeof(IUIObject));
		_button_behavior.AddInputDelegate (RemoveAdButtonDelegate);
	}

	void RemoveAdButtonDelegate(ref POINTER_INFO ptr)
    {
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
        {
			if(UnitySingleton<MainMenuGuiManager>.Instance.menuState == MainMenuGuiManager.MenuState.Default){
		        UnitySingleton<MainMenuGuiManager>.Instance.menuState = MainMenuGuiManager.MenuState.RemoveAd;
				if(OnPressRemoveAdButton != null)
					OnPressRemoveAdButton();
				
				UIManager.instance.blockInput = false;
	            UnitySingleton<MainMenuSFX>.Instance.PlaySFX();
			}
        }
    }
}
