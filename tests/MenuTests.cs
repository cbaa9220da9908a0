using UnityEngine;
using Xunit;
using State = MainMenuGuiManager.MenuState;

public class MenuTests : SceneTest
{
	static void Levels ()
	{
		for (int i = 1; i < 5; i++)
			Make("World_" + i + "_LevelPanel").With<UIPanel>();
		GameObject star = Make("Star");
		star.SetActive(false);
		GameObject creatorObject = Make("LevelButtonCreator");
		creatorObject.SetActive(false);
		LevelButtonCreator creator = creatorObject.AddComponent<LevelButtonCreator>();
		creator.world_1_LevelObject = creator.world_2_LevelObject = creator.world_3_LevelObject = creator.world_4_LevelObject = LevelPrefab("Level", star);
		creator.boss_levelObject = LevelPrefab("Boss", star);
		creatorObject.SetActive(true);
	}

	static GameObject LevelPrefab (string tag, GameObject star)
	{
		GameObject prefab = Make(tag);
		prefab.SetActive(false);
		prefab.tag = tag;
		prefab.With<UIButton>().With<CompassObjectFinder>().AddComponent<LevelStarControl>().starObject = star;
		Make("_Number", prefab).With<SpriteText>().With<LevelNumberControl>();
		for (int i = 1; i < 4; i++)
			Make("_StarPoint_" + i, prefab);
		return prefab;
	}

	[Fact]
	public void PlayWorldEscapeQuitNoOptionsAndRemoveAdStepThroughTheMenu ()
	{
		MainMenuGuiManager menu = Menu(State.Default);
		Make("Logo").With<UIPanel>().With<LogoAndButtonsMainPanelControl>();
		Make("World_2_LevelPanel").With<UIPanel>().With<World_2_LevelsPanel>();
		GameObject play = Button<PlayButtonControl>("Play"), world = Button<World_2_ButtonControl>("World2");
		GameObject quitNo = Button<QuitNoButtonControl>("QuitNo"), options = Button<OptionsButtonControl>("Options");
		GameObject removeAd = Button<RemoveAdButtonControl>("RemoveAd");
		Host.Step(0.1f);

		Tap(play);
		Assert.Equal(State.WorldSelection, menu.menuState);
		Tap(world);
		Assert.Equal(State.LevelSelection, menu.menuState);
		Assert.Equal("Panel Logo: Dismiss Back|Sound Click|Panel World_2_LevelPanel: Bring In Forward|Sound Click", Printed());
		Key(KeyCode.Escape);
		Assert.Equal(State.WorldSelection, menu.menuState);
		Key(KeyCode.Escape);
		Assert.Equal(State.Default, menu.menuState);
		Key(KeyCode.Escape);
		Assert.Equal(State.Quit, menu.menuState);
		Assert.Equal("Panel World_2_LevelPanel: Bring In Back|Panel Logo: Bring In Back|Panel Logo: Dismiss Back", Printed());
		Tap(quitNo);
		Assert.Equal(State.Default, menu.menuState);
		Tap(options);
		Assert.Equal(State.Options, menu.menuState);
		Key(KeyCode.Escape);
		Tap(removeAd);
		Assert.Equal(State.RemoveAd, menu.menuState);
		Assert.Equal("Panel Logo: Bring In Back|Sound Click|Panel Logo: Dismiss Back|Sound Click|Panel Logo: Bring In Back|Panel Logo: Dismiss Back|Sound Click", Printed());
	}

	[Fact]
	public void ATapInTheWrongStateOrAPressDoesNothing ()
	{
		MainMenuGuiManager menu = Menu(State.Default);
		GameObject play = Button<PlayButtonControl>("Play"), world = Button<World_1_ButtonControl>("World1");
		Host.Step(0.1f);

		Tap(world);
		Tap(play, POINTER_INFO.INPUT_EVENT.PRESS);
		Assert.Equal(State.Default, menu.menuState);
		Assert.Equal("", Printed());
	}

	[Theory]
	[InlineData(State.ImageGallery, State.GallerySelection)]
	[InlineData(State.LevelLoading, State.LevelLoading)]
	public void EscapeStepsBack (State from, State to)
	{
		MainMenuGuiManager menu = Menu(from);
		Key(KeyCode.Escape);
		Assert.Equal(to, menu.menuState);
	}

