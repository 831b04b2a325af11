using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using ProtoMsg;
using UnityEngine;
using VelbeRio.Table;
using Xunit;

// Network mode against the stand-in game server (stubs/GameServer), started here as a child process
// on a free 127.0.0.1 port and stopped at the end. The player runs as a child process with --net --server URL;
// the cloud save (ClientMgr.UseSFNet, a code switch) and the transport rules run in this process.
[Collection("Engine")]
public class NetworkTests : IDisposable
{
	readonly List<string> m_Dirs = new List<string>();
	static readonly string Res = Path.Combine(AppContext.BaseDirectory, "Resources");
	static readonly string Scenes = Path.Combine(AppContext.BaseDirectory, "Scenes");

	/// <summary>The player's user on the server: tutorial done, gate 1101 won (A), 1102 open, 12 sweep tickets,
	/// both characters bought.</summary>
	const string User = """
		{ "PlayerData": { "Player_TeachType": 6, "Player_Gold": 5000, "Player_HC": 500, "Player_Strength": 60, "Player_SelectTempId": 1, "GateTotalStar": 3 },
		  "Gates": [ { "chapterId": 1, "gateId": 1101, "Difficulty": 0, "GateOrder": 0, "Star": 3, "Appraise": 5, "Status": 0 },
		             { "chapterId": 1, "gateId": 1102, "Difficulty": 0, "GateOrder": 1, "Status": 1 } ],
		  "MaterialItems": [ { "saveId": 8000, "ItemId": 8000, "Num": 12, "isUnlock": 1 } ],
		  "Characters": [ { "id": 1, "Level": 1, "isbuy": 1 }, { "id": 2, "Level": 1, "isbuy": 1 } ] }
		""";

	[Fact]
	public void NewUserWinsTheTutorialBattleOnlineAndThenOpensTheHub()
	{
		using Server server = new Server(null);
		string dir = Dir();
		// The taps of BattleTests.WinTutorial up to the settlement: the talk, then each wave as its hint comes.
		string run = PlayerRun.RunWith(server.Options, dir, BattleTests.WinTutorial.TakeWhile(c => c != "screen UI_Settlement(Clone)").Concat(new[]
			{ "screen UI_Settlement(Clone)/Victory/Exp/AddExp", "click BackToChooseLevel", "wait 3", "screen UI_ChooseLevel(Clone)/Chapter/Name", "quit" }).ToArray());
		Assert.Contains("Text \"点击技能按钮释放技能\"", run);
		Assert.Contains("AddExp \"+31\"", run);
		Assert.Contains("Name \"第一章 初入江湖\"", run);
		// Gate_Goto's reply reaches UIReady (SelectChapterTest makes the UI roots first) and Gate.cs finds the level select.
		Assert.DoesNotContain("[Exception]", run);

		// A restart opens the main menu, with the gold the battle won, and no tutorial gate again; the server's gate data
		// has 1101 cleared, so the level select preselects 1102.
		run = PlayerRun.RunWith(server.Options, dir, "wait 5", "screen UI_Main(Clone)/Gold", "click UI_Main(Clone)/Btn_GotoGate", "wait 1",
			"screen GateInfo/Name", "quit");
		Assert.Contains("Gold \"172\"", run);
		Assert.DoesNotContain("Gate_Goto", run);
		Assert.Contains("Name \"竹林伏击\"", run);
	}

	[Fact]
	public void OnlineBootLoadsTheTablesAndThePlayerAndOpensTheHub()
	{
		using Server server = new Server(User);
		string run = PlayerRun.RunWith(server.Options, Dir(), "wait 5", "screen UI_Main(Clone)", "wait 31", "quit");
		Assert.Equal(62, Regex.Matches(run, "发送Opcode：-----Data_").Count);
		Assert.Contains("动态数据加载成功", run);
		Assert.Contains("Gold \"5000\"", run);
		Assert.Contains("HC \"500\"", run);
		Assert.Contains("---收到心跳---", run);
		Assert.DoesNotContain("[Exception]", run);
	}

