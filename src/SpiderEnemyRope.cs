/*
 * Draws a two-point rope from the _RopeStart child to the _Transform child. While a CheckDistance
 * reports the player near, it moves the far end every frame. The CheckDistance comes from a
 * sibling named _CheckDistance when the parent has one, and otherwise from this object's own
 * child.
 */
using UnityEngine;
using System.Collections;

public class SpiderEnemyRope : MonoBehaviour {

	CheckDistance _checkDistance;
	LineRenderer _lineRenderer;

	Vector3 _startPos;
	Transform _endTransform;

	bool _isPlayerNear;

	void Awake () {
		_startPos = transform.FindChild("_RopeStart").position;
		_endTransform = transform.FindChild("_Transform");

		if (transform.parent.FindChild("_CheckDistance")) {
			_checkDistance = transform.parent.FindChild("_CheckDistance").GetComponent<CheckDistance>();
		} else {
			_checkDistance = transform.FindChild("_CheckDistance").GetComponent<CheckDistance>();
		}

		_lineRenderer = transform.FindChild("_RopeStart").GetComponent<LineRenderer>();
		_lineRenderer.SetVertexCount(2);

		// The start point is set once in world space; afterwards only point 1 is updated.
		_lineRenderer.SetPosition(0, _startPos);
		_lineRenderer.SetPosition(1, _endTransform.position);
	}

	void OnEnable () {
		_checkDistance.OnPlayerTrigger += PlayerEnter;
	}

	void OnDisable () {
		_checkDistance.OnPlayerTrigger -= PlayerEnter;
	}

	void PlayerEnter (bool isPlayerNear) {
		_isPlayerNear = isPlayerNear;

		if (_isPlayerNear) {
			StartCoroutine("MoveRope");
		} else {
			StopCoroutine("MoveRope");
		}
	}

	IEnumerator MoveRope () {

		while (_isPlayerNear) {
			_lineRenderer.SetPosition(1, _endTransform.position);

			yield return null;
		}
	}
}
