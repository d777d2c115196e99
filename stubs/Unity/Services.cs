// Stand-in for Unity's services: Time, Input, Screen, Application, PlayerPrefs, Resources, Debug, Random,
// QualitySettings, Social, SceneManager, coroutine yield instructions and the script attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
		public static int frameCount { get; internal set; }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float timeScale { get; set; } = 1f;
	}

	public enum KeyCode { Escape, Alpha2 }

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly HashSet<string> buttonsDown = new HashSet<string>();
		internal static void SetKey(KeyCode key, bool down)
		{
			if (down && held.Add(key)) pressed.Add(key);
			if (!down) held.Remove(key);
		}
		internal static void EndFrame() { pressed.Clear(); buttonsDown.Clear(); }
		internal static void Reset() { held.Clear(); EndFrame(); axes.Clear(); }
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }
		public static bool GetButtonDown(string name) { return buttonsDown.Contains(name); }
		public static float GetAxis(string name) { return axes.TryGetValue(name, out var v) ? v : 0f; }
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1600;
		public static int height { get; internal set; } = 1000;
	}

	public enum SystemLanguage { Arabic, Chinese, English, French, German, Portuguese, Russian, Spanish, Turkish, Unknown }

	public static class Application
	{
		public static string persistentDataPath { get; internal set; } = Path.GetTempPath();
		public static SystemLanguage systemLanguage { get; internal set; } = SystemLanguage.English;
		public static int targetFrameRate { get; set; } = -1;
		public static bool quitRequested { get; internal set; }
		public static void Quit() { quitRequested = true; Debug.Log("Application.Quit"); }
		public static int loadedLevel { get { return Host.BuildScenes.IndexOf(SceneManager.GetActiveScene().name); } }
	}

	/// <summary>Kept, as on a device, in a file in the data folder: written when a value is set, read back when the host starts on that folder.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file { get { return Path.Combine(Application.persistentDataPath, "playerprefs.dat"); } }
		static T Get<T>(string key, T def) { return values.TryGetValue(key, out var v) && v is T t ? t : def; }
		public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }
		public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static void DeleteAll() { values.Clear(); Save(); }
		static void Set(string key, object value) { values[key] = value; Save(); }

		static void Save()
		{
			using var w = new BinaryWriter(File.Create(file));
			w.Write(values.Count);
			foreach (var kv in values)
			{
				w.Write(kv.Key);
				switch (kv.Value)
				{
					case int i: w.Write('i'); w.Write(i); break;
					case float f: w.Write('f'); w.Write(f); break;
					default: w.Write('s'); w.Write((string)kv.Value ?? ""); break;
				}
			}
		}

		internal static void Load()
		{
			values.Clear();
			if (!File.Exists(file)) return;
			using var r = new BinaryReader(File.OpenRead(file));
			for (int n = r.ReadInt32(); n > 0; n--)
			{
				string key = r.ReadString();
				switch (r.ReadChar())
				{
					case 'i': values[key] = r.ReadInt32(); break;
					case 'f': values[key] = r.ReadSingle(); break;
					default: values[key] = r.ReadString(); break;
				}
			}
		}
	}

	public class TextAsset : Object
	{
		public TextAsset(string text) { this.text = text; }
		public string text { get; }
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		public static T Load<T>(string path) where T : Object { return Load(path) as T; }
		public static Object Load(string path)
		{
			if (assets.TryGetValue(path, out var a)) return a;
			var dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
			// Any file whose name matches is read as text, whatever its extension or the requested
			// type, so Load<T> for anything but TextAsset gives null. Unity loads assets by their
			// imported type.
			var file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			return file == null ? null : new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
		}
	}

	public static class Debug
	{
		static void Write(string line) { Host.Log.Add(line); Console.WriteLine(line); }
		public static void Log(object message) { Write(message?.ToString()); }
		public static void LogWarning(object message) { Write("Warning: " + message); }
		public static void LogException(Exception exception) { Write("Exception: " + exception); }
	}

	public static class Random
	{
		/// <summary>
		/// Seeded with a fixed value, so every run and every Reseed gives the same sequence. Unity
		/// seeds its generator differently on each start.
		/// </summary>
		static System.Random rng = new System.Random(0);
		internal static void Reseed() { rng = new System.Random(0); }
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
		/// <summary>
		/// NextDouble never reaches 1, so max itself is never returned. Unity's float Range
		/// includes max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
	}

	public static class QualitySettings
	{
		internal static int level;
		/// <summary>
		/// Only the index is stored, and applyExpensiveChanges is ignored in the overload below. No
		/// quality settings actually change, as they would in Unity.
		/// </summary>
		public static void SetQualityLevel(int index) { level = index; }
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
		public static int GetQualityLevel() { return level; }
	}

	public static class Social
	{
		class User : ILocalUser { public string userName { get { return Environment.UserName; } } }
		public static ILocalUser localUser { get; } = new User();
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public class AsyncOperation : YieldInstruction
	{
		internal string scene;
		internal float readyAt;
		bool allow = true;
		public bool isDone { get; internal set; }
		/// <summary>
		/// Reports 0.9 straight away until the load is done. Unity's progress rises from 0 toward
		/// 0.9 while loading.
		/// </summary>
		public float progress { get { return isDone ? 1f : 0.9f; } }
		public bool allowSceneActivation
		{
			get { return allow; }
			set { allow = value; if (value && !isDone) SceneManager.Queue(this); }
		}
	}

	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public sealed class RequireComponent : Attribute { public RequireComponent(Type type) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser { string userName { get; } }
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single }

	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		static string active = "";
		static readonly List<AsyncOperation> pending = new List<AsyncOperation>();
		/// <summary>Raised after a scene load; the host part builds the scene's objects here.</summary>
		public static event Action<Scene, LoadSceneMode> sceneLoaded;
		internal static void Reset() { active = ""; pending.Clear(); sceneLoaded = null; }
		public static Scene GetActiveScene() { return new Scene { name = active }; }
		public static void LoadScene(string sceneName) { Queue(new AsyncOperation { scene = sceneName }); }
		public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
		{
			var op = new AsyncOperation { scene = sceneName, readyAt = Time.realtimeSinceStartup + Host.SceneLoadSeconds };
			Queue(op);
			return op;
		}
		internal static void Queue(AsyncOperation op) { if (!pending.Contains(op)) pending.Add(op); }
		internal static void EndFrame()
		{
			var op = pending.FirstOrDefault(p => p.allowSceneActivation && p.readyAt <= Time.realtimeSinceStartup);
			if (op == null) return;
			pending.Clear();
			Engine.UnloadScene();
			active = op.scene.Substring(op.scene.LastIndexOf('/') + 1);
			op.isDone = true;
			sceneLoaded?.Invoke(GetActiveScene(), LoadSceneMode.Single);
			Engine.RunDestroys();
		}
	}
}
