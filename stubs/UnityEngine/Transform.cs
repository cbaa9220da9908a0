// Stand-in for the Unity engine: Transform, the position, rotation and scale of a GameObject in its hierarchy.
// Written for this project; it is not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Holds a parent-child tree in which world position and rotation come from composing local
	/// values up through the parents.
	/// </summary>
	public class Transform : Component
	{
		internal List<Transform> _children = new List<Transform>();
		internal Transform _parent;

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return _parent; }
			set {
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				if (_parent != null)
					_parent._children.Remove(this);
				_parent = value;
				if (value != null)
					value._children.Add(this);
				// Unity also keeps world scale when reparenting; this stub leaves localScale
				// unchanged.
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		public Vector3 position
		{
			get { return _parent == null ? localPosition : _parent.Point(localPosition); }
			set { localPosition = _parent == null ? value : _parent.InversePoint(value); }
		}

		public Quaternion rotation
		{
			get { return _parent == null ? localRotation : _parent.rotation * localRotation; }
			set { localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.EulerAngles(); }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.EulerAngles(); }
			set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public int childCount { get { return _children.Count; } }

		public Transform GetChild (int index) { return _children[index]; }

		/// <summary>
		/// Matches direct children only; Unity also accepts slash-separated paths.
		/// </summary>
		public Transform FindChild (string name) { return _children.Find(c => c.name == name); }

		public void Translate (Vector3 translation) { position = position + rotation * translation; }

		public void Rotate (Vector3 eulerAngles)
		{
			localRotation = localRotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}

		public void LookAt (Transform target, Vector3 worldUp)
		{
			rotation = Quaternion.LookRotation(target.position - position, worldUp);
		}

		Vector3 Point (Vector3 local)
		{
			Vector3 point = localRotation * new Vector3(local.x * localScale.x, local.y * localScale.y, local.z * localScale.z) + localPosition;
			return _parent == null ? point : _parent.Point(point);
		}

		Vector3 InversePoint (Vector3 world)
		{
			Vector3 point = Quaternion.Inverse(localRotation) * ((_parent == null ? world : _parent.InversePoint(world)) - localPosition);
			return new Vector3(point.x / localScale.x, point.y / localScale.y, point.z / localScale.z);
		}
	}
}
