// Replacement for the EZ GUI asset: the members of it that the game's scripts call, written for this project from
// those calls. Panel transitions and text changes are written to standard output.
using System;
using System.Collections.Generic;
using UnityEngine;

public struct POINTER_INFO
{
	public enum INPUT_EVENT { TAP, PRESS }

	public INPUT_EVENT evt;
}

public delegate void EZInputDelegate (ref POINTER_INFO ptr);

public interface IUIObject
{
	void AddInputDelegate (EZInputDelegate del);

	// What a touch calls: the pointer goes to each input delegate.
	void OnInput (ref POINTER_INFO ptr);
}

public class UIButton : MonoBehaviour, IUIObject
{
	public float width;

	EZInputDelegate _inputDelegate;

	public void AddInputDelegate (EZInputDelegate del) { _inputDelegate += del; }

	public void OnInput (ref POINTER_INFO ptr)
	{
		if (_inputDelegate != null)
			_inputDelegate(ref ptr);
	}
}

public class SpriteText : MonoBehaviour
{
	public float characterSize = 1;

	string _text = "";

	public string Text
	{
		get { return _text; }
		set { _text = value; Console.WriteLine("Text " + name + ": " + value); }
	}

	public float TotalWidth { get { return _text.Length * characterSize; } }
}

public class UIManager
{
	public static UIManager instance = new UIManager();

	public bool blockInput;
}

public class UIPanelManager
{
	public enum SHOW_MODE { BringInForward, BringInBack, DismissForward, DismissBack }
}

public class EZTransition
{
	public string name;
	public float duration = 0.3f;

	internal Action<EZTransition> _end;

	public EZTransition (string name) { this.name = name; }

	public void AddTransitionEndDelegate (Action<EZTransition> del) { _end += del; }
}

public class UIPanel : MonoBehaviour
{
	EZTransition[] _transitions = {
		new EZTransition("Bring In Forward"), new EZTransition("Bring In Back"),
		new EZTransition("Dismiss Forward"), new EZTransition("Dismiss Back")
	};
	EZTransition _running;
	float _endTime;
	List<GameObject> _controls = new List<GameObject>();

	public EZTransition GetTransition (UIPanelManager.SHOW_MODE mode) { return _transitions[(int)mode]; }

	public void StartTransition (string transName)
	{
		_running = Array.Find(_transitions, t => t.name == transName);
		_endTime = Time.time + _running.duration;
		Console.WriteLine("Panel " + name + ": " + transName);
	}

	public void AddChild (GameObject go) { _controls.Add(go); }

	void Update ()
	{
		if (_running != null && Time.time >= _endTime) {
			EZTransition ended = _running;
			_running = null;
			if (ended._end != null)
				ended._end(ended);
		}
	}
}
