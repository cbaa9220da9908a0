/*
 * The world 2 level panel fades in when the world 2 button is pressed and fades out on return to
 * world selection, using the base class transitions.
 */
using UnityEngine;

public class World_2_LevelsPanel : World_Levels_PanelControl  {

    void OnEnable()
    {
        MainMenuGuiManager.OnBackToWorldSelection += FadeOutPanel;
        World_2_ButtonControl.OnPressWorld_2_Button += FadeInPanel;
    }
    void OnDisable()
    {
        MainMenuGuiManager.OnBackToWorldSelection -= FadeOutPanel;
        World_2_ButtonControl.OnPressWorld_2_Button -= FadeInPanel;
    }
}
