/*
 * Base for xUnit scene tests. The constructor loads the "Test" level, steps the host once, and
 * then sends console output into a buffer that Printed drains. The helpers build objects through
 * the chaining With extension. Test parallelization is off because Console.SetOut is process-wide.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty scene, builds the objects it needs as a scene would, and reads what the game printed.
public class SceneTest
{
	readonly StringWriter _output = new StringWriter();

	public SceneTest ()
	{
		Application.LoadLevel("Test");
		Host.Step(0);
		// Redirecting only after the load and first step keeps that startup output out of the
		// buffer.
		System.Console.SetOut(_output);
	}

	// the lines printed since the last call, joined by |
	protected string Printed ()
	{
		string printed = _output.ToString().Trim().Replace(System.Environment.NewLine, "|");
		// Clearing the buffer means the next call returns only lines printed after this one.
		_output.GetStringBuilder().Clear();
		return printed;
	}

	protected static GameObject Make (string name, GameObject parent = null)
	{
		GameObject gameObject = new GameObject(name);
		if (parent != null)
			gameObject.transform.parent = parent.transform;
		return gameObject;
	}

	protected static GameObject Button<T> (string name) where T : Component, new()
	{
		return Make(name).With<UIButton>().With<T>();
	}

	protected static void Tap (GameObject button, POINTER_INFO.INPUT_EVENT evt = POINTER_INFO.INPUT_EVENT.TAP)
	{
		// Only the event is set, so every other pointer field keeps its default.
		POINTER_INFO ptr = new POINTER_INFO { evt = evt };
		((IUIObject)button.GetComponent(typeof(IUIObject))).OnInput(ref ptr);
	}

	protected static void Key (KeyCode key)
	{
		Host.PressKey(key);
		Host.Step(0.1f);
	}

	protected static MainMenuGuiManager Menu (MainMenuGuiManager.MenuState state)
	{
		GameObject managers = Make("Managers").With<AudioSource>().With<MainMenuSFX>().With<MainMenuManager>().With<MainMenuGuiManager>();
		managers.GetComponent<MainMenuSFX>().clickSfx = new AudioClip { name = "Click" };
		managers.GetComponent<MainMenuSFX>().errorSfx = new AudioClip { name = "Error" };
		// The menu state is set only after all four components exist.
		managers.GetComponent<MainMenuGuiManager>().menuState = state;
		return managers.GetComponent<MainMenuGuiManager>();
	}

	protected static Collider Player ()
	{
		GameObject player = Make("Player").With<Collider>();
		player.tag = "Player";
		return player.GetComponent<Collider>();
	}
}

static class Build
{
	public static GameObject With<T> (this GameObject gameObject) where T : Component, new()
	{
		gameObject.AddComponent<T>();
		return gameObject;
	}
}
