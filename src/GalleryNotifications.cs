/*
 * Shows a badge with the number of newly unlocked gallery items, read from PlayerPrefs, for
 * images, audio or both. A count of zero hides the badge's meshes. Opening the image or audio
 * gallery clears that kind's saved count, and the badge is then redrawn from the other kind alone.
 */
using UnityEngine;

public class GalleryNotifications : MonoBehaviour {
	
	public enum Type{
		Image,
		Audio,
		All
	}
	
	public Type type;

    private SpriteText _text;
    
    private int _unlockedImageItem;
    private int _unlockedAudioItem;

    void Awake()
    {
        _text = GetComponentInChildren<SpriteText>();
    }

	void OnEnable () {
		ImageGalleryButtonControl.OnPressImageGalleryButton += ImageGalleryActivated;
        AudioGalleryButtonControl.OnPressAudioGalleryButton += AudioGalleryActivated;
	}
	
	void OnDisable () {
		ImageGalleryButtonControl.OnPressImageGalleryButton -= ImageGalleryActivated;
        AudioGalleryButtonControl.OnPressAudioGalleryButton -= AudioGalleryActivated;
	}
	
	void Start () {
        _unlockedImageItem = PlayerPrefs.GetInt("SavedUnlockedImageItem", 0);
        _unlockedAudioItem = PlayerPrefs.GetInt("SavedUnlockedAudioItem", 0);
       
        int itemCount = 0;

        if(type == Type.Image){
            itemCount = _unlockedImageItem;
        }
        else if(type == Type.Audio){
            itemCount = _unlockedAudioItem;
        }
        else if(type == Type.All){
            // For example, 2 new images and 3 new audio items show "5".
            itemCount = _unlockedImageItem + _unlockedAudioItem;
        }

        if(itemCount > 0)
            _text.Text = itemCount.ToString();
        else
            DisableMeshes();
	}
    /// <summary>
    /// Disabling the renderers leaves the object active, so OnDisable does not run and the gallery
    /// handlers stay subscribed.
    /// </summary>
    void DisableMeshes()
    {
        MeshRenderer[] meshRendererComponents = gameObject.GetComponentsInChildren<MeshRenderer>();
        for (int i = 0; i < meshRendererComponents.Length; ++i)
            meshRendererComponents[i].enabled = false;
    }
	/// <summary>
	/// After the image gallery opens, an Image badge hides. All and Audio badges show only the
	/// saved audio count, or hide if that count is zero.
	/// </summary>
	void ImageGalleryActivated(){
		PlayerPrefs.SetInt("SavedUnlockedImageItem", 0);	
		int unlockedAudioItem = PlayerPrefs.GetInt("SavedUnlockedAudioItem", 0);

		if(type == Type.All || type == Type.Audio){
			if(unlockedAudioItem > 0){
				_text.Text = unlockedAudioItem.ToString();	
			}else{ 
				DisableMeshes();
			}
		}else{ DisableMeshes(); }
	}

    /// <summary>
    /// This mirrors ImageGalleryActivated: an Audio badge hides, and All or Image badges fall back
    /// to the saved image count.
    /// </summary>
    void AudioGalleryActivated()
    {
        PlayerPrefs.SetInt("SavedUnlockedAudioItem", 0);
        int unlockedImageItem = PlayerPrefs.GetInt("SavedUnlockedImageItem", 0);

		if(type == Type.All || type == Type.Image){
			if(unlockedImageItem > 0){
			    _text.Text= unlockedImageItem.ToString();
			}else{ 
                DisableMeshes();
            }
        }else{ DisableMeshes(); }
	}
}
