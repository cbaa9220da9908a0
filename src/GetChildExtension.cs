/*
 * Extends Transform to list its direct children sorted by name and to return either the whole
 * array or one entry by index. Two of the methods keep only children with a component of a given
 * type name. Those methods build on GetChildsByName, so the filtered results stay in name order.
 */
using System.Linq;
using UnityEngine;

public static class GetChildExtension  {
    
	public static Transform GetChildByName (this Transform trans , int indexOrder) {
		Transform[] t = new Transform[trans.childCount];
		
		for (int i = 0; i < t.Length; i++) {
			t[i] = trans.GetChild(i);
		}

		t = t.OrderBy( x => (x.name)).ToArray();

		// An index outside 0 to childCount - 1 throws IndexOutOfRangeException.
		return t[indexOrder];
	}

	public static Transform[] GetChildsByName (this Transform trans) {
		Transform[] t = new Transform[trans.childCount];
		
		for (int i = 0; i < t.Length; i++) {
			t[i] = trans.GetChild(i);
		}

		t = t.OrderBy( x => (x.name)).ToArray();

		return t;
	}

	public static Transform GetChildByComponent(this Transform trans, string type , int indexOrder) {
		System.Collections.Generic.List<Transform> transformList = new System.Collections.Generic.List<Transform>();
		Transform[] orderedTransform = trans.GetChildsByName();

		for (int i = 0; i < trans.childCount; i++) {
			// A missing component comes back as null, which the implicit bool conversion treats as
			// false.
			if (orderedTransform[i].GetComponent(type)) {
				transformList.Add(orderedTransform[i]);
			}
		}

		// indexOrder counts only the matching children: for children A, B and C where only B and C
		// match, 0 returns B.
		return transformList[indexOrder];
	}


	public static Transform[] GetChildsByComponent(this Transform trans, string type) {
		System.Collections.Generic.List<Transform> transformList = new System.Collections.Generic.List<Transform>();
		Transform[] orderedTransform = trans.GetChildsByName();

		for (int i = 0; i < trans.childCount; i++) {
			if (orderedTransform[i].GetComponent(type)) {
				transformList.Add(orderedTransform[i]);
			}
		}

		Transform[] newTransforms = new Transform[transformList.Count];

		for (int j = 0; j < newTransforms.Length; j++) {
			newTransforms[j] = transformList[j];
		}

		return newTransforms;
	}
}
