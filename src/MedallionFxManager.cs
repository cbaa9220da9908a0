/*
 * Holds the medallion trail target and exposes the last awakened instance as Instance.
 */
using UnityEngine;

public class MedallionFxManager : MonoBehaviour {

	public static MedallionFxManager Instance;

	public Vector3 trailTarget;

	void Awake () {
		Instance = this;
	}
}
