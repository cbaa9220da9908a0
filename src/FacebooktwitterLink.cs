/*
 * Opens a social link when the attached UI object is tapped. Awake reads both URLs from the
 * objective XML data, and the inspector-set link value picks which one the tap handler passes to
 * the main menu manager.
 */
using UnityEngine;

public class FacebooktwitterLink : MonoBehaviour {

	public enum Link{
		Facebook,
		Twitter
	}
	
	public Link link;
	
	private string _facebook;
	private string _twitter;
	
	void Awake () {
		_facebook = LoadObjectiveXMLData.UrlName("Facebook");
		_twitter = LoadObjectiveXMLData.UrlName("Twitter");
	}
	
	void Start (){
		IUIObject _button_behavior = (IUIObject)GetComponent (typeof(IUIObject));
		_button_behavior.AddInputDelegate (LinkButtonDelegate);
	}

	
	/// <summary>
	/// Only TAP events act; any other pointer event is ignored.
	/// </summary>
	void LinkButtonDelegate(ref POINTER_INFO ptr)
    {
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
        {
			if(link == Link.Facebook){
				UnitySingleton <MainMenuManager>.Instance.OpenUrl(_facebook);
			}else if(link == Link.Twitter)
			{
				UnitySingleton <MainMenuManager>.Instance.OpenUrl(_twitter);
			}
		}
    }
}
