/*
 * Shows "collected / maximum" for blue stones or medallions, then centres the icon and the text as
 * one pair. Awake sets the text first so that Start can read its measured width.
 */
using UnityEngine;

public class GalleryButtonStoneCountText : MonoBehaviour {

    public enum StoneType
    {
        BlueStone,
        Medallion
    }
    public StoneType stoneType;

    private SpriteText _spriteText;
    private UIButton _icon;
	private string _text;
	
	private int _max;
	
	void Awake () {
		_spriteText = GetComponent<SpriteText>();
        // The icon must be a sibling named _Icon under the same parent, or Awake throws.
        _icon = transform.parent.FindChild("_Icon").GetComponent<UIButton>();
		// For example, 12 blue stones collected out of 40 gives "12 / 40".
		_text = stoneType == StoneType.BlueStone 
			? GetSaveData.totalBlueStone.ToString() +" / "+ UnitySingleton <MainMenuManager>.Instance.maxBlueStoneCount.ToString() 
			: GetSaveData.totalMedallion.ToString() +" / "+  UnitySingleton <MainMenuManager>.Instance.maxMedallionCount.ToString();
		_spriteText.Text = _text;
	}
	void Start () {
        float _spriteTextWidth = _spriteText.TotalWidth;
        float _iconWidth = _icon.width;

        float _space = 0.75f;

        // Traced: a text width of 4 and an icon width of 2 give a total of 6.375, so the icon goes
        // to x = -2.1875 and the text to x = 0.5625.
        float _totalWidth = _spriteTextWidth + _iconWidth + _space /2f;

        Vector3 iconPosition = _icon.gameObject.transform.localPosition;
        Vector3 textPosition = _spriteText.gameObject.transform.localPosition;
        
        iconPosition.x = (_iconWidth/2f) - (_totalWidth /2f);
        textPosition.x = iconPosition.x + _spriteTextWidth/2f + _space;

        _icon.gameObject.transform.localPosition = iconPosition;
        _spriteText.gameObject.transform.localPosition = textPosition;
	}
}
