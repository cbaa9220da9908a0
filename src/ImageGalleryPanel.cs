/*
 * The image gallery panel fades in when the image gallery button is pressed and fades out on
 * return to gallery selection, using the base class transitions.
 */
using UnityEngine;

public class ImageGalleryPanel : GalleryPanels {
	void OnEnable()
    {
		MainMenuGuiManager.OnBackToGallerySelection += FadeOutPanel;
        ImageGalleryButtonControl.OnPressImageGalleryButton += FadeInPanel;
    }
    void OnDisable()
    {
		MainMenuGuiManager.OnBackToGallerySelection -= FadeOutPanel;
        ImageGalleryButtonControl.OnPressImageGalleryButton -= FadeInPanel;
    }
}
