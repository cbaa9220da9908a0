/*
 * Holds the main menu's current state, which the button scripts read and set, and maps Escape to a
 * step back.
 */
using UnityEngine;

public class MainMenuGuiManager : MonoBehaviour {

	public enum MenuState {
		Default,
		WorldSelection,
		LevelSelection,
		LevelLoading,
		GallerySelection,
		ImageGallery,
		AudioGallery,
		Options,
		Quit,
		RemoveAd
	}

	public static event System.Action OnBackToDefault;
	public static event System.Action OnBackToGallerySelection;
	public static event System.Action OnQuitTheGame;
	public static event System.Action OnBackToWorldSelection;

	public MenuState menuState;

	void Update () {
		if (!Input.GetKeyDown(KeyCode.Escape))
			return;

		// Escape steps back one level, each step raising its event: Default asks to quit,
		// LevelSelection returns to WorldSelection, either gallery returns to GallerySelection,
		// and every other state but LevelLoading returns to Default. LevelLoading ignores Escape.
		if (menuState == MenuState.Default) {
			menuState = MenuState.Quit;
			if (OnQuitTheGame != null)
				OnQuitTheGame();
		} else if (menuState == MenuState.LevelSelection) {
			menuState = MenuState.WorldSelection;
			if (OnBackToWorldSelection != null)
				OnBackToWorldSelection();
		} else if (menuState == MenuState.ImageGallery || menuState == MenuState.AudioGallery) {
			menuState = MenuState.GallerySelection;
			if (OnBackToGallerySelection != null)
				OnBackToGallerySelection();
		} else if (menuState != MenuState.LevelLoading) {
			menuState = MenuState.Default;
			if (OnBackToDefault != null)
				OnBackToDefault();
		}
	}
}
