// Stand-in for the Unity engine's services, assets and plain components: only what the game's scripts use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Console.Out.WriteLine(message); }
		public static void LogWarning(object message) { Console.Out.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.Out.WriteLine("Error: " + message); }
	}

	/// <summary>Kept in a small file beside the running program, written at every change.</summary>
	public static class PlayerPrefs
	{
		private static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");
		private static Dictionary<string, string> values;

		private static Dictionary<string, string> saved
		{
			get
			{
				if (values == null) values = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
				return values;
			}
		}
		private static void Set(string key, string value) { saved[key] = value; File.WriteAllText(file, JsonSerializer.Serialize(values)); }

		public static bool HasKey(string key) { return saved.ContainsKey(key); }
		public static int GetInt(string key) { int value; return saved.ContainsKey(key) && int.TryParse(saved[key], out value) ? value : 0; }
		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static string GetString(string key) { return saved.ContainsKey(key) ? saved[key] : string.Empty; }
		public static void SetString(string key, string value) { Set(key, value); }
		public static void DeleteAll() { saved.Clear(); File.Delete(file); }
	}

	/// <summary>Advances with the host's frames.</summary>
	public static class Time
	{
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get { return time - Scene.levelLoadTime; } }
		/// <summary>
		/// This equals Time.time, so it only advances with the host's frames, while Unity's value
		/// is real elapsed time that does not depend on frames.
		/// </summary>
		public static float realtimeSinceStartup { get { return time; } }
	}

	public static class Screen
	{
		public static int width { get; private set; } = 600;
		public static int height { get; private set; } = 960;
		public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();
		public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return released.Contains(key); }
		internal static void EndFrame() { pressed.Clear(); released.Clear(); }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = string.Empty;

		/// <summary>The machine's language, or Unknown.</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				// A neutral culture whose English name is not one member name, such as Chinese
				// (Simplified), gives Unknown here, while Unity reports ChineseSimplified.
				SystemLanguage language;
				CultureInfo culture = CultureInfo.CurrentUICulture;
				while (!culture.IsNeutralCulture && !culture.Equals(CultureInfo.InvariantCulture)) culture = culture.Parent;
				return Enum.TryParse(culture.EnglishName, out language) ? language : SystemLanguage.Unknown;
			}
		}

		/// <summary>Unloads the scene and builds the one registered under the name.</summary>
		public static void LoadLevel(string name) { Scene.Load(name); }
		public static void Quit() { Debug.Log("Application.Quit(): the game ends here."); }
	}

	public static class SystemInfo
	{
		/// <summary>
		/// This gives the machine name, while Unity gives a generated device identifier.
		/// </summary>
		public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
	}

	/// <summary>Finds the blank placeholders in the Resources folder beside the running program, by path
	/// without the file extension, as the engine does.</summary>
	public static class Resources
	{
		private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type type)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string name = Path.GetFileName(path);
			if (!Directory.Exists(folder) || !Directory.GetFiles(folder).Any(f => Path.GetFileNameWithoutExtension(f) == name)) return null;
			string key = type.Name + ":" + path;
			if (!loaded.ContainsKey(key))
			{
				if (type == typeof(GameObject)) { GameObject asset = new GameObject(Path.GetFileNameWithoutExtension(name)); Scene.MakeAsset(asset); loaded[key] = asset; }
				else if (type == typeof(Font)) loaded[key] = new Font { name = Path.GetFileNameWithoutExtension(name) };
				else return null;
			}
			return loaded[key];
		}
	}

	public static class RenderSettings
	{
		public static Material skybox;
		public static Color ambientLight;
	}

	public class Sprite : Object { }
	public class Texture : Object { }
	public class Material : Object { }
	public class Font : Object { }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		/// <summary>The camera tagged MainCamera.</summary>
		public static Camera main { get { GameObject go = GameObject.FindGameObjectWithTag("MainCamera"); return go == null ? null : go.GetComponent<Camera>(); } }
		/// <summary>Plain: no projection is made here.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position) { return position; }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true once set, while in Unity it turns false when a non-looping clip
		/// ends or Stop is called.
		/// </summary>
		public void Play() { isPlaying = true; }
	}

	public class Renderer : Behaviour
	{
		public Material material;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Texture texture;
	}

	public class GUIText : Behaviour
	{
		public int fontSize;
	}

	public class CanvasGroup : Component
	{
		public float alpha = 1f;
	}
}
