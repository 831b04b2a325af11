using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;

// Runs the player stand-in (Player.dll beside the tests, with Resources/ and Scenes/) as a child process:
// the engine and the game keep process-wide statics, so each run gets a process of its own.
static class PlayerRun
{
	static readonly string BaseDir = AppContext.BaseDirectory;

	/// <summary>A fresh, empty data folder (persistentDataPath) under the temp folder.</summary>
	public static string NewDataDir()
	{
		string dir = Path.Combine(Path.GetTempPath(), "VelbeRioPlayer_" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}

	/// <summary>Types the commands into the player (seed 1) on that data folder; its standard output.</summary>
	public static string Run(string dataDir, params string[] commands)
	{
		return RunWith(new string[0], dataDir, commands);
	}

	/// <summary>Run with player options before the others (--net, --server URL).</summary>
	public static string RunWith(string[] options, string dataDir, params string[] commands)
	{
		return RunProgram("Player.dll", options, dataDir, commands);
	}

	/// <summary>The same run in the test-only ScenarioHost, which also takes the typed command "paid".</summary>
	public static string RunScenario(string dataDir, params string[] commands)
	{
		return RunProgram("ScenarioHost.dll", new string[0], dataDir, commands);
	}

	/// <summary>Types the commands on standard input of that program beside the tests; its standard output.</summary>
	static string RunProgram(string program, string[] options, string dataDir, string[] commands)
	{
		ProcessStartInfo start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			RedirectStandardError = true,
			UseShellExecute = false,
		};
		foreach (string arg in new[] { Path.Combine(BaseDir, program), "--data", dataDir, "--seed", "1" }.Concat(options))
		{
			start.ArgumentList.Add(arg);
		}
		using Process player = Process.Start(start);
		Task<string> error = player.StandardError.ReadToEndAsync();
		Task<string> output = player.StandardOutput.ReadToEndAsync();
		player.StandardInput.Write(string.Join("\n", commands) + "\n");
		player.StandardInput.Close();
		if (!player.WaitForExit(120000))
		{
			player.Kill(true);
			throw new TimeoutException("the player did not end:\n" + output.Result);
		}
		if (player.ExitCode != 0)
		{
			throw new InvalidOperationException("the player ended with " + player.ExitCode + ":\n" + output.Result + error.Result);
		}
		return output.Result;
	}

	/// <summary>Saves a profile through the game's own calls: the engine started on the data folder with no
	/// scene, save runs, PlayerPrefs written on quit.</summary>
	public static void MakeProfile(string dataDir, Action save)
	{
		EngineHost.Start(Path.Combine(BaseDir, "Resources"), Path.Combine(BaseDir, "Scenes"), dataDir, 1, null);
		save();
		EngineHost.Quit();
	}

	/// <summary>One PlayerPrefs value of that data folder, decrypted by the game's own WalnutTools.</summary>
	public static string ReadPref(string dataDir, string key)
	{
		EngineHost.Start(Path.Combine(BaseDir, "Resources"), Path.Combine(BaseDir, "Scenes"), dataDir, 1, null);
		string value = PlayerPrefs.GetString(key, string.Empty);
		return value.Length == 0 ? value : WalnutTools.DeCodeString(value);
	}
}
