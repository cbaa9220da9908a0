/*
 * Spawns one copy of the assigned _fxGroup prefab when this object awakes.
 */
using UnityEngine;

public class EndOfLevelFxInstantiater : MonoBehaviour {

	public GameObject _fxGroup;

	void Awake () {

		Instantiate(_fxGroup);

	}
}
