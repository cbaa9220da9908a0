/*
 * Plays sound effects through the AudioSource on its own object and keeps the last awakened
 * instance in Instance; oneShot layers the clip, otherwise the clip replaces the source's clip and
 * restarts it.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {

	public static AudioManager Instance;

	AudioSource _audioSource;

	void Awake () {
		Instance = this;
		_audioSource = GetComponent<AudioSource>();
	}

	public void PlaySFX (AudioClip clip, SoundType soundType, float volume, float pitch, bool oneShot) {
		_audioSource.volume = volume;
		_audioSource.pitch = pitch;

		if (oneShot) {
			_audioSource.PlayOneShot(clip);
		} else {
			_audioSource.clip = clip;
			_audioSource.Play();
		}
	}
}
