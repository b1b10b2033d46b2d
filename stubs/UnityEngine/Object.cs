// Stand-in for the Unity engine's object model: objects, game objects, components and transforms.
// Plain: no rendering, no physics. The scene that holds them is in Scene.cs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		[NonSerialized] internal bool destroyed;
		[NonSerialized] private string _name;

		public virtual string name { get { return _name; } set { _name = value; } }

		/// <summary>A destroyed object counts as null, as in the engine.</summary>
		public static bool operator ==(Object a, Object b) { return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		private static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static T Instantiate<T>(T original) where T : Object { return (T)Scene.Copy(original); }
		public static Object Instantiate(Object original) { return Scene.Copy(original); }
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj) { Scene.destroyQueue.Add(obj); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }
	}

	public sealed class GameObject : Object
	{
		[NonSerialized] internal readonly List<Component> components = new List<Component>();
		[NonSerialized] internal bool asset;
		[NonSerialized] internal bool active = true;
		/// <summary>
		/// Any string is accepted here, while Unity throws when the tag is not defined in the
		/// project's tag list.
		/// </summary>
		public string tag = "Untagged";

		public GameObject(string name, params Type[] componentTypes)
		{
			this.name = name;
			Transform t = componentTypes.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
			t.holder = this;
			components.Add(t);
			Scene.objects.Add(this);
			foreach (Type type in componentTypes.Where(type => !typeof(Transform).IsAssignableFrom(type))) AddComponent(type);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>Runs OnEnable or OnDisable on the scripts below that change state.</summary>
		public void SetActive(bool value)
		{
			bool before = activeInHierarchy;
			active = value;
			if (before != activeInHierarchy) Scene.ActivationChanged(this);
		}

		/// <summary>Null when missing; base types are found.</summary>
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

		/// <summary>Awake and OnEnable run at once, unless a scene is being built.</summary>
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.holder = this;
			Scene.FillAsInspector(c);
			components.Add(c);
			if (c is MonoBehaviour && !Scene.building && !asset && activeInHierarchy) Scene.Activate((MonoBehaviour)c);
			return c;
		}

		/// <summary>Active objects only; "a/b/c" walks down the children by name.</summary>
		public static GameObject Find(string path)
		{
			string[] parts = path.Trim('/').Split('/');
			foreach (GameObject go in Scene.objects.Where(go => go.name == parts[0] && go.activeInHierarchy))
			{
				GameObject found = go;
				for (int i = 1; i < parts.Length && found != null; i++)
				{
					found = found.transform.children.Select(t => t.gameObject).FirstOrDefault(child => child.name == parts[i] && child.active);
				}
				if (found != null) return found;
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
		/// <summary>
		/// A tag that is not defined gives an empty array here, while Unity throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Scene.objects.Where(go => go.tag == tag && go.activeInHierarchy).ToArray(); }
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject holder;
		public GameObject gameObject { get { return holder; } }
		public Transform transform { get { return holder.transform; } }
		public override string name { get { return holder.name; } set { holder.name = value; } }
		public T GetComponent<T>() { return holder.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		private bool _enabled = true;
		/// <summary>Runs OnEnable or OnDisable on a script.</summary>
		public bool enabled
		{
			get { return _enabled; }
			set
			{
				_enabled = value;
				MonoBehaviour script = this as MonoBehaviour;
				if (script == null) return;
				if (!value) Scene.Deactivate(script);
				else if (!Scene.building && !holder.asset && holder.activeInHierarchy) Scene.Activate(script);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool awoken, live, started;
		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		[NonSerialized] internal Transform parentTransform;
		[NonSerialized] internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		/// <summary>The parent's position plus the local one: no rotation or scale.</summary>
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}
		/// <summary>
		/// Only the local rotation is read and written here, while Unity's world rotation combines
		/// it with the parents' rotations.
		/// </summary>
		public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }
		public Transform parent { get { return parentTransform; } set { SetParent(value); } }

		/// <summary>Keeps the world position, as the engine does.</summary>
		public void SetParent(Transform newParent)
		{
			Vector3 world = position;
			bool before = holder.activeInHierarchy;
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = newParent;
			if (newParent != null) newParent.children.Add(this);
			position = world;
			if (newParent != null && newParent.holder.asset) Scene.MakeAsset(holder);
			else if (before != holder.activeInHierarchy) Scene.ActivationChanged(holder);
		}
	}

	public sealed class RectTransform : Transform
	{
		public Vector2 anchorMin = new Vector2(0.5f, 0.5f);
		public Vector2 anchorMax = new Vector2(0.5f, 0.5f);
		public Vector2 anchoredPosition;
		public Vector2 sizeDelta = new Vector2(100f, 100f);
		public Vector2 pivot = new Vector2(0.5f, 0.5f);

		public Vector2 offsetMin
		{
			get { return new Vector2(anchoredPosition.x - sizeDelta.x * pivot.x, anchoredPosition.y - sizeDelta.y * pivot.y); }
			set
			{
				Vector2 shift = value - offsetMin;
				sizeDelta = sizeDelta - shift;
				anchoredPosition = anchoredPosition + new Vector2(shift.x * (1f - pivot.x), shift.y * (1f - pivot.y));
			}
		}
		public Vector2 offsetMax
		{
			get { return new Vector2(anchoredPosition.x + sizeDelta.x * (1f - pivot.x), anchoredPosition.y + sizeDelta.y * (1f - pivot.y)); }
			set
			{
				Vector2 shift = value - offsetMax;
				sizeDelta = sizeDelta + shift;
				anchoredPosition = anchoredPosition + new Vector2(shift.x * pivot.x, shift.y * pivot.y);
			}
		}
	}
}
