/*
 * Sets the sibling particle system's playback speed from the speed field at start.
 */
using UnityEngine;

public class IntroSceneParticlePlaybackSpeed : MonoBehaviour {

	public float speed;

	void Start () {
		gameObject.GetComponent<ParticleSystem>().playbackSpeed = speed;
	}
}
