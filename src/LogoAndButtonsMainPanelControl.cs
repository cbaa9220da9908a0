/*
 * Hides and shows the main menu logo and button panel. Play, options, gallery, remove-ad and quit
 * events fade it out with "Dismiss Back". Returning to the default menu or pressing the quit "no"
 * button brings it back with "Bring In Back". Handlers are attached only while enabled.
 */
using UnityEngine;

public class LogoAndButtonsMainPanelControl : MonoBehaviour {

    private UIPanel _panel;

    private Vector3 _safePosition = new Vector3(0f, 230f, 0f);

    void Awake()
    {
        _panel = GetComponent<UIPanel>();

        // Only the end of the DismissBack transition moves the panel to y = 230, so fading in
        // keeps the position the transition leaves.
        EZTransition _trans = _panel.GetTransition(UIPanelManager.SHOW_MODE.DismissBack);
        _trans.AddTransitionEndDelegate(TransitionComplete);
    }
    void OnEnable()
    {
        PlayButtonControl.OnPressPlayButton += FadeOutPanel;
        MainMenuGuiManager.OnBackToDefault += FadeInPanel;
        MainMenuGuiManager.OnQuitTheGame += FadeOutPanel;
        OptionsButtonControl.OnPressOptionsButton += FadeOutPanel;
        GalleryButtonControl.OnPressGalleryButton += FadeOutPanel;
        QuitNoButtonControl.OnPressQuitNoButton += FadeInPanel;
		RemoveAdButtonControl.OnPressRemoveAdButton += FadeOutPanel;
    }

    void OnDisable()
    {
        PlayButtonControl.OnPressPlayButton -= FadeOutPanel;
        MainMenuGuiManager.OnBackToDefault -= FadeInPanel;
        MainMenuGuiManager.OnQuitTheGame -= FadeOutPanel;
        OptionsButtonControl.OnPressOptionsButton -= FadeOutPanel;
        GalleryButtonControl.OnPressGalleryButton -= FadeOutPanel;
        QuitNoButtonControl.OnPressQuitNoButton -= FadeInPanel;
		RemoveAdButtonControl.OnPressRemoveAdButton -= FadeOutPanel;
    }

    //Fade out
    void FadeOutPanel()
    {
        _panel.StartTransition("Dismiss Back");
    }

    //Fade in
    void FadeInPanel()
    {
        _panel.StartTransition("Bring In Back");
    }

    //we need this because we cant have actual transition for this panel!
    //its cuz some of its children are on separate panels for the mew panel system!
    void TransitionComplete(EZTransition _trans)
    {
        _panel.transform.position = _safePosition;
    }
}
