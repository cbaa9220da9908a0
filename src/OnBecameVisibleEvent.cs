using UnityEngine;

public class OnBecameVisibleEvent : MonoBehaviour {

	public event System.Action<bool> OnMeshBecameVisible;

	void OnBecameVisible () {
		if (OnMeshBecameVisible != null) OnMeshBecameVisible(true);
	}

	void OnBecameInvisible () {
		if (OnMeshBecameVisible != null) OnMeshBecameVisible(false);
	}
}
