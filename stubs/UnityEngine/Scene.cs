// Stand-in for the Unity engine's scene and player loop: the objects of the loaded scene, the
// messages sent to scripts, copies and destruction. Driven by the host part (Host.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.Events;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Plugins")]

namespace UnityEngine
{
	internal static class Scene
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		/// <summary>What the native plug-ins send to the game: delivered at the start of the next frame.</summary>
		internal static readonly List<Action> pluginMessages = new List<Action>();
		internal static bool building;
		internal static float levelLoadTime;
		private static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();

		/// <summary>Calls the message by name on the most derived type that declares it, private or public.</summary>
		internal static void Send(MonoBehaviour script, string message, params object[] args)
		{
			string key = script.GetType().FullName + "." + message;
			MethodInfo method;
			if (!messages.TryGetValue(key, out method))
			{
				for (Type t = script.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
				}
				messages[key] = method;
			}
			if (method == null) return;
			try { method.Invoke(script, args); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		}

		internal static void Activate(MonoBehaviour script)
		{
			if (!script.awoken) { script.awoken = true; Send(script, "Awake"); }
			if (script.enabled && !script.live && !script.destroyed && script.gameObject.activeInHierarchy)
			{
				script.live = true;
				Send(script, "OnEnable");
			}
		}

		internal static void Deactivate(MonoBehaviour script)
		{
			if (!script.live) return;
			script.live = false;
			Send(script, "OnDisable");
		}

		internal static void ActivationChanged(GameObject go)
		{
			if (building || go.asset) return;
			foreach (GameObject each in Tree(go).ToList())
			{
				foreach (MonoBehaviour script in each.components.OfType<MonoBehaviour>().ToList())
				{
					if (each.activeInHierarchy) Activate(script); else Deactivate(script);
				}
			}
		}

		internal static IEnumerable<GameObject> Tree(GameObject go)
		{
			return new[] { go }.Concat(go.transform.children.ToList().SelectMany(child => Tree(child.gameObject)));
		}

		internal static void MakeAsset(GameObject go)
		{
			foreach (GameObject each in Tree(go)) { each.asset = true; objects.Remove(each); }
		}

		/// <summary>Fills empty serialized fields as the inspector does: strings, arrays and plain serializable classes,
		/// also inside those serializable objects.</summary>
		internal static void FillAsInspector(object c)
		{
			for (Type t = c.GetType(); t != typeof(object) && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!Serialized(f)) continue;
					Type type = f.FieldType;
					object value = f.GetValue(c);
					if (value == null && type == typeof(string)) f.SetValue(c, string.Empty);
					else if (value == null && type.IsArray) f.SetValue(c, Array.CreateInstance(type.GetElementType(), 0));
					else if (type.IsSerializable && !type.IsAbstract && !type.IsGenericType && !typeof(Object).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
					{
						if (value == null) f.SetValue(c, value = Activator.CreateInstance(type));
						FillAsInspector(value);
					}
				}
			}
		}

		private static bool Serialized(FieldInfo f)
		{
			return !f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField)) || f.DeclaringType.Assembly == typeof(Object).Assembly);
		}

		/// <summary>Copies a whole hierarchy with its components' serialized fields; references inside it point at the copy.</summary>
		internal static Object Copy(Object original)
		{
			GameObject root = original is Component ? ((Component)original).gameObject : (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyShell(root, null, map);
			copy.name = root.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map.Where(pair => pair.Key is Component).ToList())
			{
				for (Type t = pair.Key.GetType(); t != typeof(Object); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(Serialized))
					{
						object value = f.GetValue(pair.Key);
						Object reference = value as Object;
						if (reference != null && map.ContainsKey(reference)) value = map[reference];
						else if (value is UnityEventBase) value = ((UnityEventBase)value).CopyFor(map);
						// Arrays and serializable class objects are assigned by reference, so the
						// copy shares them with the original, while Unity deep-copies serialized
						// data on Instantiate.
						f.SetValue(pair.Value, value);
					}
				}
			}
			ActivationChanged(copy);
			return map[original];
		}

		private static GameObject CopyShell(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = source.transform is RectTransform ? new GameObject(source.name, typeof(RectTransform)) : new GameObject(source.name);
			copy.tag = source.tag;
			copy.active = source.active;
			if (parent != null) { copy.transform.parentTransform = parent; parent.children.Add(copy.transform); }
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component c in source.components.Skip(1))
			{
				Component made = (Component)Activator.CreateInstance(c.GetType(), true);
				made.holder = copy;
				copy.components.Add(made);
				map[c] = made;
			}
			foreach (Transform child in source.transform.children) CopyShell(child.gameObject, copy.transform, map);
			return copy;
		}

		internal static void DestroyNow(Object obj)
		{
			GameObject go = obj as GameObject;
			// Destroying a Transform silently does nothing here, while Unity refuses it with an
			// error that says to destroy the GameObject instead.
			if (obj.destroyed || obj is Transform) return;
			if (go != null)
			{
				foreach (GameObject each in Tree(go).Reverse().ToList())
				{
					foreach (Component c in each.components.ToList()) DestroyNow(c);
					each.destroyed = true;
					each.transform.destroyed = true;
					objects.Remove(each);
				}
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				return;
			}
			MonoBehaviour script = obj as MonoBehaviour;
			if (script != null)
			{
				Deactivate(script);
				if (script.awoken) Send(script, "OnDestroy");
			}
			obj.destroyed = true;
			((Component)obj).gameObject.components.Remove((Component)obj);
		}

		/// <summary>Unloads the scene, builds the new one, then wakes every object in it.</summary>
		internal static void Load(string name)
		{
			Action build;
			if (!builders.TryGetValue(name, out build))
			{
				Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (GameObject go in objects.Where(go => go.transform.parent == null).ToList()) DestroyNow(go);
			objects.Clear();
			destroyQueue.Clear();
			Application.loadedLevelName = name;
			levelLoadTime = Time.time;
			building = true;
			try { build(); }
			finally { building = false; }
			foreach (GameObject go in objects.Where(go => go.activeInHierarchy).ToList())
			{
				foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>().ToList()) Activate(script);
			}
		}

		/// <summary>The enabled scripts of active objects in the scene.</summary>
		internal static List<MonoBehaviour> LiveScripts()
		{
			return objects.SelectMany(go => go.components.OfType<MonoBehaviour>()).Where(s => s.live).ToList();
		}

		/// <summary>The plug-ins' messages, Start where due, Update, OnGUI, then the destroys of the frame.</summary>
		internal static void Frame(float deltaTime)
		{
			Time.time += deltaTime;
			List<Action> messagesOfThisFrame = pluginMessages.ToList();
			pluginMessages.Clear();
			foreach (Action message in messagesOfThisFrame) message();
			List<MonoBehaviour> scripts = LiveScripts();
			foreach (MonoBehaviour script in scripts.Where(s => s.live && !s.started).ToList()) { script.started = true; Send(script, "Start"); }
			foreach (MonoBehaviour script in scripts.Where(s => s.live && s.started)) Send(script, "Update");
			// OnGUI runs once a frame here, while Unity calls it once for each GUI event, often
			// several times a frame.
			foreach (MonoBehaviour script in scripts.Where(s => s.live && s.started)) Send(script, "OnGUI");
			foreach (Object obj in destroyQueue.ToList()) DestroyNow(obj);
			destroyQueue.Clear();
			Input.EndFrame();
		}
	}
}
