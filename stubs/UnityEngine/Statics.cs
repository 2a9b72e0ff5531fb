// Stand-in for Unity's engine: Time, Input, Screen, Application, GUI, PlayerPrefs, Debug, Resources.
// What a device would supply (keys, axes, the platform) is set by the host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		/// <summary>
		/// This is always equal to deltaTime, unlike Unity, where smoothDeltaTime is averaged over
		/// recent frames.
		/// </summary>
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static int frameCount { get; internal set; }
		public static float timeScale = 1;
	}

	public enum KeyCode { None, Escape, Space, Return, LeftArrow, RightArrow, UpArrow, DownArrow, Menu }

	public static class Input
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static readonly HashSet<string> buttonsUp = new HashSet<string>();
		public static Vector3 mousePosition;

		/// <summary>
		/// An axis that was never set gives 0 in this stub, while Unity throws an ArgumentException
		/// for an axis that is not set up in the Input Manager.
		/// </summary>
		public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetButtonUp(string buttonName) { return buttonsUp.Contains(buttonName); }

		// Host-facing: an axis held until changed; a key pressed or a button released in the next frame.
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
		public static void PressKey(KeyCode key) { keysDown.Add(key); }
		public static void ReleaseButton(string buttonName) { buttonsUp.Add(buttonName); }

		internal static void EndFrame() { keysDown.Clear(); buttonsUp.Clear(); }
		internal static void Reset() { axes.Clear(); EndFrame(); mousePosition = Vector3.zero; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }
		public static bool fullScreen;
		public static int sleepTimeout = SleepTimeout.SystemSetting;
		static Screen() { Reset(); }
		public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
		internal static void Reset() { SetResolution(800, 480, false); sleepTimeout = SleepTimeout.SystemSetting; }
	}

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }

	public static class Application
	{
		// The game's target; the host may set another.
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static int targetFrameRate = -1;
		public static int loadedLevel { get; private set; }
		public static bool quitRequested { get; private set; }
		public static void LoadLevel(int index) { loadedLevel = index; Scene.LoadLevel(index); }
		public static void Quit() { quitRequested = true; }
		internal static void Reset()
		{
			platform = RuntimePlatform.Android; targetFrameRate = -1; loadedLevel = 0; quitRequested = false;
		}
	}

	public class GUIStyle
	{
		public string name;
		public GUIStyle(string name) { this.name = name; }
		public static implicit operator GUIStyle(string name) { return new GUIStyle(name); }
	}

	// OnGUI records its captions for the frame; a button is true in the frame the host clicks it.
	public static class GUI
	{
		public static Color color = Color.white;
		public static int depth;
		public static void Label(Rect position, string text) { Scene.gui.Add(text); }
		public static void Label(Rect position, string text, GUIStyle style) { Scene.gui.Add(text); }
		public static bool Button(Rect position, string text)
		{
			Scene.gui.Add(text);
			return Scene.clicks.Contains(text);
		}
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public static class GUILayout
	{
		public static void Label(string text) { Scene.gui.Add(text); }
	}

	// Kept in memory for the process.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key) { int v; return values.TryGetValue(key, out v) ? v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message)
		{
			Scene.Errors.Add(Convert.ToString(message));
			Console.WriteLine("Error: " + message);
		}
	}

	public static class Resources
	{
		// Nothing is loaded, so nothing is unloaded.
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}
}
