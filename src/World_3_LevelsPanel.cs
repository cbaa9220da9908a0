/*
 * The world 3 level panel fades in when the world 3 button is pressed and fades out on return to
 * world selection, using the base class transitions.
 */
using UnityEngine;

public class World_3_LevelsPanel : World_Levels_PanelControl  {

    void OnEnable()
    {
        MainMenuGuiManager.OnBackToWorldSelection += FadeOutPanel;
        World_3_ButtonControl.OnPressWorld_3_Button += FadeInPanel;
    }
    void OnDisable()
    {
        MainMenuGuiManager.OnBackToWorldSelection -= FadeOutPanel;
        World_3_ButtonControl.OnPressWorld_3_Button -= FadeInPanel;
    }
}