	[Fact]
	public void OnlineActionsChangeTheServersData()
	{
		using Server server = new Server(User);
		string run = PlayerRun.RunWith(server.Options, Dir(), "wait 5",
			"type GmCommand/Input addgold 1000", "wait 1",
			"click UI_Main(Clone)/Btn_GotoGate", "wait 1", "screen GateInfo/Name", "click Grid/Gate_0_1101", "click GateInfo/Btn_Sweep", "wait 1",
			"click SweepPanel/Btn_SweepOnce", "wait 3", "screen SweepPanel/Results", "click SweepPanel/Btn_Close",
			"click Grid/Gate_1_1102", "click GateInfo/Btn_EnterGate", "wait 1", "screen UI_Ready(Clone)/Top/Gold",
			"click UI_Ready(Clone)/RandomItem/Btn_Buy", "wait 2", "click UI_Ready(Clone)/FixedItem_0/Btn_Buy", "wait 1",
			"screen UI_Ready(Clone)/Top/Gold", "click UI_Ready(Clone)/FixedItem_0/Btn_Sell", "wait 1", "screen UI_Ready(Clone)/Top/Gold",
			"click UI_Ready(Clone)/FixedItem_0/Btn_Buy", "wait 1", "click UI_Ready(Clone)/Btn_Fight", "wait 200", "screen UIManager(Clone)", "quit");
		Assert.Contains("Name \"竹林伏击\"", run);             // the level select preselects 1102, the gate after the last one cleared
		Assert.Contains("Time \"第1次\"", run);                 // one sweep
		Assert.Contains("Gold \"6078\"", run);                 // GM addgold 1000, the sweep's 78 gold
		Assert.Contains("Gold \"5898\"", run);                 // random item 80, fixed item 100
		Assert.Contains("Gold \"5998\"", run);                 // the fixed item sold back
		Assert.Contains("UI_Settlement(Clone)\n    Defeat", run);   // Gate_Goto, the gate, time out: Gate_Settlement
		Assert.DoesNotContain("[Exception]", run);

		// A new session reads the kept data back: the ready items went into that fight. An HC draw and the choice of character 2.
		run = PlayerRun.RunWith(server.Options, Dir(), "wait 5", "screen UI_Main(Clone)/Gold", "click UI_Main(Clone)/Btn_GotoGate", "wait 1",
			"click GateInfo/Btn_EnterGate", "wait 1", "screen UI_Ready(Clone)/RandomItem", "screen UI_Ready(Clone)/FixedItem_0", "click UI_Ready(Clone)/Btn_Back", "wait 1",
			"click UI_ChooseLevel(Clone)/Btn_Back", "wait 1", "click UI_Main(Clone)/Btn_GotoDraw", "wait 1", "click UI_Draw(Clone)/OneDiamond", "wait 2", "screen UI_Draw(Clone)/Top",
			"click UI_Draw(Clone)/Tip/OK", "click UI_Draw(Clone)/Close", "wait 1", "click UI_Main(Clone)/Btn_GotoCharacter", "wait 1",
			"click UI_ChooseCharacter(Clone)/Grid/01", "wait 1", "click UI_ChooseCharacter(Clone)/SetCharacter", "wait 2", "quit");
		Assert.Contains("Gold \"5898\"", run);               // the fixed item bought again before the fight
		Assert.Contains("RandomItem\n  Price \"80\"\n  Btn_Buy [Button]\n>", run);    // no random item held
		Assert.Contains("Price \"100\"\n  Btn_Buy [Button]\n>", run);                 // FixedItem_0 to buy, not to sell
		Assert.Contains("HC \"490\"", run);                    // HC draw price 10 (GameConfig 30)
		Assert.Contains("设置2号角色上阵！", run);               // SetDebutCharacters answered through its handler
		Assert.DoesNotContain("[Exception]", run);
	}

	[Fact]
	public void RefusalShowsItsMessageAndAStoppedServerOpensTheReconnectBox()
	{
		using (Server server = new Server(User.Replace("\"Player_Strength\": 60", "\"Player_Strength\": 3")))
		{
			string run = PlayerRun.RunWith(server.Options, Dir(), "wait 5", "click UI_Main(Clone)/Btn_GotoGate", "wait 1",
				"click Grid/Gate_1_1102", "click GateInfo/Btn_EnterGate", "wait 1", "click UI_Ready(Clone)/Btn_Fight", "wait 3",
				"screen UI_Tips(Clone)", "screen UI_Ready(Clone)/Top/Gold", "quit");
			Assert.Contains("Text \"体力不足\"", run);
			Assert.Contains("Gold \"5000\"", run);               // still on the ready screen, nothing charged
		}

		// Nothing answers on that port: ConnectWait runs out after NetMgr.offlineWait (30 s) and opens the box.
		string stopped = PlayerRun.RunWith(new[] { "--net", "--server", "http://127.0.0.1:" + FreePort() + "/" }, Dir(),
			"wait 25", "screen NetManager", "wait 10", "screen NetManager", "quit");
		int box = stopped.IndexOf("---连接已断开---");
		Assert.True(box > 0);
		Assert.DoesNotContain("Btn_ReConnect", stopped.Substring(0, box));
		Assert.Contains("Btn_ReConnect", stopped.Substring(box));
	}

