/*
 * Writes the parent's LevelButtonControl levelId into this SpriteText, so a button with id 12
 * shows "12".
 */
using UnityEngine;

public class LevelNumberControl : MonoBehaviour {

    private SpriteText _spriteText;

	void Start () {
        _spriteText = GetComponent<SpriteText>();
        _spriteText.Text = transform.parent.GetComponent<LevelButtonControl>().levelId.ToString();
	}
}
