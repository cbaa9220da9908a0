/*
 * Turns this object toward the Player-tagged object every frame while a child OnBecameVisibleEvent
 * reports true. The reported flag sets _isPlayerNear, which starts or stops the coroutine and also
 * ends its loop.
 */
using System.Collections;
using UnityEngine;

public class SimpleMeshLookAt : MonoBehaviour {

	Transform _player;
	bool _isPlayerNear;
	
	Transform _meshTransform;

	OnBecameVisibleEvent _onBecameVisibleEvent;

	// Use this for initialization
	void Awake () {
		_meshTransform = transform;

		_onBecameVisibleEvent = GetComponentInChildren<OnBecameVisibleEvent>();
	}

	void OnEnable () {
		_onBecameVisibleEvent.OnMeshBecameVisible += BecameVisible;
	}

	void OnDisable () {
		_onBecameVisibleEvent.OnMeshBecameVisible -= BecameVisible;
	}

	// Use this for initialization
	void Start () {
		// The lookup runs in Start, so an object tagged Player must exist by then.
		_player = GameObject.FindGameObjectWithTag("Player").transform;
	}
	
	void BecameVisible (bool isVisible) {
		_isPlayerNear = isVisible;

		if (_isPlayerNear) {
			StartCoroutine("LookAtToPlayer");
		} else if(!_isPlayerNear) {
			StopCoroutine("LookAtToPlayer");
		}
	}
	
	IEnumerator LookAtToPlayer () {
        while (_isPlayerNear) {
			// -Vector3.forward serves as the up hint for the rotation.
			_meshTransform.LookAt(_player, -Vector3.forward);

			yield return null; 
        }
    }
}
