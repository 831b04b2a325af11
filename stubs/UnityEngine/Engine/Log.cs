// Stand-in of Unity's console (one line per message on standard output) for running the game without the engine.
using System;

namespace UnityEngine
{
	internal static class Log
	{
		static readonly object s_Lock = new object();

		internal static void Line(string prefix, string text)
		{
			text = (text ?? "").Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\\n");
			lock (s_Lock)
			{
				Console.Out.WriteLine(prefix + text);
			}
		}

		/// <summary>"[Exception] Type: message" and the stack trace, as Unity's console shows an uncaught exception.</summary>
		internal static void Exception(Exception e)
		{
			lock (s_Lock)
			{
				Console.Out.WriteLine("[Exception] " + e.GetType().Name + ": " + (e.Message ?? "").Replace("\n", "\\n"));
				foreach (string line in (e.StackTrace ?? "").Split('\n'))
				{
					// The engine's own reflection frames say nothing about the game's code.
					if (line.Length > 0 && !line.Contains(" System.Reflection.") && !line.Contains(" InvokeStub_"))
					{
						Console.Out.WriteLine(line.TrimEnd('\r'));
					}
				}
			}
		}
	}
}
