// Stand-in for the Unity engine's UI, events and analytics: only what the game's scripts use, plus the
// toggle's change event that a scene wires in.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = new Color(1f, 1f, 1f, 1f);
		public RectTransform rectTransform { get { return transform as RectTransform; } }
	}

	public class Text : Graphic
	{
		public string text = string.Empty;
		public int fontSize = 14;
		public Font font;
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public struct ColorBlock
	{
		public Color normalColor;
		public Color disabledColor;
	}

	public class Selectable : Behaviour
	{
		public bool interactable = true;
		public ColorBlock colors = new ColorBlock { normalColor = new Color(1f, 1f, 1f, 1f), disabledColor = new Color(0.78f, 0.78f, 0.78f, 0.5f) };
	}

	public class Button : Selectable
	{
		[Serializable] public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}

	public class Toggle : Selectable
	{
		[Serializable] public class ToggleEvent : UnityEvent<bool> { }
		public ToggleEvent onValueChanged = new ToggleEvent();
		private bool _isOn;
		/// <summary>A change tells onValueChanged.</summary>
		public bool isOn
		{
			get { return _isOn; }
			set { if (_isOn == value) return; _isOn = value; onValueChanged.Invoke(value); }
		}
	}

	public class LayoutElement : Behaviour
	{
		public float minWidth;
		public float minHeight;
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public abstract class UnityEventBase
	{
		protected List<Delegate> listeners = new List<Delegate>();

		/// <summary>A copy whose listeners on copied objects call the copies.</summary>
		internal UnityEventBase CopyFor(Dictionary<Object, Object> map)
		{
			UnityEventBase copy = (UnityEventBase)MemberwiseClone();
			copy.listeners = listeners.Select(d => d.Target is Object && map.ContainsKey((Object)d.Target)
				? Delegate.CreateDelegate(d.GetType(), map[(Object)d.Target], d.Method) : d).ToList();
			return copy;
		}
	}

	[Serializable]
	public class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call) { listeners.Add(call); }
		public void Invoke() { foreach (UnityAction call in listeners.ToList()) call(); }
	}

	[Serializable]
	public abstract class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
		public void Invoke(T0 arg0) { foreach (UnityAction<T0> call in listeners.ToList()) call(arg0); }
	}
}

namespace UnityEngine.Analytics
{
	/// <summary>
	/// CustomEvent sends nothing and returns nothing here, while Unity's returns an
	/// AnalyticsResult.
	/// </summary>
	public static class Analytics
	{
		/// <summary>Prints the event and its values.</summary>
		public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			Console.Out.WriteLine("Analytics.CustomEvent: " + customEventName + " {" + string.Join(", ", eventData.Select(p => p.Key + ": " + p.Value)) + "}");
		}
	}
}
