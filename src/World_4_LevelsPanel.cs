/*
 * The world 4 level panel fades in when the world 4 button is pressed and fades out on return to
 * world selection, using the base class transitions.
 */
using UnityEngine;

public class World_4_LevelsPanel : World_Levels_PanelControl  {

    void OnEnable()
    {
        MainMenuGuiManager.OnBackToWorldSelection += FadeOutPanel;
        World_4_ButtonControl.OnPressWorld_4_Button += FadeInPanel;
    }
    void OnDisable()
    {
        MainMenuGuiManager.OnBackToWorldSelection -= FadeOutPanel;
        World_4_ButtonControl.OnPressWorld_4_Button -= FadeInPanel;
    }
}
