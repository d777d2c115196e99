// Stand-in for the Unity engine's player loop: messages, coroutines, Invoke, Instantiate, Destroy and scene loads.
// Host (at the end of this file) is the host's part: what Unity itself hides and tests and the example drive.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<KeyValuePair<float, Object>> destroys = new List<KeyValuePair<float, Object>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static float fixedAccumulator;

		internal static object Call(MonoBehaviour mb, string name, object arg)
		{
			var m = Find(mb.GetType(), name);
			if (m == null) return null;
			var ps = m.GetParameters();
			try { return m.Invoke(mb, ps.Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
			return null;
		}

		static MethodInfo Find(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			if (methods.TryGetValue(key, out var m)) return m;
			for (var t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
			return methods[key] = m;
		}

		static bool Live(MonoBehaviour mb) { return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy; }

		internal static void Wake(Component c)
		{
			if (!(c is MonoBehaviour mb) || mb.awoken || mb.destroyed) return;
			mb.awoken = true;
			Call(mb, "Awake", null);
			if (Live(mb)) Call(mb, "OnEnable", null);
		}

		static IEnumerable<Component> Hierarchy(GameObject go)
		{
			var list = go.components.ToList();
			foreach (var child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf) list.AddRange(Hierarchy(child.gameObject));
			return list;
		}

		internal static void Activate(GameObject go)
		{
			foreach (var c in Hierarchy(go))
				if (c is MonoBehaviour mb && !mb.awoken) Wake(mb);
				else if (c is MonoBehaviour m && Live(m)) Call(m, "OnEnable", null);
		}

		internal static void Deactivate(GameObject go)
		{
			foreach (var c in Hierarchy(go))
				if (c is MonoBehaviour mb && mb.awoken)
				{
					if (mb.enabled) Call(mb, "OnDisable", null);
					mb.StopAllCoroutines();
				}
		}

		internal static void ScheduleDestroy(Object obj, float when, bool delayed)
		{
			destroys.Add(new KeyValuePair<float, Object>(delayed ? when : float.NegativeInfinity, obj));
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is Transform) return;
			if (obj is GameObject go)
			{
				foreach (var child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
				foreach (var c in go.components.ToArray()) DestroyNow(c);
				go.transform.parentT?.children.Remove(go.transform);
				go.transform.destroyed = true;
				objects.Remove(go);
			}
			else if (obj is MonoBehaviour mb)
			{
				if (mb.awoken && Live(mb)) Call(mb, "OnDisable", null);
				if (mb.awoken) Call(mb, "OnDestroy", null);
				mb.StopAllCoroutines();
			}
			if (obj is Component comp) comp.gameObject.components.Remove(comp);
			obj.destroyed = true;
		}

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation, Transform parent)
		{
			var srcGo = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			var copy = Copy(srcGo.transform, map);
			foreach (var pair in map.ToList())
				if (pair.Key is Component src && !(src is Transform)) CopyFields(src, pair.Value, map);
			copy.name = srcGo.name + "(Clone)";
			if (parent != null) copy.transform.SetParent(parent, false);
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			if (copy.activeInHierarchy) Activate(copy);
			return map[original];
		}

		static GameObject Copy(Transform src, Dictionary<Object, Object> map)
		{
			var go = new GameObject(src.name) { layer = src.gameObject.layer, tag = src.gameObject.tag };
			if (src is RectTransform) go.AddComponent<RectTransform>();
			go.SetActiveQuiet(src.gameObject.activeSelf);
			var t = go.transform;
			t.localPosition = src.localPosition; t.localRotation = src.localRotation; t.localScale = src.localScale;
			map[src.gameObject] = go; map[src] = t;
			foreach (var c in src.gameObject.components)
			{
				if (c is Transform) continue;
				var nc = (Component)Activator.CreateInstance(c.GetType(), true);
				go.Attach(nc);
				map[c] = nc;
			}
			foreach (var child in src.children)
			{
				var cg = Copy(child, map);
				cg.transform.parentT = t;
				t.children.Add(cg.transform);
			}
			return go;
		}

		static void CopyFields(Object src, Object dst, Dictionary<Object, Object> map)
		{
			// Every instance field is copied, including private ones that Unity would not
			// serialize, unlike Unity's Instantiate, which copies only serialized fields. A List
			// field that is not readonly ends up shared by reference, unlike in Unity, where the
			// clone gets its own list. A readonly generic field keeps the new instance's own
			// collection.
			for (var type = src.GetType(); type != typeof(Component) && type != typeof(Behaviour) && type != typeof(MonoBehaviour); type = type.BaseType)
				foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly && f.FieldType.IsGenericType) continue;
					f.SetValue(dst, Map(f.GetValue(src), map));
				}
			if (dst is Behaviour b) b.enabled = ((Behaviour)src).enabled;
		}

		static object Map(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o) return map.TryGetValue(o, out var m) ? m : o;
			if (value is Array a && !a.GetType().GetElementType().IsPrimitive)
			{
				var na = (Array)a.Clone();
				for (int i = 0; i < na.Length; i++) na.SetValue(Map(na.GetValue(i), map), i);
				return na;
			}
			if (value is Array p) return p.Clone();
			return value;
		}

		internal static void Advance(Coroutine co)
		{
			while (!co.done && co.stack.Count > 0)
			{
				var top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); co.done = true; break; }
				if (!more) { co.stack.Pop(); continue; }
				var y = top.Current;
				if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
				co.frame = Time.frameCount;
				co.waitingOn = y is WaitForSeconds w ? (object)(Time.time + w.seconds) : y;
				return;
			}
			co.done = true;
			co.owner.coroutines.Remove(co);
		}

		static bool Ready(Coroutine co, bool endOfFrame)
		{
			var w = co.waitingOn;
			if (w is WaitForEndOfFrame) return endOfFrame;
			if (endOfFrame || co.frame == Time.frameCount) return false;
			if (w is float t) return Time.time >= t;
			if (w is AsyncOperation op) return op.isDone;
			if (w is Coroutine inner) return inner.done;
			return true;
		}

		static List<MonoBehaviour> Behaviours()
		{
			var list = new List<MonoBehaviour>();
			foreach (var go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (var c in go.components) if (c is MonoBehaviour mb && Live(mb)) list.Add(mb);
			return list;
		}

		static void Send(string message)
		{
			foreach (var mb in Behaviours()) if (Live(mb) && mb.started) Call(mb, message, null);
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (var mb in Behaviours())
				foreach (var co in mb.coroutines.ToArray())
					if (!co.done && Live(mb) && Ready(co, endOfFrame)) Advance(co);
		}

		internal static void Frame(float dt)
		{
			// deltaTime is not capped here, unlike Unity, which limits it to
			// Time.maximumDeltaTime. A long frame therefore runs every fixed step it owes.
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += dt;
			Time.frameCount++;
			foreach (var mb in Behaviours())
				if (!mb.started && Live(mb)) { mb.started = true; Call(mb, "Start", null); }
			if (Time.timeScale > 0f)
			{
				fixedAccumulator += Time.deltaTime;
				float step = Time.fixedDeltaTime;
				while (fixedAccumulator >= step)
				{
					fixedAccumulator -= step;
					float keep = Time.deltaTime;
					Time.deltaTime = step;
					Send("FixedUpdate");
					Time.deltaTime = keep;
				}
			}
			Send("Update");
			RunCoroutines(false);
			foreach (var mb in Behaviours())
				foreach (var inv in mb.invokes.ToArray())
					if (inv.Key <= Time.time && Live(mb)) { mb.invokes.Remove(inv); Call(mb, inv.Value, null); }
			foreach (var mb in Behaviours())
				if (mb.started && mb.GetComponent<Animator>() is Animator an && an.enabled) Call(mb, "OnAnimatorIK", 0);
			Send("LateUpdate");
			// OnGUI runs once per frame in this stub, unlike Unity, which calls it several times
			// per frame, once for each GUI event such as Layout and Repaint.
			foreach (var mb in Behaviours()) if (mb.started && Live(mb)) Call(mb, "OnGUI", null);
			GUI.EndPass();
			RunCoroutines(true);
			RunDestroys();
			Input.EndFrame();
			SceneManager.EndFrame();
		}

		/// <summary>Destroys what is due; also right after a scene load, so an object destroyed in Awake never starts.</summary>
		internal static void RunDestroys()
		{
			foreach (var d in destroys.ToArray())
				if (d.Key <= Time.time) { destroys.Remove(d); DestroyNow(d.Value); }
		}

		internal static void UnloadScene()
		{
			foreach (var go in objects.ToArray())
				if (go.transform.parentT == null && !go.keep) DestroyNow(go);
		}
	}

	/// <summary>The host's part: what Unity hides and the tests and the example drive.</summary>
	public static class Host
	{
		/// <summary>Starts again from an empty engine, with a fresh persistent data folder (or the one given, whose PlayerPrefs are read back).</summary>
		public static void Reset(string dataPath = null)
		{
			foreach (var go in Engine.objects.ToArray()) Engine.DestroyNow(go);
			Engine.objects.Clear();
			Engine.fixedAccumulator = 0f;
			Time.time = Time.deltaTime = Time.realtimeSinceStartup = 0f;
			Time.timeScale = 1f; Time.frameCount = 0;
			Application.persistentDataPath = dataPath ?? Directory.CreateTempSubdirectory("game").FullName;
			Application.quitRequested = false;
			Application.systemLanguage = SystemLanguage.English;
			PlayerPrefs.Load();
			Resources.assets.Clear();
			Input.Reset();
			AudioListener.volume = 1f;
			Gizmos.drawn.Clear(); Gizmos.color = Color.white;
			Log.Clear();
			QualitySettings.level = 0;
			Screen.width = 1600; Screen.height = 1000;
			Random.Reseed();
			SceneLoadSeconds = 0f;
			SceneManager.Reset();
			PlayFab.PlayFabClientAPI.HostReset();
			PhotonNetwork.HostReset();
			GoogleMobileAds.Api.RewardBasedVideoAd.HostReset();
		}

		/// <summary>Steps frames of the given length (seconds of unscaled time).</summary>
		public static void Step(int frames = 1, float dt = 1f / 60f)
		{
			for (int i = 0; i < frames; i++) Engine.Frame(dt);
		}

		/// <summary>Steps frames until the given seconds have passed.</summary>
		public static void Run(float seconds, float dt = 1f / 60f) { Step(Mathf.CeilToInt(seconds / dt - 0.001f), dt); }

		public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }
		public static void SetKey(KeyCode key, bool down) { Input.SetKey(key, down); }
		public static void SetAxis(string axis, float value) { Input.axes[axis] = value; }
		public static void PressButton(string button) { Input.buttonsDown.Add(button); }
		public static void SetLanguage(SystemLanguage language) { Application.systemLanguage = language; }
		/// <summary>Places an asset where Resources.Load finds it.</summary>
		public static void AddResource(string path, Object asset) { Resources.assets[path] = asset; }
		/// <summary>A click at a screen point (GUI coordinates) for the next OnGUI pass.</summary>
		public static void Click(float x, float y) { GUI.Click(new Vector2(x, y)); }
		/// <summary>How long (unscaled seconds) an async scene load takes before it can be activated; 0 = the frame it is asked.</summary>
		public static float SceneLoadSeconds;
		/// <summary>Scene names in build order, for Application.loadedLevel.</summary>
		public static readonly List<string> BuildScenes = new List<string>();
		/// <summary>What Debug wrote, in order.</summary>
		public static readonly List<string> Log = new List<string>();
	}
}
