/*
 * In WorldSelection, turns a tap into LevelSelection, then raises the world's press event through
 * the virtual PressWorldButton, clears UIManager's input block and plays the click sound; the
 * World_2 to World_4 subclasses override only PressWorldButton.
 */
using UnityEngine;

public class World_1_ButtonControl : MonoBehaviour {

	public static event System.Action OnPressWorld_1_Button;
	
	void Start () {
		IUIObject _button_behavior = (IUIObject)GetComponent (typeof(IUIObject));
		_button_behavior.AddInputDelegate (WorldButtonDelegate);
	}

	void WorldButtonDelegate(ref POINTER_INFO ptr)
    {
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
        {
			if(UnitySingleton<MainMenuGuiManager>.Instance.menuState == MainMenuGuiManager.MenuState.WorldSelection){
		        UnitySingleton<MainMenuGuiManager>.Instance.menuState = MainMenuGuiManager.MenuState.LevelSelection;
				PressWorldButton();
				
				UIManager.instance.blockInput = false;
	            UnitySingleton<MainMenuSFX>.Instance.PlaySFX();
			}
        }
    }

	protected virtual void PressWorldButton () {
		if(OnPressWorld_1_Button != null)
			OnPressWorld_1_Button();
	}
}
