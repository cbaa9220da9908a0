/*
 * Turns a tap on its button into the step from gallery selection to the audio gallery: only in the
 * GallerySelection state does it set AudioGallery, raise OnPressAudioGalleryButton, clear
 * UIManager's input block and play the click sound.
 */
using UnityEngine;

public class AudioGalleryButtonControl : MonoBehaviour {

	public static event System.Action OnPressAudioGalleryButton;
	
	void Start () {
		IUIObject _button_behavior = (IUIObject)GetComponent (typeof(IUIObject));
		_button_behavior.AddInputDelegate (AudioGalleryButtonDelegate);
	}

	void AudioGalleryButtonDelegate(ref POINTER_INFO ptr)
    {
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
        {
			if(UnitySingleton<MainMenuGuiManager>.Instance.menuState == MainMenuGuiManager.MenuState.GallerySelection){
		        UnitySingleton<MainMenuGuiManager>.Instance.menuState = MainMenuGuiManager.MenuState.AudioGallery;
				if(OnPressAudioGalleryButton != null)
					OnPressAudioGalleryButton();
				
				UIManager.instance.blockInput = false;
	            UnitySingleton<MainMenuSFX>.Instance.PlaySFX();
			}
        }
    }
}