	[Fact]
	public void TheCreatorBuildsFortyLevelButtonsOnTheGrid ()
	{
		PlayerPrefs.SetInt("Level_3_Star", 2);
		Levels();
		Host.Step(0.1f);

		Transform three = GameObject.Find("LevelButton_3").transform, seven = GameObject.Find("LevelButton_7").transform;
		Assert.Equal(10, GameObject.Find("World_1_LevelPanel").transform.childCount);
		Assert.Equal("World_4_LevelPanel", GameObject.Find("LevelButton_40").transform.parent.name);
		Assert.Equal("Boss", GameObject.Find("LevelButton_30").tag);
		Assert.Equal("Level", GameObject.Find("LevelButton_31").tag);
		Assert.Equal(new[] { 0, 2.8f, -5.2f, -2.8f }, new[] { three.localPosition.x, three.localPosition.y, seven.localPosition.x, seven.localPosition.y });
		Assert.Equal("3", three.FindChild("_Number").GetComponent<SpriteText>().Text);
		Assert.Equal(3, three.GetComponent<LevelButtonControl>().levelId);
		Assert.True(three.GetComponent<LevelButtonControl>().unlock);
		Assert.Equal(2, three.GetComponentsInChildren<Transform>().Length - 5);
		CompassObjectFinder first = GameObject.Find("LevelButton_11").GetComponent<CompassObjectFinder>();
		CompassObjectFinder boss = GameObject.Find("LevelButton_20").GetComponent<CompassObjectFinder>();
		Assert.Equal(new[] { 20, 12, 16, 16, 19, 11, 15, 15 },
			new[] { first.nextLeftId, first.nextRightId, first.nextUpId, first.nextDownId, boss.nextLeftId, boss.nextRightId, boss.nextUpId, boss.nextDownId });
	}

	[Fact]
	public void AnUnlockedLevelLoadsAndALockedOnePlaysTheError ()
	{
		MainMenuGuiManager menu = Menu(State.LevelSelection);
		GameObject unlocked = Button<LevelButtonControl>("Unlocked"), locked = Button<LevelButtonControl>("Locked");
		unlocked.GetComponent<LevelButtonControl>().levelId = 5;
		unlocked.GetComponent<LevelButtonControl>().unlock = true;
		int lockedPresses = 0;
		System.Action pressLocked = () => lockedPresses++;
		LevelButtonControl.OnPressLockedButton += pressLocked;
		Host.Step(0.1f);

		Tap(locked);
		Assert.Equal(1, lockedPresses);
		Assert.Equal(State.LevelSelection, menu.menuState);
		Tap(unlocked);
		Assert.Equal(State.LevelLoading, menu.menuState);
		Assert.Equal("Sound Error|Sound Click", Printed());
		Host.Step(0.1f);
		Assert.Equal("Level_5", Application.loadedLevelName);
		LevelButtonControl.OnPressLockedButton -= pressLocked;
	}

	[Fact]
	public void TheWorldButtonFocusesItsFirstLevelAndTheArrowsAndReturnMoveAndTap ()
	{
		Menu(State.WorldSelection);
		GameObject world = Button<World_1_ButtonControl>("World1");
		Levels();
		Host.Step(0.1f);

		Tap(world);
		Key(KeyCode.LeftArrow);
		Key(KeyCode.Return);
		Host.Step(0.1f);
		Assert.Equal("Level_10", Application.loadedLevelName);
	}

	[Fact]
	public void TheGalleryButtonsMoveThroughTheGalleriesAndResetTheirNotifications ()
	{
		MainMenuGuiManager menu = Menu(State.Default);
		Make("Selection").With<UIPanel>().With<GallerySelectionPanelControl>();
		Make("Images").With<UIPanel>().With<ImageGalleryPanel>();
		GameObject gallery = Button<GalleryButtonControl>("Gallery");
		GameObject image = Button<ImageGalleryButtonControl>("Image"), audio = Button<AudioGalleryButtonControl>("Audio");
		PlayerPrefs.SetInt("SavedUnlockedImageItem", 3);
		PlayerPrefs.SetInt("SavedUnlockedAudioItem", 4);
		Make("Notification").With<SpriteText>().With<MeshRenderer>().With<GalleryNotifications>();
		Host.Step(0.1f);
		Printed();

		Tap(gallery);
		Tap(image);
		Assert.Equal(State.ImageGallery, menu.menuState);
		Assert.Equal(0, PlayerPrefs.GetInt("SavedUnlockedImageItem", 0));
		Key(KeyCode.Escape);
		Tap(audio);
		Assert.Equal(State.AudioGallery, menu.menuState);
		Assert.Equal(0, PlayerPrefs.GetInt("SavedUnlockedAudioItem", 0));
		Key(KeyCode.Escape);
		Key(KeyCode.Escape);
		Assert.Equal(State.Default, menu.menuState);
		Assert.Equal("Panel Selection: Bring In Forward|Sound Click|Panel Selection: Bring In Back|Panel Images: Bring In Forward|Sound Click|"
			+ "Panel Selection: Dismiss Back|Panel Images: Bring In Back|Panel Selection: Bring In Back|Sound Click|"
			+ "Panel Selection: Dismiss Back|Panel Images: Bring In Back|Panel Selection: Bring In Back", Printed());
	}

