/*
 * Shows the blue stone total in a sibling SpriteText, starting at "0" and refreshing from
 * GameManager.Instance.blueStoneCount on each collected event.
 */
using UnityEngine;

public class BlueStoneCounter : MonoBehaviour {

	SpriteText _text;

	void OnEnable () {
		BlueStoneCollect.OnCollectedBlueStone += CollectBlueStone;
	}

	void OnDisable () {
		BlueStoneCollect.OnCollectedBlueStone -= CollectBlueStone;
	}

	void Start () {
		_text = GetComponent<SpriteText>();

		_text.Text = "0";
	}

	/// <summary>
	/// The total is read from GameManager rather than counted here.
	/// </summary>
	void CollectBlueStone (bool triple) {
		_text.Text = GameManager.Instance.blueStoneCount.ToString();
	}
}
