// Stand-in of the Unity player (the host's part, not rebuilt): it loads the first scene through the
// engine stand-in and runs frames on typed commands, which stand in for the touch screen and display.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program
{
	const string Usage = "usage: Player [--data DIR] [--seed N] [--script FILE] [--net] [--server URL] [--update URL]";

	public static int Main(string[] args)
	{
		string baseDir = AppContext.BaseDirectory;
		string dataDir = Path.Combine(baseDir, "PlayerData");
		string script = null;
		// The game server stand-in's default address on this machine: no run uses the code's fixed address.
		string server = "http://127.0.0.1:9090/";
		string update = null;
		bool net = false;
		int seed = 1;
		for (int i = 0; i < args.Length; i++)
		{
			switch (args[i])
			{
				case "--data": dataDir = Path.GetFullPath(args[++i]); break;
				case "--seed": seed = int.Parse(args[++i], CultureInfo.InvariantCulture); break;
				case "--script": script = args[++i]; break;
				case "--net": net = true; break;
				case "--server": server = args[++i]; break;
				case "--update": update = args[++i]; break;
				// An argument it does not know prints the usage and ends the run with exit code 2,
				// unlike the Unity player, which passes over command-line arguments it does not
				// use.
				default: Console.Error.WriteLine(Usage); return 2;
			}
		}
		Directory.CreateDirectory(dataDir);
		PlayerOptions.Apply(net, server, update);
		EngineHost.Start(Path.Combine(baseDir, "Resources"), Path.Combine(baseDir, "Scenes"), dataDir, seed, "Init");

		TextReader input = script != null ? new StreamReader(script) : Console.In;
		string line;
		while (!EngineHost.QuitRequested && (line = input.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#"))
				continue;
			Console.WriteLine("> " + line);
			bool goOn = true;
			try
			{
				goOn = Run(line);
			}
			catch (Exception e) when (e is FormatException || e is ArgumentNullException || e is OverflowException)
			{
				Console.WriteLine("bad command: " + line + " (" + e.Message + ")");
			}
			if (!goOn)
				break;
		}
		EngineHost.Quit();
		return 0;
	}

	/// <summary>Runs one typed command; false ends the session.</summary>
	static bool Run(string line)
	{
		string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string rest = words.Length > 1 ? words[1].Trim() : null;
		switch (words[0])
		{
			case "frames":
				EngineHost.Frames(rest == null ? 1 : int.Parse(rest, CultureInfo.InvariantCulture));
				break;
			case "wait":
				EngineHost.Wait(float.Parse(rest, CultureInfo.InvariantCulture));
				break;
			case "click":
				Console.WriteLine(EngineHost.Click(rest) ?? "ok");
				break;
			case "type":
				int space = rest == null ? -1 : rest.IndexOf(' ');
				string path = space < 0 ? rest : rest.Substring(0, space);
				Console.WriteLine(EngineHost.Type(path, space < 0 ? "" : rest.Substring(space + 1)) ?? "ok");
				break;
			case "key":
				EngineHost.Key(rest);
				break;
			case "screen":
				string shown = EngineHost.Screen(rest);
				Console.Write(shown.EndsWith("\n") ? shown : shown + "\n");
				break;
			case "quit":
				return false;
			default:
				Console.WriteLine("unknown command: " + words[0] + " (frames N, wait S, click PATH, type PATH TEXT, key NAME, screen [PATH], quit)");
				break;
		}
		return true;
	}
}
