/*
 * Plays the click or error clip as a one-shot on the AudioSource taken from its own object in
 * Awake.
 */
using UnityEngine;

public class MainMenuSFX : MonoBehaviour {

	public AudioClip clickSfx;
	public AudioClip errorSfx;

	AudioSource _audioSource;

	void Awake () {
		_audioSource = GetComponent<AudioSource>();
	}

	public void PlaySFX () {
		_audioSource.PlayOneShot(clickSfx);
	}

	public void PlayErrorSfx () {
		_audioSource.PlayOneShot(errorSfx);
	}
}
