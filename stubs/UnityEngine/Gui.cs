// Stand-in for the engine's immediate-mode GUI, input, screen, time, application, log and
// PlayerPrefs (UnityEngine). Every GUI call records a control for the host to read back; a click
// or typed text from the host reaches the first control that holds it. Not the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[Serializable]
	public class GUIStyleState
	{
		public Color textColor;
	}

	[Serializable]
	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
	}

	public class Event
	{
		public static Event current { get { return Host.currentEvent; } }
	}

	/// <summary>One control drawn in a frame: its kind, rectangle, text and value.</summary>
	public class GUIControl
	{
		public string Kind;
		public Rect Rect;
		public string Text;
		public object Value;

		public override string ToString() { return Kind + " [" + Rect + "] " + Text + (Value == null ? "" : " = " + Value); }
	}

	public static class GUI
	{
		static GUIControl Record(string kind, Rect rect, string text, object value = null)
		{
			GUIControl control = new GUIControl { Kind = kind, Rect = rect, Text = text, Value = value };
			Host.drawing.Add(control);
			return control;
		}

		/// <summary>True when the host's pending click lies in the rectangle; the click is then taken.</summary>
		static bool Clicked(Rect rect)
		{
			if (Host.click == null || !rect.Contains(Host.click.Value)) return false;
			Host.click = null;
			return true;
		}

		public static void Label(Rect position, string text) { Record("Label", position, text); }
		public static void Label(Rect position, string text, GUIStyle style) { Record("Label", position, text); }

		public static void Box(Rect position, string text, GUIStyle style) { Record("Box", position, text); }

		public static void DrawTexture(Rect position, Texture image) { Record("Texture", position, image == null ? null : image.name); }

		public static bool Button(Rect position, string text) { return Button(position, text, null); }

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Record("Button", position, text);
			return Clicked(position);
		}

		public static bool Toggle(Rect position, bool value, string text, GUIStyle style)
		{
			if (Clicked(position)) value = !value;
			Record("Toggle", position, text, value);
			return value;
		}

		/// <summary>A click sets the value by where it falls along the slider.</summary>
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb)
		{
			Vector2? at = Host.click;
			if (Clicked(position)) value = leftValue + (at.Value.x - position.x) / position.width * (rightValue - leftValue);
			Record("Slider", position, null, value);
			return value;
		}

		/// <summary>Cells fill rows of xCount, each cell recorded with its text.</summary>
		public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount, GUIStyle style)
		{
			int rows = (texts.Length + xCount - 1) / xCount;
			float width = position.width / xCount, height = position.height / rows;
			for (int i = 0; i < texts.Length; i++)
			{
				Rect cell = new Rect(position.x + i % xCount * width, position.y + i / xCount * height, width, height);
				if (Clicked(cell)) selected = i;
				Record("Grid", cell, texts[i], i == selected);
			}
			return selected;
		}

		/// <summary>A click focuses the field; the focused field takes the host's typed text, where
		/// '\b' deletes the last character, up to maxLength.</summary>
		public static string TextField(Rect position, string text, int maxLength, GUIStyle style)
		{
			if (Clicked(position)) Host.focus = position;
			if (Host.focus.Equals(position) && Host.typed != null)
			{
				foreach (char c in Host.typed)
				{
					if (c == '\b') text = text.Length > 0 ? text.Substring(0, text.Length - 1) : text;
					else if (text.Length < maxLength) text += c;
				}
				Host.typed = null;
			}
			Record("TextField", position, text);
			return text;
		}
	}

	public enum KeyCode { Escape, KeypadEnter, LeftControl, LeftShift }

	public static class Input
	{
		internal static string Name(KeyCode key)
		{
			switch (key)
			{
				case KeyCode.Escape: return "escape";
				case KeyCode.KeypadEnter: return "enter";
				case KeyCode.LeftControl: return "left ctrl";
				default: return "left shift";
			}
		}

		public static bool GetKey(string name) { return Host.held.Contains(name); }
		public static bool GetKey(KeyCode key) { return GetKey(Name(key)); }
		public static bool GetKeyUp(KeyCode key) { return Host.released.Contains(Name(key)); }

		public static float GetAxis(string axisName)
		{
			return axisName == "Mouse X" ? Host.mouseAxes.x : axisName == "Mouse Y" ? Host.mouseAxes.y : 0;
		}

		/// <summary>Origin at the bottom left of the screen.</summary>
		public static Vector3 mousePosition { get { return Host.pointer; } }
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 600;
		public static bool showCursor = true;
		public static bool fullScreen = true;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	public static class Time
	{
		/// <summary>The host's fixed step, scaled.</summary>
		public const float step = 0.02f;

		public static float timeScale = 1;

		public static float deltaTime { get { return step * timeScale; } }
	}

	public static class Application
	{
		public static string dataPath { get { return Environment.CurrentDirectory; } }

		/// <summary>The level loads at the end of the frame.</summary>
		public static void LoadLevel(int index) { Host.levelToLoad = index; }

		public static void Quit() { Host.quit = true; }

		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			string line = message == null ? "Null" : message.ToString();
			Host.log.Add(line);
			Console.WriteLine(line);
		}
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { return values.TryGetValue(key, out object v) && v is float f ? f : 0; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void DeleteAll() { values.Clear(); }
		public static void Save() { }
	}
}
