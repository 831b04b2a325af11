// Stand-in of the game's HTTP server (not rebuilt), for network mode only: a plain listener on 127.0.0.1
// that answers the client's requests (HttpMgr/MsgMgr) from the same Resources tables the offline game reads.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program
{
	const string Usage = "usage: GameServer [--port N] [--data DIR]";

	public static int Main(string[] args)
	{
		int port = 9090;
		string data = null;
		for (int i = 0; i < args.Length; i++)
		{
			switch (args[i])
			{
				case "--port": port = int.Parse(args[++i], CultureInfo.InvariantCulture); break;
				case "--data": data = Path.GetFullPath(args[++i]); break;
				default: Console.Error.WriteLine(Usage); return 2;
			}
		}
		// The engine stand-in only serves Resources here: the game's own table readers load the tables
		// offline (ClientMgr.useNet stays false in this process), as the offline game does.
		string work = data ?? Path.Combine(Path.GetTempPath(), "GameServer-" + port);
		EngineHost.Start(Path.Combine(AppContext.BaseDirectory, "Resources"), work, work, 1, null);
		GameTables.Load();
		new HttpServer(port, new GameActions(new Users(data))).Run();
		return 0;
	}
}