	[Fact]
	public void CloudSaveUploadsAndAnotherInstallTakesTheServersRecord()
	{
		using Server server = new Server(null);
		try
		{
			ClientMgr.UseSFNet = true;
			HttpMgr.serverURL = server.Url;
			// An offline profile with 777 gold uploads its record, as the game does after a fight.
			StartOffline(Dir());
			PlayerData.Inst.SetGold(777);
			PlayerData.Inst.SavePlayerData();
			PlayerData.Inst.SaveWithEncrypt(DataKey.TeachType, (int)PlayerTeach.Type.PasstiveSkill);
			GameDataManager.GetInstance().SetGameData(false);
			EngineHost.Frames(5);

			// A new install (empty PlayerPrefs, no version of its own) checks the version and takes the record.
			StartOffline(Dir());
			GameDataManager.GetInstance().VersionsClient = 0;
			GlobalFunction.GetVersionUpdateTips();
			EngineHost.Frames(1);
			Assert.Null(EngineHost.Click("UI_VersionUpdateTips(Clone)/IsCheakVersionUpdate/Btn_Cheak"));
			EngineHost.Frames(5);
			Assert.Null(EngineHost.Click("UI_VersionUpdateTips(Clone)/VersionUpdate/Btn_UseServersData"));
			EngineHost.Frames(5);
			Assert.Equal("SelectChapterTest", EngineHost.LoadedSceneName);
			Assert.Equal("777", PlayerData.Inst.GetWithDecrypt(DataKey.PlayerGold));
			Assert.Equal("1", PlayerData.Inst.GetWithDecrypt(DataKey.Versions));
		}
		finally
		{
			ClientMgr.UseSFNet = false;
			HttpMgr.serverURL = null;
			PlayerData.m_Inst = null;
		}
	}

	[Fact]
	public void TransportCompressesAndSignsRequestsAndChecksReplies()
	{
		using Fake fake = new Fake();
		StringWriter log = new StringWriter();
		TextWriter console = Console.Out;
		try
		{
			HttpMgr.serverURL = fake.Url;
			StartOffline(Dir());
			GlobalFunction.GetVersionUpdateTips();
			EngineHost.Frames(1);
			GameDataManager manager = GameDataManager.GetInstance();
			manager.VersionsClient = 0;
			manager.VersionServers = 0;

			// Above 100 bytes the body goes gzip-compressed with compress 1, signed before compression; a short one as it is.
			SaveData_ save = new SaveData_ { Player_GateStar = new string('1', 200) };
			fake.Answers["upload"] = (new NullData_(), null, "0");
			NetMgr.inst.SendHttp("upload", "master.do", save);
			EngineHost.Frames(5);
			SaveData_ small = new SaveData_ { Data_Versions = "1" };
			NetMgr.inst.SendHttp("upload", "master.do", small);
			EngineHost.Frames(5);
			Assert.Equal(2, fake.Requests.Count);
			byte[] raw = Bytes(save);
			Assert.Equal(("/wns/master.do", "upload", "1"), (fake.Requests[0].Path, fake.Requests[0].Headers["cmd"], fake.Requests[0].Headers["compress"]));
			Assert.Equal(raw, ByteCompress2.Decompress(fake.Requests[0].Body).ToArray());
			Assert.Equal(Sign(raw, "upload"), fake.Requests[0].Headers["sign"]);
			Assert.Equal("0", fake.Requests[1].Headers["compress"]);
			Assert.Equal(Bytes(small), fake.Requests[1].Body);

			// A reply with a wrong SIGN is dropped; a non-zero ERRORCODE is logged and nothing else; then one is read.
			Console.SetOut(log);
			foreach ((string sign, string code, int servers) in new[] { ("0123456789ABCDEF0123456789ABCDEF", "0", 0), (null, "3", 0), (null, "0", 7) })
			{
				fake.Answers["getversion"] = (new VersionData_ { Data_Versions = "7" }, sign, code);
				MsgSaveDataHundler.CG_MsgGetVersions(manager.GetNullData());
				EngineHost.Frames(5);
				Assert.Equal(servers, manager.VersionServers);
			}
			Assert.Contains("错误信息：3", log.ToString());
		}
		finally
		{
			Console.SetOut(console);
			HttpMgr.serverURL = null;
			PlayerData.m_Inst = null;
		}
	}

	/// <summary>A new data folder, deleted after the test.</summary>
	string Dir()
	{
		m_Dirs.Add(PlayerRun.NewDataDir());
		return m_Dirs[m_Dirs.Count - 1];
	}

	public void Dispose()
	{
		foreach (string dir in m_Dirs)
		{
			Directory.Delete(dir, true);
		}
	}

