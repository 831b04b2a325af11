// Stand-in of Unity's scene loading (scene files read at the end of the frame) for running the game without the engine.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	/// <summary>A scene is &lt;scenesRoot&gt;/&lt;name&gt;.json: a JSON array of root objects in the prefab format
	/// (see Json.cs). Level indices: 0 is the first scene, the others follow in name order.</summary>
	internal static class Scenes
	{
		static string s_Root = "Scenes";
		static string s_FirstScene;
		static string s_Pending;
		static AsyncOperation s_PendingOperation;
		internal static string LoadedName = "";
		internal static int LoadedIndex;

		internal static void Reset(string root)
		{
			s_Root = root ?? "Scenes";
			s_FirstScene = null;
			s_Pending = null;
			s_PendingOperation = null;
			LoadedName = "";
			LoadedIndex = 0;
		}

		static string PathOf(string name)
		{
			return Path.Combine(s_Root, name + ".json");
		}

		internal static bool IsLoading => s_Pending != null;

		/// <summary>Queues the load for the end of the frame; a missing scene file is an error and loads nothing.</summary>
		internal static bool Request(string name, AsyncOperation operation)
		{
			string path = PathOf(name ?? "");
			if (string.IsNullOrEmpty(name) || !File.Exists(path))
			{
				Debug.LogError("[Scene] no scene file for '" + name + "': " + Path.GetFullPath(path));
				return false;
			}
			s_Pending = name;
			s_PendingOperation = operation;
			return true;
		}

		internal static void LoadFirst(string name)
		{
			s_FirstScene = name;
			if (!File.Exists(PathOf(name)))
			{
				Debug.LogError("[Scene] no scene file for '" + name + "': " + Path.GetFullPath(PathOf(name)));
				return;
			}
			Load(name, false);
		}

		/// <summary>End of frame: a pending load replaces every root not kept by DontDestroyOnLoad.</summary>
		internal static void EndOfFrame()
		{
			if (s_Pending == null)
			{
				return;
			}
			AsyncOperation operation = s_PendingOperation;
			if (operation != null && !operation.allowSceneActivation)
			{
				operation.m_Progress = 0.9f;
				return;
			}
			string name = s_Pending;
			s_Pending = null;
			s_PendingOperation = null;
			World.DestroySceneRoots();
			Load(name, true);
			if (operation != null)
			{
				operation.m_Progress = 1f;
				operation.m_IsDone = true;
			}
		}

		static void Load(string name, bool notify)
		{
			LoadedName = name;
			LoadedIndex = IndexOf(name);
			Time.LevelLoaded();
			try
			{
				JsonLoader.LoadScene(PathOf(name));
			}
			catch (Exception e)
			{
				Debug.LogError("[Scene] cannot read " + Path.GetFullPath(PathOf(name)) + ": " + e.Message);
				return;
			}
			if (notify)
			{
				World.Broadcast("OnLevelWasLoaded", LoadedIndex, true);
			}
		}

		static int IndexOf(string name)
		{
			if (name == s_FirstScene)
			{
				return 0;
			}
			List<string> names = new List<string>();
			if (Directory.Exists(s_Root))
			{
				foreach (string file in Directory.GetFiles(s_Root, "*.json"))
				{
					string n = Path.GetFileNameWithoutExtension(file);
					if (n != s_FirstScene)
					{
						names.Add(n);
					}
				}
			}
			names.Sort(StringComparer.Ordinal);
			return names.IndexOf(name) + 1;
		}
	}
}
