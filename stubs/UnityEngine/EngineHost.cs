// Stand-in of the Unity player loop (start, frames, taps, keys, what the screen shows, quit) for running the game without the engine.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine.UI;

namespace UnityEngine
{
	/// <summary>The frame loop, driven from outside by the player stand-in and by tests.</summary>
	public static class EngineHost
	{
		static readonly List<(string Target, string Method, string Value)> s_Messages = new List<(string, string, string)>();

		/// <summary>Application.Quit was called: the player stops its loop.</summary>
		public static bool QuitRequested { get; internal set; }

		public static string LoadedSceneName => Scenes.LoadedName;

		/// <summary>Inspector values the host sets on scene objects, (component type, field) → value.</summary>
		internal static readonly Dictionary<(string Type, string Field), object> SceneFields = new Dictionary<(string, string), object>();

		/// <summary>Sets a field of every component of that type built from a scene file from now on, before its
		/// Awake, as an inspector value would be (a null value stops it). Kept until set again or the process
		/// ends; Start does not clear it.</summary>
		public static void SetSceneField(string componentType, string field, object value)
		{
			if (value == null)
			{
				SceneFields.Remove((componentType, field));
			}
			else
			{
				SceneFields[(componentType, field)] = value;
			}
		}

		/// <summary>Resets every engine-side static (objects, scene, time, input, random seed, PlayerPrefs from
		/// &lt;persistentDataPath&gt;/PlayerPrefs.json, quit flag), then loads the first scene at once.</summary>
		public static void Start(string resourcesRoot, string scenesRoot, string persistentDataPath, int seed, string firstScene)
		{
			World.Reset();
			Scheduler.Reset();
			Physics.Reset();
			Time.Reset();
			Input.Reset();
			Random.Reset(seed);
			Resources.Reset(resourcesRoot);
			Scenes.Reset(scenesRoot);
			Application.Reset(resourcesRoot, persistentDataPath);
			PlayerPrefs.Load(Application.persistentDataPath);
			UnityEngine.Screen.Reset();
			AudioListener.Reset();
			RenderSettings.Reset();
			Shader.Reset();
			AndroidJavaStandIn.Reset();
			s_Messages.Clear();
			QuitRequested = false;
			if (firstScene != null)
			{
				Scenes.LoadFirst(firstScene);
			}
		}

		/// <summary>A message for an object by name, delivered at the start of the next frame (UnitySendMessage).</summary>
		internal static void QueueMessage(string target, string method, string value)
		{
			s_Messages.Add((target, method, value));
		}

		/// <summary>One frame: queued messages, Start, FixedUpdate and the trigger pass (per fixed step of game
		/// time: once at timeScale 1), Update, coroutines,
		/// Invokes, animation and audio time, LateUpdate, end-of-frame coroutines, then the destroy queue,
		/// a pending scene load and the clock.</summary>
		public static void Frame()
		{
			Time.BeginFrame();
			var messages = s_Messages.ToArray();
			s_Messages.Clear();
			foreach ((string target, string method, string value) in messages)
			{
				GameObject go = GameObject.Find(target);
				if (go == null)
				{
					Debug.LogWarning("UnitySendMessage: object " + target + " not found");
					continue;
				}
				go.SendMessage(method, value, SendMessageOptions.RequireReceiver);
			}
			World.RunStarts();
			for (int steps = Time.FixedSteps(); steps > 0; steps--)
			{
				Time.inFixedStep = true;
				World.RunUpdate("FixedUpdate");
				Physics.Step();
				Time.inFixedStep = false;
			}
			World.RunUpdate("Update");
			Scheduler.RunCoroutines();
			Scheduler.RunInvokes();
			World.RunTicks();
			World.RunUpdate("LateUpdate");
			Scheduler.RunEndOfFrame();
			World.FlushDestroyQueue();
			Scenes.EndOfFrame();
			World.FlushDestroyQueue();
			Time.EndFrame();
		}

		public static void Frames(int n)
		{
			for (int i = 0; i < n; i++)
			{
				Frame();
			}
		}

		/// <summary>Frames until that much game time has passed; while the game is paused (timeScale 0) its
		/// time stands still, and then that much unscaled time is waited instead.</summary>
		public static void Wait(float seconds)
		{
			double start = Time.exactTime, startReal = Time.exactRealtime;
			while (Time.exactTime - start < seconds - 1E-6)
			{
				if (Time.timeScale == 0f && Time.exactRealtime - startReal >= seconds - 1E-6)
				{
					break;
				}
				Frame();
			}
		}

		/// <summary>The active object whose path (root/child/…/name) is path or ends with "/" + path; first in
		/// hierarchy order; null if none.</summary>
		public static GameObject Find(string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				return null;
			}
			foreach (GameObject go in World.AllLive())
			{
				if (!go.activeInHierarchy)
				{
					continue;
				}
				string p = World.PathOf(go);
				if (p == path || p.EndsWith("/" + path))
				{
					return go;
				}
			}
			return null;
		}

		/// <summary>Why a tap on the object does not reach its control, or null when it does.</summary>
		static string Blocked(GameObject go, Selectable control)
		{
			bool groupsInteractable = true;
			for (Transform t = go.transform; t != null; t = t.parent)
			{
				bool stop = false;
				foreach (CanvasGroup g in t.gameObject.GetComponents<CanvasGroup>())
				{
					if (!g.enabled)
					{
						continue;
					}
					if (!g.blocksRaycasts)
					{
						return "blocked by CanvasGroup on " + World.PathOf(t.gameObject);
					}
					groupsInteractable &= g.interactable;
					stop |= g.ignoreParentGroups;
				}
				if (stop)
				{
					break;
				}
			}
			if (control != null && (!control.enabled || !control.interactable || !groupsInteractable))
			{
				return "not interactable";
			}
			return null;
		}

