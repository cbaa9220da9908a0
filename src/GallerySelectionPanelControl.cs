/*
 * Moves the gallery selection panel in and out through its EZ GUI transitions in response to
 * static menu events. The gallery button brings it forward. Opening the image or audio gallery, or
 * going back to the main menu, sends it back. Returning from a gallery plays "Dismiss Back".
 * Handlers are attached in OnEnable and removed in OnDisable.
 */
using UnityEngine;

public class GallerySelectionPanelControl : MonoBehaviour {

	private UIPanel _gallerySelectionPanel;
	private Vector3 _safePosition = new Vector3(0f, 170f, 0f);
	
	void Awake () {
		_gallerySelectionPanel = GetComponent<UIPanel>();
		
		// Only the end of the BringInBack transition parks the panel. Other transitions leave its
		// position unchanged.
		EZTransition _trans = _gallerySelectionPanel.GetTransition(UIPanelManager.SHOW_MODE.BringInBack);  
		_trans.AddTransitionEndDelegate(TransitionComplete);
	}
	void OnEnable()
    {
        MainMenuGuiManager.OnBackToDefault += FadeOutPanel;
		MainMenuGuiManager.OnBackToGallerySelection += FadeBackInPanel;
		GalleryButtonControl.OnPressGalleryButton += FadeInPanel;
		ImageGalleryButtonControl.OnPressImageGalleryButton += FadeOutPanel;
        AudioGalleryButtonControl.OnPressAudioGalleryButton += FadeOutPanel;
    }
    void OnDisable()
    {
        MainMenuGuiManager.OnBackToDefault -= FadeOutPanel;
		MainMenuGuiManager.OnBackToGallerySelection -= FadeBackInPanel;
		GalleryButtonControl.OnPressGalleryButton -= FadeInPanel;
        ImageGalleryButtonControl.OnPressImageGalleryButton -= FadeOutPanel;
        AudioGalleryButtonControl.OnPressAudioGalleryButton -= FadeOutPanel;
    }
	
    void Start()
    {
		Vector3 position = transform.position;
        // Only y changes; x and z keep their scene values.
        transform.position = new Vector3(position.x, _safePosition.y, position.z);
    }
	
	 //Fade in
    void FadeInPanel()
    {
        _gallerySelectionPanel.StartTransition("Bring In Forward");
    }
	
	void FadeBackInPanel()
    {
        _gallerySelectionPanel.StartTransition("Dismiss Back");
    }

    //Fade out
    void FadeOutPanel()
    {
        _gallerySelectionPanel.StartTransition("Bring In Back");
    }

    //we need this because we cant have actual transition for this panel!
    //its cuz some of its children are on separate panels for the mew panel system!
    void TransitionComplete(EZTransition _trans)
    {
        // Parks the panel at y = 170 after it has been sent back.
        _gallerySelectionPanel.transform.position = _safePosition;
    }
}