	[Fact]
	public void GalleryItemsUnlockWithTheSavedCountsAndOpenTheirUrls ()
	{
		Menu(State.ImageGallery);
		PlayerPrefs.SetInt("TotalBlueStone", GetSaveData.imageThreshold);
		PlayerPrefs.SetInt("TotalMedallion", GetSaveData.audioThreshold);
		GameObject[] items = { Button<GalleryContentControl>("ImageGalleryButton_1"), Button<GalleryContentControl>("ImageGalleryButton_2"), Button<GalleryContentControl>("AudioGalleryButton_1") };
		foreach (GameObject item in items)
			Make(item.name + "_Label", Make("_Items", item)).With<SpriteText>();
		Host.Step(0.1f);
		Assert.Equal("Text ImageGalleryButton_1_Label: 25|Text ImageGalleryButton_2_Label: 50|Text AudioGalleryButton_1_Label: 5", Printed());
		Assert.Null(GameObject.Find("ImageGalleryButton_1_Label"));
		Assert.NotNull(GameObject.Find("ImageGalleryButton_2_Label"));

		foreach (GameObject item in items)
			Tap(item);
		Assert.Equal("OpenURL https://example.com/gallery/image_1_hd.jpg|Sound Click|Sound Error|OpenURL https://example.com/gallery/audio_1.mp3|Sound Click", Printed());
	}

	[Fact]
	public void TheStoneCountsShowSavedOverMaxCentredWithTheirIcon ()
	{
		Menu(State.Default).GetComponent<MainMenuManager>().maxMedallionCount = 40;
		PlayerPrefs.SetInt("TotalMedallion", 5);
		GameObject count = Make("Count");
		count.SetActive(false);
		Make("_Icon", count).AddComponent<UIButton>().width = 2;
		GameObject text = Make("Text", count).With<SpriteText>();
		text.AddComponent<GalleryButtonStoneCountText>().stoneType = GalleryButtonStoneCountText.StoneType.Medallion;
		count.SetActive(true);
		Host.Step(0.1f);

		Assert.Equal("5 / 40", text.GetComponent<SpriteText>().Text);
		Assert.Equal(-3.1875f, count.transform.FindChild("_Icon").localPosition.x);
		Assert.Equal(0.5625f, text.transform.localPosition.x);
	}

	[Fact]
	public void NotificationsShowTheNewlyUnlockedItemsAndHideAtZero ()
	{
		Menu(State.GallerySelection);
		GameObject image = Button<ImageGalleryButtonControl>("Image");
		PlayerPrefs.SetInt("SavedUnlockedImageItem", 2);
		PlayerPrefs.SetInt("SavedUnlockedAudioItem", 0);
		foreach (GalleryNotifications.Type type in new[] { GalleryNotifications.Type.Image, GalleryNotifications.Type.Audio, GalleryNotifications.Type.All }) {
			GameObject notification = Make(type.ToString()).With<SpriteText>().With<MeshRenderer>();
			notification.AddComponent<GalleryNotifications>().type = type;
		}
		Host.Step(0.1f);
		Assert.Equal("Text Image: 2|Text All: 2", Printed());
		Assert.False(GameObject.Find("Audio").GetComponent<MeshRenderer>().enabled);

		Tap(image);
		Assert.False(GameObject.Find("All").GetComponent<MeshRenderer>().enabled);
	}

	[Fact]
	public void TheSocialButtonsOpenTheirUrls ()
	{
		Menu(State.Default);
		GameObject facebook = Button<FacebooktwitterLink>("Facebook"), twitter = Button<FacebooktwitterLink>("Twitter");
		twitter.GetComponent<FacebooktwitterLink>().link = FacebooktwitterLink.Link.Twitter;
		Host.Step(0.1f);

		Tap(facebook);
		Tap(twitter);
		Assert.Equal("OpenURL https://www.facebook.com/|OpenURL https://twitter.com/", Printed());
	}

	[Fact]
	public void TheBackButtonHidesWhenAJoystickIsConnected ()
	{
		MeshRenderer withoutJoystick = Make("Back").With<MeshRenderer>().With<BackButtonOnOff>().GetComponent<MeshRenderer>();
		Host.Step(0.1f);
		Host.joystickNames = new[] { "Pad" };
		MeshRenderer withJoystick = Make("Back").With<MeshRenderer>().With<BackButtonOnOff>().GetComponent<MeshRenderer>();
		Host.Step(0.1f);
		Host.joystickNames = new string[0];

		Assert.True(withoutJoystick.enabled);
		Assert.False(withJoystick.enabled);
	}
}