		/// <summary>A tap on the Button or Toggle (or InputField focus, or a collider's OnMouse handlers) at that
		/// path; no frame is run. Null when the tap reached it, else the reason.</summary>
		public static string Click(string path)
		{
			GameObject go = Find(path);
			if (go == null)
			{
				return "no active object " + path;
			}
			Button button = go.GetComponent<Button>();
			Toggle toggle = go.GetComponent<Toggle>();
			InputField input = go.GetComponent<InputField>();
			Selectable control = (Selectable)button ?? (Selectable)toggle ?? input;
			if (control == null)
			{
				return ClickCollider(go, path);
			}
			string reason = Blocked(go, control);
			if (reason != null)
			{
				return reason;
			}
			try
			{
				if (button != null)
				{
					button.onClick.Invoke();
				}
				else if (toggle != null)
				{
					toggle.Tap();
				}
				else
				{
					input.ActivateInputField();
				}
			}
			catch (Exception e)
			{
				Log.Exception(e);
			}
			return null;
		}

		/// <summary>A tap on an object with a collider and OnMouseDown/OnMouseUp/OnMouseUpAsButton handlers.</summary>
		static string ClickCollider(GameObject go, string path)
		{
			Collider collider = go.GetComponent<Collider>();
			List<MonoBehaviour> handlers = new List<MonoBehaviour>();
			foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
			{
				if (Messages.Has(mb, "OnMouseDown") || Messages.Has(mb, "OnMouseUp") || Messages.Has(mb, "OnMouseUpAsButton"))
				{
					handlers.Add(mb);
				}
			}
			if (collider == null || !collider.enabled || handlers.Count == 0)
			{
				return "no Button or Toggle on " + path;
			}
			string reason = Blocked(go, null);
			if (reason != null)
			{
				return reason;
			}
			foreach (string message in new[] { "OnMouseDown", "OnMouseUp", "OnMouseUpAsButton" })
			{
				foreach (MonoBehaviour mb in handlers)
				{
					if (mb && mb.enabled)
					{
						Messages.Call(mb, message);
					}
				}
			}
			return null;
		}

		/// <summary>Types into the InputField at that path: its text is set (onValueChanged), then submitted
		/// (onEndEdit). Null when it reached the field, else the reason.</summary>
		public static string Type(string path, string text)
		{
			GameObject go = Find(path);
			if (go == null)
			{
				return "no active object " + path;
			}
			InputField input = go.GetComponent<InputField>();
			if (input == null)
			{
				return "no InputField on " + path;
			}
			string reason = Blocked(go, input);
			if (reason != null)
			{
				return reason;
			}
			try
			{
				input.ActivateInputField();
				input.text = text;
				input.Submit();
			}
			catch (Exception e)
			{
				Log.Exception(e);
			}
			return null;
		}

		/// <summary>Presses a key (a KeyCode name): down during the next frame, up during the one after; both
		/// frames are run here.</summary>
		public static void Key(string keyName)
		{
			if (!Enum.TryParse(keyName, true, out KeyCode key) || !Enum.IsDefined(typeof(KeyCode), key))
			{
				Debug.LogError("[Input] no key " + keyName);
				return;
			}
			Input.Press(key);
			Frame();
			Input.Release(key);
			Frame();
			Input.Clear(key);
		}

		/// <summary>The active object tree (of path, or of every root): one line an object, two spaces a level,
		/// with [Button], [Toggle on/off] marks and each Text / TextMesh / InputField content in quotes.</summary>
		public static string Screen(string path = null)
		{
			StringBuilder sb = new StringBuilder();
			if (path != null)
			{
				GameObject go = Find(path);
				if (go == null)
				{
					return "no active object " + path;
				}
				Dump(go, 0, sb);
			}
			else
			{
				foreach (GameObject root in World.Roots.ToArray())
				{
					Dump(root, 0, sb);
				}
			}
			return sb.ToString();
		}

		static void Dump(GameObject go, int depth, StringBuilder sb)
		{
			if (!go.activeInHierarchy)
			{
				return;
			}
			sb.Append(' ', depth * 2).Append(go.name);
			foreach (Component c in go.m_Components)
			{
				switch (c)
				{
					case Button _:
						sb.Append(" [Button]");
						break;
					case Toggle t:
						sb.Append(t.isOn ? " [Toggle on]" : " [Toggle off]");
						break;
					case Text text when text.enabled:
						sb.Append(" \"").Append(Escape(text.text)).Append('"');
						break;
					case TextMesh mesh:
						sb.Append(" \"").Append(Escape(mesh.text)).Append('"');
						break;
					case InputField input:
						sb.Append(" \"").Append(Escape(input.text)).Append('"');
						break;
				}
			}
			sb.Append('\n');
			foreach (Transform child in go.m_Transform.m_Children.ToArray())
			{
				Dump(child.m_GameObject, depth + 1, sb);
			}
		}

		static string Escape(string s)
		{
			return (s ?? "").Replace("\r\n", "\n").Replace("\n", "\\n");
		}

		/// <summary>OnApplicationQuit to every component, the scene torn down (OnDisable, OnDestroy), PlayerPrefs saved.</summary>
		public static void Quit()
		{
			World.Broadcast("OnApplicationQuit", null, false);
			World.DestroyAll();
			PlayerPrefs.Save();
			QuitRequested = true;
		}
	}
}
