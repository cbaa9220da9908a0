/*
 * Keeps this object across scene loads until the MainMenu scene loads, then destroys it two
 * seconds later.
 */
using UnityEngine;

public class DontDestroyOnLoad : MonoBehaviour {

	void Awake () {
		DontDestroyOnLoad(gameObject);
	}

	void OnLevelWasLoaded () {
		if (Application.loadedLevelName == "MainMenu") {
			Destroy(gameObject, 2);
		}
	}	
}
