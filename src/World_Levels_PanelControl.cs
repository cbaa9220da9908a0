using UnityEngine;

public class World_Levels_PanelControl : MonoBehaviour {

    private UIPanel _panel;

    private Vector3 _safePosition = new Vector3(0f, 230f, 0f);
    private Vector3 _visiblePosition = new Vector3(0f, 200f, 0f);
	
	void Awake () {
		// Starts parked at y 230; FadeInPanel later moves it to y 200.
		transform.position = _safePosition;
		
        _panel = GetComponent<UIPanel>();

        EZTransition _trans = _panel.GetTransition(UIPanelManager.SHOW_MODE.BringInBack);  
        _trans.AddTransitionEndDelegate(TransitionComplete);
    }
    void Start()
    {
		Vector3 position = transform.position;
        // Re-applies only the parked y, keeping x and z.
        transform.position = new Vector3(position.x, _safePosition.y, position.z);
    }
	
    //Fade in
    public void FadeInPanel()
    {
		// The panel moves to the visible spot before the transition begins.
		transform.position = _visiblePosition;
        _panel.StartTransition("Bring In Forward");
    }

    //Fade out
    public void FadeOutPanel()
    {
        _panel.StartTransition("Bring In Back");
    }

    //we need this because we cant have actual transition for this panel!
    //its cuz some of its children are on separate panels for the mew panel system!
    void TransitionComplete(EZTransition _trans)
    {
        // After a fade-out the panel stays put in LevelSelection and is parked in every other
        // state.
        if (UnitySingleton<MainMenuGuiManager>.Instance.menuState != MainMenuGuiManager.MenuState.LevelSelection)
        {
            _panel.transform.position = _safePosition;
        }
    }
}
