// Stand-in of Unity's Application (paths, platform, scene loading, quitting) for running the game without the engine.
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0,
		WindowsPlayer = 2,
		OSXWebPlayer = 3,
		WindowsWebPlayer = 5,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11,
		WP8Player = 20
	}

	public enum ThreadPriority
	{
		BelowNormal = 1,
		High = 4
	}

	public sealed class Application
	{
		static string s_PersistentDataPath = "";
		static string s_DataPath = "";
		static ThreadPriority s_BackgroundLoadingPriority = ThreadPriority.BelowNormal;

		internal static void Reset(string resourcesRoot, string persistentDataPath)
		{
			s_PersistentDataPath = Path.GetFullPath(persistentDataPath ?? ".").Replace('\\', '/').TrimEnd('/');
			Directory.CreateDirectory(s_PersistentDataPath);
			string resources = Path.GetFullPath(resourcesRoot ?? "Resources").TrimEnd('/', '\\');
			s_DataPath = (Path.GetDirectoryName(resources) ?? resources).Replace('\\', '/');
			s_BackgroundLoadingPriority = ThreadPriority.BelowNormal;
		}

		/// <summary>A desktop player.</summary>
		public static RuntimePlatform platform => RuntimePlatform.WindowsPlayer;

		/// <summary>The folder that holds the Resources folder.</summary>
		public static string dataPath => s_DataPath;

		public static string persistentDataPath => s_PersistentDataPath;

		public static bool isLoadingLevel => Scenes.IsLoading;

		public static string loadedLevelName => Scenes.LoadedName;

		public static ThreadPriority backgroundLoadingPriority
		{
			get { return s_BackgroundLoadingPriority; }
			set { s_BackgroundLoadingPriority = value; }
		}

		/// <summary>The scene is replaced at the end of the current frame.</summary>
		public static void LoadLevel(string name)
		{
			Scenes.Request(name, null);
		}

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			AsyncOperation operation = new AsyncOperation();
			return Scenes.Request(levelName, operation) ? operation : null;
		}

		/// <summary>Asks the player to stop its frame loop (EngineHost.QuitRequested).</summary>
		public static void Quit()
		{
			EngineHost.QuitRequested = true;
		}

		public static void CancelQuit()
		{
			EngineHost.QuitRequested = false;
		}
	}
}
