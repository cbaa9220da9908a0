// The start: does the host's part for the scene MainMenu. It builds the scene's objects from the game's components
// (sounds and art are blank placeholders, prefabs are kept inactive), then reads one command a line:
// tap <object name>, key <KeyCode>, wait <seconds>. Arguments: KEY=number seeds PlayerPrefs, any other is a joystick name.
using System;
using System.Collections.Generic;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Creates a GameObject and, when parent is not null, hangs it under parent's transform; with
	/// null it stays at the root.
	/// </summary>
	static GameObject Make (string name, GameObject parent)
	{
		GameObject gameObject = new GameObject(name);
		if (parent != null)
			gameObject.transform.parent = parent.transform;
		return gameObject;
	}

	/// <summary>
	/// Same, with one component of type T added to the new object.
	/// </summary>
	static GameObject Make<T> (string name, GameObject parent) where T : Component, new()
	{
		GameObject gameObject = Make(name, parent);
		gameObject.AddComponent<T>();
		return gameObject;
	}

	/// <summary>
	/// A UIButton with the control script T beside it on the same object, since the control scripts
	/// find their input component with GetComponent on their own object in Start.
	/// </summary>
	static GameObject Button<T> (string name, GameObject parent) where T : Component, new()
	{
		GameObject button = Make<UIButton>(name, parent);
		button.AddComponent<T>();
		return button;
	}

	static GameObject Panel<T> (string name, GameObject parent) where T : Component, new()
	{
		GameObject panel = Make<UIPanel>(name, parent);
		panel.AddComponent<T>();
		return panel;
	}

	/// <summary>
	/// Builds a level button template with no parent: focus navigation, a star control pointing at
	/// star, a number text child and three star points. It is made inactive before the components
	/// go on, and Add only wakes scripts on active objects, so none of their Awake or OnEnable run
	/// on the template itself.
	/// </summary>
	static GameObject Prefab (string name, GameObject star)
	{
		GameObject prefab = Make<UIButton>(name, null);
		prefab.SetActive(false);
		prefab.AddComponent<CompassObjectFinder>();
		prefab.AddComponent<LevelStarControl>().starObject = star;
		Make<SpriteText>("_Number", prefab).AddComponent<LevelNumberControl>();
		for (int i = 1; i < 4; i++)
			Make("_StarPoint_" + i, prefab).transform.localPosition = new Vector3(i - 2, -1, 0);
		return prefab;
	}

	/// <summary>
	/// Adds a notification child named after its type, e.g. AllNotification, with that type set.
	/// </summary>
	static void Notification (GalleryNotifications.Type type, GameObject parent)
	{
		GameObject notification = Make<GalleryNotifications>(type + "Notification", parent);
		notification.GetComponent<GalleryNotifications>().type = type;
		notification.AddComponent<SpriteText>();
		notification.AddComponent<MeshRenderer>();
	}

	/// <summary>
	/// Adds a holder named e.g. BlueStoneCount, with an icon button of width 2 and a text child
	/// carrying a GalleryButtonStoneCountText set to the given stone type.
	/// </summary>
	static void StoneCount (GalleryButtonStoneCountText.StoneType type, GameObject parent)
	{
		GameObject count = Make(type + "Count", parent);
		Make<UIButton>("_Icon", count).GetComponent<UIButton>().width = 2;
		Make<SpriteText>(type + "CountText", count).AddComponent<GalleryButtonStoneCountText>().stoneType = type;
	}

	/// <summary>
	/// Adds three buttons, name_1 to name_3, each with an _Items child carrying a MeshRenderer and,
	/// under it, a text named e.g. ImageGalleryButton_2_Threshold.
	/// </summary>
	static void GalleryItems (string name, GameObject panel)
	{
		for (int i = 1; i < 4; i++) {
			GameObject item = Button<GalleryContentControl>(name + "_" + i, panel);
			Make<SpriteText>(name + "_" + i + "_Threshold", Make<MeshRenderer>("_Items", item));
		}
	}

	static void Main (string[] args)
	{
		List<string> joysticks = new List<string>();
		foreach (string arg in args) {
			// Exactly one '=' makes a PlayerPrefs entry, e.g. TotalBlueStone=50 sets
			// TotalBlueStone to 50; no '=' or more than one leaves the whole argument as a
			// joystick name.
			string[] pair = arg.Split('=');
			if (pair.Length == 2)
				PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
			else
				joysticks.Add(arg);
		}
		Host.joystickNames = joysticks.ToArray();
		Application.LoadLevel("MainMenu");
		Host.Step(0);

		GameObject scene = new GameObject("MainMenu");
		// The root stays inactive while it is built, so every script's Awake and OnEnable wait
		// until the field values set below are in place.
		scene.SetActive(false);

		// MainMenuSFX takes the AudioSource from its own object, so both go on _Managers.
		GameObject managers = Make<AudioSource>("_Managers", scene);
		MainMenuSFX sfx = managers.AddComponent<MainMenuSFX>();
		sfx.clickSfx = new AudioClip { name = "Click" };
		sfx.errorSfx = new AudioClip { name = "Error" };
		managers.AddComponent<MainMenuGuiManager>();
		MainMenuManager manager = managers.AddComponent<MainMenuManager>();
		manager.maxBlueStoneCount = 120;
		manager.maxMedallionCount = 15;

		GameObject logo = Panel<LogoAndButtonsMainPanelControl>("LogoPanel", scene);
		Button<PlayButtonControl>("PlayButton", logo);
		Button<OptionsButtonControl>("OptionsButton", logo);
		Notification(GalleryNotifications.Type.All, Button<GalleryButtonControl>("GalleryButton", logo));
		Button<RemoveAdButtonControl>("RemoveAdButton", logo);
		Button<FacebooktwitterLink>("FacebookButton", logo).GetComponent<FacebooktwitterLink>().link = FacebooktwitterLink.Link.Facebook;
		Button<FacebooktwitterLink>("TwitterButton", logo).GetComponent<FacebooktwitterLink>().link = FacebooktwitterLink.Link.Twitter;
		Make<MeshRenderer>("BackButton", scene).AddComponent<BackButtonOnOff>();
		Button<QuitNoButtonControl>("QuitNoButton", scene);

		Button<World_1_ButtonControl>("World_1_Button", scene);
		Button<World_2_ButtonControl>("World_2_Button", scene);
		Button<World_3_ButtonControl>("World_3_Button", scene);
		Button<World_4_ButtonControl>("World_4_Button", scene);
		Panel<World_1_LevelsPanel>("World_1_LevelPanel", scene);
		Panel<World_2_LevelsPanel>("World_2_LevelPanel", scene);
		Panel<World_3_LevelsPanel>("World_3_LevelPanel", scene);
		Panel<World_4_LevelsPanel>("World_4_LevelPanel", scene);

		// The star template is kept inactive and outside the scene tree.
		GameObject star = Make("Star", null);
		star.SetActive(false);
		LevelButtonCreator creator = Make<LevelButtonCreator>("LevelButtonCreator", scene).GetComponent<LevelButtonCreator>();
		// All four worlds share one template for open levels and one for locked ones.
		creator.world_1_LevelObject = creator.world_2_LevelObject = creator.world_3_LevelObject = creator.world_4_LevelObject = Prefab("LevelButton", star);
		creator.world_1_LevelUnlockObject = creator.world_2_LevelUnlockObject = creator.world_3_LevelUnlockObject = creator.world_4_LevelUnlockObject = Prefab("LockedLevelButton", star);
		creator.boss_levelObject = Prefab("BossLevelButton", star);
		creator.boss_levelUnlockObject = Prefab("LockedBossLevelButton", star);

		GameObject gallerySelection = Panel<GallerySelectionPanelControl>("GallerySelectionPanel", scene);
		Notification(GalleryNotifications.Type.Image, Button<ImageGalleryButtonControl>("ImageGalleryButton", gallerySelection));
		Notification(GalleryNotifications.Type.Audio, Button<AudioGalleryButtonControl>("AudioGalleryButton", gallerySelection));
		StoneCount(GalleryButtonStoneCountText.StoneType.BlueStone, gallerySelection);
		StoneCount(GalleryButtonStoneCountText.StoneType.Medallion, gallerySelection);
		GalleryItems("ImageGalleryButton", Panel<ImageGalleryPanel>("ImageGalleryPanel", scene));
		GalleryItems("AudioGalleryButton", Make<UIPanel>("AudioGalleryPanel", scene));

		scene.SetActive(true);
		// Starting with an empty line makes the first pass run no command: it only lets half a
		// second pass and prints the state.
		string line = "";
		do {
			string[] words = line.Split(' ');
			if (words[0] == "tap") {
				// Find sees only active objects, so a hidden button reports no button.
				GameObject target = GameObject.Find(words[1]);
				IUIObject button = target == null ? null : (IUIObject)target.GetComponent(typeof(IUIObject));
				// A TAP pointer event is handed straight to the object's input component, as a
				// touch would be.
				POINTER_INFO ptr = new POINTER_INFO();
				ptr.evt = POINTER_INFO.INPUT_EVENT.TAP;
				if (button != null)
					button.OnInput(ref ptr);
				else
					Console.WriteLine("no button " + words[1]);
			} else if (words[0] == "key") {
				// The word must be a KeyCode name, e.g. key Escape.
				Host.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
			} else if (words[0] == "wait") {
				Host.Run(float.Parse(words[1]));
			}
			// Every line, wait included, ends with another half second, so the menu's reactions
			// have run before the state is printed.
			Host.Run(0.5f);
			Console.WriteLine("menu: " + UnitySingleton<MainMenuGuiManager>.Instance.menuState + " scene: " + Application.loadedLevelName);
		} while ((line = Console.ReadLine()) != null);
	}
}
