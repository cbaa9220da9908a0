/*
 * Handles a tap on a level button. An unlocked button pressed during LevelSelection switches the
 * menu to LevelLoading and raises OnLoadSelectedLevel with its levelId. A locked button raises
 * OnPressLockedButton and plays the error sound. levelId and unlock are set by the button creator.
 */
using UnityEngine;

public class LevelButtonControl : MonoBehaviour {
   
    public static event System.Action<int> OnLoadSelectedLevel;
    public static event System.Action OnPressLockedButton;
	
    public int levelId;
    public bool unlock;

	void Start () {
		IUIObject _button_behavior = (IUIObject)GetComponent (typeof(IUIObject));
		_button_behavior.AddInputDelegate (PlayButtonDelegate);
	}

	void PlayButtonDelegate(ref POINTER_INFO ptr)
    {
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP && unlock)
        {
			if(UnitySingleton<MainMenuGuiManager>.Instance.menuState == MainMenuGuiManager.MenuState.LevelSelection){
		        // The state changes before the event is raised, so a second tap on any button is
		        // ignored while the level loads.
		        UnitySingleton<MainMenuGuiManager>.Instance.menuState = MainMenuGuiManager.MenuState.LevelLoading;
				if(OnLoadSelectedLevel != null)
					OnLoadSelectedLevel(levelId);
	            UnitySingleton<MainMenuSFX>.Instance.PlaySFX();
			}
        }else if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP && !unlock)
		{
			if(OnPressLockedButton != null)
				OnPressLockedButton();
				
			UnitySingleton<MainMenuSFX>.Instance.PlayErrorSfx();
		}
    }
}
