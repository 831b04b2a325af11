// Stand-in of Unity's Debug (console lines on standard output) for running the game without the engine.
namespace UnityEngine
{
	public sealed class Debug
	{
		static string Text(object message)
		{
			return message == null ? "Null" : message.ToString();
		}

		public static void Log(object message)
		{
			UnityEngine.Log.Line("[Log] ", Text(message));
		}

		public static void LogWarning(object message)
		{
			UnityEngine.Log.Line("[Warning] ", Text(message));
		}

		public static void LogError(object message)
		{
			UnityEngine.Log.Line("[Error] ", Text(message));
		}

		/// <summary>Draws in the editor's scene view only: nothing to do here.</summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color)
		{
		}
	}
}
