/*
 * On tap, moves the menu from GallerySelection to ImageGallery and raises
 * OnPressImageGalleryButton for the gallery panels and badges. It then plays the button sound.
 * Taps in any other state are ignored.
 */
using UnityEngine;

public class ImageGalleryButtonControl : MonoBehaviour {

	public static event System.Action OnPressImageGalleryButton;
	
	void Start () {
		IUIObject _button_behavior = (IUIObject)GetComponent (typeof(IUIObject));
		_button_behavior.AddInputDelegate (ImageGalleryButtonDelegate);
	}

	void ImageGalleryButtonDelegate(ref POINTER_INFO ptr)
    {
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
        {
			if(UnitySingleton<MainMenuGuiManager>.Instance.menuState == MainMenuGuiManager.MenuState.GallerySelection){
		        UnitySingleton<MainMenuGuiManager>.Instance.menuState = MainMenuGuiManager.MenuState.ImageGallery;
				if(OnPressImageGalleryButton != null)
					OnPressImageGalleryButton();
				
				UIManager.instance.blockInput = false;
	            UnitySingleton<MainMenuSFX>.Instance.PlaySFX();
			}
        }
    }
}
