/*
 * The world 1 level panel fades in when the world 1 button is pressed and fades out on return to
 * world selection, using the base class transitions.
 */
using UnityEngine;

public class World_1_LevelsPanel : World_Levels_PanelControl {

    void OnEnable()
    {
        MainMenuGuiManager.OnBackToWorldSelection += FadeOutPanel;
        World_1_ButtonControl.OnPressWorld_1_Button += FadeInPanel;
    }
    void OnDisable()
    {
        MainMenuGuiManager.OnBackToWorldSelection -= FadeOutPanel;
        World_1_ButtonControl.OnPressWorld_1_Button -= FadeInPanel;
    }
}
