/*
 * Holds a trail target position and exposes the last awakened instance as Instance.
 */
using UnityEngine;

public class BlueStoneFxManager : MonoBehaviour {

	public static BlueStoneFxManager Instance;

	public Vector3 trailTarget;

	void Awake () {
		Instance = this;
	}
}
