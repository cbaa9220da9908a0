/*
 * Moves its object through points in order at speed units per second. A point counts as reached
 * within 0.001 units, and OnEndOfThePath is raised once, on reaching the last point. GameManager's
 * reset event sends the object back to its Awake position and to the first point.
 */
using UnityEngine;

public class MoveAlongPath : MonoBehaviour {

	public event System.Action OnEndOfThePath;

	public Vector3[] points;
	public float speed;

	Vector3 _startPosition;
	int _pointId;

	void Awake () {
		_startPosition = transform.position;
	}

	void OnEnable () {
		GameManager.OnResetCharacter += Reset;
	}

	void OnDisable () {
		GameManager.OnResetCharacter -= Reset;
	}

	void Update () {
		if (_pointId < points.Length) {
			transform.position = Vector3.MoveTowards(transform.position, points[_pointId], speed * Time.deltaTime);

			if (Vector3.Distance(transform.position, points[_pointId]) < 0.001f) {
				_pointId++;

				if (_pointId == points.Length && OnEndOfThePath != null) OnEndOfThePath();
			}
		}
	}

	void Reset () {
		_pointId = 0;
		transform.position = _startPosition;
	}
}
