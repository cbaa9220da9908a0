/*
 * Turns a tap on the gallery button into a menu state change from Default to GallerySelection. It
 * then raises the static OnPressGalleryButton event, so panels subscribed elsewhere can react, and
 * plays the button sound.
 */
using UnityEngine;

public class GalleryButtonControl : MonoBehaviour {

	public static event System.Action OnPressGalleryButton;
	
	void Start () {
		IUIObject _button_behavior = (IUIObject)GetComponent (typeof(IUIObject));
		_button_behavior.AddInputDelegate (GalleryButtonDelegate);
	}

	void GalleryButtonDelegate(ref POINTER_INFO ptr)
    {
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
        {
			// Taps in any other menu state do nothing, so a second tap does not raise the event
			// again.
			if(UnitySingleton<MainMenuGuiManager>.Instance.menuState == MainMenuGuiManager.MenuState.Default){
		        UnitySingleton<MainMenuGuiManager>.Instance.menuState = MainMenuGuiManager.MenuState.GallerySelection;
				if(OnPressGalleryButton != null)
					OnPressGalleryButton();
				
				UIManager.instance.blockInput = false;
	            UnitySingleton<MainMenuSFX>.Instance.PlaySFX();
			}
        }
    }
}