	/// <summary>The engine on that data folder with the real tables and no scene, and the object holding NetMgr
	/// that the first scene keeps (offline: the cloud-save address, /wns/).</summary>
	static void StartOffline(string dataDir)
	{
		EngineHost.Start(Res, Scenes, dataDir, 1, null);
		new GameObject("NetManager").AddComponent<NetMgr>();
		// Each table load registers the characters again (PlayerCharactersInfo.CharacterNumber): start it afresh.
		PlayerCharactersInfo.m_Inst = null;
		TableManager.InitTable();
		PlayerData.m_Inst = null;
	}

	static byte[] Bytes(object message)
	{
		MemoryStream m = new MemoryStream();
		new ProtoMsgSerializer().Serialize(m, message);
		return m.ToArray();
	}

	static string Sign(byte[] body, string cmd)
	{
		return Security.Page_Load(body, Security.StrToByte(cmd), Security.StrToByte(SystemInfo.deviceUniqueIdentifier), Security.StrToByte("YOUR_NET_KEY"));
	}

	static int FreePort()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	/// <summary>The stand-in game server (GameServer.dll beside the tests) on a free port, its data folder holding
	/// the player's user when one is given.</summary>
	sealed class Server : IDisposable
	{
		public readonly string Url;
		public readonly string[] Options;
		readonly string m_Data = PlayerRun.NewDataDir();
		readonly Process m_Process;

		public Server(string user)
		{
			if (user != null)
			{
				File.WriteAllText(Path.Combine(m_Data, SystemInfo.deviceUniqueIdentifier + ".json"), user);
			}
			int port = FreePort();
			Url = "http://127.0.0.1:" + port + "/";
			Options = new[] { "--net", "--server", Url };
			ProcessStartInfo start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
			{
				RedirectStandardOutput = true,
				UseShellExecute = false,
			};
			foreach (string arg in new[] { Path.Combine(AppContext.BaseDirectory, "GameServer.dll"), "--port", port.ToString(), "--data", m_Data })
			{
				start.ArgumentList.Add(arg);
			}
			ManualResetEventSlim listening = new ManualResetEventSlim();
			m_Process = Process.Start(start);
			m_Process.OutputDataReceived += (sender, e) =>
			{
				if (e.Data != null && e.Data.StartsWith("GameServer listening"))
				{
					listening.Set();
				}
			};
			m_Process.BeginOutputReadLine();
			if (!listening.Wait(60000))
			{
				Dispose();
				throw new TimeoutException("the game server did not start");
			}
		}

		public void Dispose()
		{
			if (!m_Process.HasExited)
			{
				m_Process.Kill(true);
			}
			m_Process.WaitForExit();
			Directory.Delete(m_Data, true);
		}
	}

	/// <summary>A listener that records each request and answers its cmd with the body, SIGN (null: the right one)
	/// and ERRORCODE set for that cmd.</summary>
	sealed class Fake : IDisposable
	{
		public readonly string Url = "http://127.0.0.1:" + FreePort() + "/";
		public readonly List<(string Path, Dictionary<string, string> Headers, byte[] Body)> Requests = new List<(string, Dictionary<string, string>, byte[])>();
		public readonly ConcurrentDictionary<string, (object Body, string Sign, string Code)> Answers = new ConcurrentDictionary<string, (object, string, string)>();
		readonly HttpListener m_Listener = new HttpListener();

		public Fake()
		{
			m_Listener.Prefixes.Add(Url);
			m_Listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		void Serve()
		{
			try
			{
				while (true)
				{
					HttpListenerContext context = m_Listener.GetContext();
					MemoryStream body = new MemoryStream();
					context.Request.InputStream.CopyTo(body);
					Dictionary<string, string> headers = new Dictionary<string, string>();
					foreach (string key in context.Request.Headers.AllKeys)
					{
						headers[key.ToLowerInvariant()] = context.Request.Headers[key];
					}
					lock (Requests)
					{
						Requests.Add((context.Request.Url.AbsolutePath, headers, body.ToArray()));
					}
					string cmd = headers["cmd"];
					(object Body, string Sign, string Code) answer = Answers[cmd];
					byte[] reply = Bytes(answer.Body);
					context.Response.Headers["CMD"] = cmd;
					context.Response.Headers["ERRORCODE"] = answer.Code;
					context.Response.Headers["COMPRESS"] = "0";
					context.Response.Headers["SIGN"] = answer.Sign ?? Sign(reply, cmd);
					context.Response.OutputStream.Write(reply, 0, reply.Length);
					context.Response.Close();
				}
			}
			catch (HttpListenerException)
			{
			}
			catch (ObjectDisposedException)
			{
			}
		}

		public void Dispose()
		{
			m_Listener.Close();
		}
	}
}
