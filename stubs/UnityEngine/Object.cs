// Stand-in for the Unity engine: its objects, components and messages, as far as the game's scripts use them.
// Written for this project; it is not Unity's code. Host (Host.cs) runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool _destroyed;
		string _name;

		public virtual string name { get { return _name; } set { _name = value; } }

		public static bool operator == (Object a, Object b)
		{
			bool aNull = (object)a == null || a._destroyed, bNull = (object)b == null || b._destroyed;
			return aNull || bNull ? aNull && bNull : (object)a == (object)b;
		}

		public static bool operator != (Object a, Object b) { return !(a == b); }

		public static implicit operator bool (Object obj) { return obj != null; }

		public override bool Equals (object obj) { return base.Equals(obj); }

		public override int GetHashCode () { return base.GetHashCode(); }

		public static Object Instantiate (Object original)
		{
			Transform source = ((GameObject)original).transform;
			return Instantiate(original, source.position, source.rotation);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Copy(null);
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			// The copy is always activated here; Unity's clone keeps the original's active state,
			// so an inactive template gives an inactive copy.
			copy.SetActive(true);
			return copy;
		}

		/// <summary>
		/// Acts at once and accepts only GameObjects here; Unity delays destruction to the end of
		/// the frame and also accepts a single component.
		/// </summary>
		public static void Destroy (Object obj)
		{
			GameObject gameObject = (GameObject)obj;
			if (gameObject == null)
				return;
			if (gameObject.Active)
				gameObject.Activate(false);
			if (gameObject.transform.parent != null)
				gameObject.transform.parent._children.Remove(gameObject.transform);
			gameObject.Kill();
		}

		public static void Destroy (Object obj, float t)
		{
			Host._timed.Add(new KeyValuePair<float, GameObject>(Time.time + t, (GameObject)obj));
		}

		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject)target)._keep = true;
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			foreach (GameObject gameObject in Host._objects) {
				Component found = gameObject.Active ? gameObject.GetComponent(typeof(T)) : null;
				if (found != null)
					return (T)(object)found;
			}
			return null;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> _components = new List<Component>();
		internal bool _activeSelf = true, _keep;

		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			Host._objects.Add(this);
			transform = AddComponent<Transform>();
		}

		internal bool Active
		{
			get { return _activeSelf && (transform.parent == null || transform.parent.gameObject.Active); }
		}

		public void SetActive (bool value)
		{
			bool wasActive = Active;
			_activeSelf = value;
			if (Active != wasActive)
				Activate(value);
		}

		internal void Activate (bool on)
		{
			foreach (Component component in _components.ToArray())
				if (component is MonoBehaviour)
					((MonoBehaviour)component).Activate(on);
			foreach (Transform child in transform._children.ToArray())
				if (child.gameObject._activeSelf)
					child.gameObject.Activate(on);
		}

		internal void Kill ()
		{
			foreach (Transform child in transform._children)
				child.gameObject.Kill();
			foreach (Component component in _components)
				component._destroyed = true;
			_destroyed = true;
			Host._objects.Remove(this);
		}

		internal GameObject Copy (Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name);
			copy._activeSelf = false;
			copy.tag = tag;
			copy.transform._parent = parent;
			if (parent != null)
				parent._children.Add(copy.transform);
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component component in _components) {
				if (component is Transform)
					continue;
				Component added = (Component)Activator.CreateInstance(component.GetType());
				// Only public instance fields are copied, and references are copied as they are.
				// Unity also copies private fields marked SerializeField and points references
				// within the copied tree at the new objects.
				foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
					field.SetValue(added, field.GetValue(component));
				copy.Add(added);
			}
			foreach (Transform child in transform._children)
				child.gameObject.Copy(copy.transform);
			copy._activeSelf = _activeSelf;
			return copy;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return (T)Add(new T());
		}

		Component Add (Component component)
		{
			component.gameObject = this;
			_components.Add(component);
			if (component is MonoBehaviour && Active)
				((MonoBehaviour)component).Activate(true);
			return component;
		}

		public Component GetComponent (Type type)
		{
			return _components.Find(c => type.IsInstanceOfType(c));
		}

		public Component GetComponent (string type)
		{
			return _components.Find(c => c.GetType().Name == type);
		}

		public T GetComponent<T> ()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public T GetComponentInChildren<T> ()
		{
			T[] found = GetComponentsInChildren<T>();
			return found.Length > 0 ? found[0] : default(T);
		}

		public T[] GetComponentsInChildren<T> ()
		{
			List<T> found = new List<T>();
			Collect(found);
			return found.ToArray();
		}

		void Collect<T> (List<T> found)
		{
			if (!Active)
				return;
			foreach (Component component in _components)
				if (component is T)
					found.Add((T)(object)component);
			foreach (Transform child in transform._children)
				child.gameObject.Collect(found);
		}

		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component component in _components.ToArray())
				if (component is MonoBehaviour)
					Host.Send((MonoBehaviour)component, methodName, value);
		}

		public static GameObject Find (string name)
		{
			return Host._objects.Find(g => g.Active && g.name == name);
		}

		/// <summary>
		/// Any tag string is accepted here, and a tag that no object has gives null; Unity throws
		/// for a tag that is not defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Host._objects.Find(g => g.Active && g.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public Component GetComponent (Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent (string type) { return gameObject.GetComponent(type); }
		public T GetComponent<T> () { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T> () { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T> () { return gameObject.GetComponentsInChildren<T>(); }
		public bool CompareTag (string tag) { return gameObject.tag == tag; }
	}

	public class MonoBehaviour : Component
	{
		internal bool _awake, _on, _started;
		bool _enabled = true;

		public bool enabled
		{
			get { return _enabled; }
			set { _enabled = value; if (gameObject.Active) Activate(value); }
		}

		internal void Activate (bool on)
		{
			if (on && !_awake) {
				_awake = true;
				Host.Send(this, "Awake");
			}
			on = on && _enabled && !_destroyed;
			if (on != _on) {
				_on = on;
				Host.Send(this, on ? "OnEnable" : "OnDisable");
			}
		}

		public void StartCoroutine (string methodName)
		{
			Routine routine = new Routine { owner = this, name = methodName, steps = (IEnumerator)Host.Send(this, methodName) };
			if (routine.steps.MoveNext())
				Host._routines.Add(routine);
		}

		public void StopCoroutine (string methodName)
		{
			Host._routines.RemoveAll(r => r.owner == this && r.name == methodName);
		}
	}

	class Routine
	{
		internal MonoBehaviour owner;
		internal string name;
		internal IEnumerator steps;
	}
}
