/*
 * Controls one gallery entry that unlocks once enough blue stones (image entries) or medallions
 * (audio entries) are collected. Start reads the entry's kind and index from the GameObject name
 * and sets the unlock cost to index times a per-kind threshold. It shows that cost on the lock
 * overlay and hides the overlay if the entry is already unlocked. Tapping an unlocked entry while
 * an image or audio gallery is open raises OnClickImageContent and opens the entry's URL. Tapping
 * a locked entry plays the error sound.
 */
using UnityEngine;

public class GalleryContentControl : MonoBehaviour {

	public static event System.Action<string, int> OnClickImageContent;

	private int _buttonId;
	private string _buttonType;
	
	private int _unLockThreshold;
	private int _threshold;
	private bool _locked = true;
	
	private string _url;
	
	void Start () {
		int imageThreshold = GetSaveData.imageThreshold;
	    int audioThreshold = GetSaveData.audioThreshold;
	    string buttonName = gameObject.name;
	    // Names must look like "Type_Number", for example "ImageGalleryButton_3".
	    _buttonId = GetLevelId(buttonName);
		_buttonType = GetButtonType(buttonName); 
		
		GameObject _itemObject = transform.FindChild ("_Items").gameObject;
		
		_threshold = _buttonType == "ImageGalleryButton" ? imageThreshold : audioThreshold;
		// For example, id 3 with an image threshold of 5 costs 15, and id 0 costs nothing.
		_unLockThreshold = (_buttonId) * _threshold;
	
		SpriteText _text = _itemObject.GetComponentInChildren<SpriteText>();
		_text.Text = _unLockThreshold.ToString();
		
		int collectedStoneForGallery = GetSaveData.totalBlueStone;
    	int collectedMedallionForGallery = GetSaveData.totalMedallion;
		
		// A type other than these two names stays locked.
		if(_buttonType == "ImageGalleryButton" && collectedStoneForGallery >= _unLockThreshold){
			_locked = false;
		}else if(_buttonType == "AudioGalleryButton" && collectedMedallionForGallery >= _unLockThreshold){
			_locked = false;
		}
		
		_url = GetUrl(buttonName);
		
		if(!_locked){
			_itemObject.SetActive(false);
		}

		IUIObject _button_behavior = (IUIObject)GetComponent (typeof(IUIObject));
		_button_behavior.AddInputDelegate (ContentButtonDelegate);
	}

	void ContentButtonDelegate(ref POINTER_INFO ptr)
    {
        // The lock state is fixed in Start, so stones collected later only count after the entry
        // restarts.
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP && !_locked)
        {	
			if(UnitySingleton<MainMenuGuiManager>.Instance.menuState == MainMenuGuiManager.MenuState.ImageGallery 
				|| UnitySingleton<MainMenuGuiManager>.Instance.menuState == MainMenuGuiManager.MenuState.AudioGallery){
					
			    if(OnClickImageContent != null)
					OnClickImageContent(_buttonType, _buttonId);
					
				UnitySingleton <MainMenuManager>.Instance.OpenUrl(_url);
				UIManager.instance.blockInput = false;
	            UnitySingleton<MainMenuSFX>.Instance.PlaySFX();
			}
			
		}else if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP && _locked){
			
			UIManager.instance.blockInput = false;
	        UnitySingleton<MainMenuSFX>.Instance.PlayErrorSfx();
		}
        }

    public int GetLevelId(string buttonName)
    {
        char[] delimiterChars = { '_' };
        string[] splittedWords = buttonName.Split(delimiterChars);
        // Throws if the name has no part after '_' or if that part is not an integer.
        int result = int.Parse(splittedWords[1]);
        return result;
    }
    public string GetButtonType(string buttonName)
    {
        char[] delimiterChars = { '_' };
        string[] splittedWords = buttonName.Split(delimiterChars);
        string result = splittedWords[0];
        return result;
    }
	
	private string GetUrl(string contentName){
		// Audio entries read the "url" field and all others read "Image_HD". The full object name
		// is the content key.
		string _gallery = _buttonType == "AudioGalleryButton"? "url":"Image_HD";
	    return LoadObjectiveXMLData.ImageLinks(contentName, _gallery);
	}
}
