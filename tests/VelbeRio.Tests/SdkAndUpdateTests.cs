using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using VelbeRio.Table;
using VelbeRio.Updater;
using VersionTool;
using Xunit;

// Payment and hot update. A purchase runs in a child process of the test-only ScenarioHost
// (the player plus the typed command "paid", the test's own call of AndroidJavaStandIn.AnswerNextPurchasePaid);
// the update runs VersionMgr in this process on a scene of its own, without booting the game.
[Collection("Engine")]
public class SdkAndUpdateTests : IDisposable
{
	readonly string root = Path.Combine(Path.GetTempPath(), "SdkAndUpdateTests_" + Guid.NewGuid().ToString("N"));

	const string LanguagesHead = "ID\tNAME\tEN\tZH_HANS\tZH_HANT\tJA\tKO\tFR\tDE\tPT\r\nint\tstring\tstring\tstring\tstring\tstring\tstring\tstring\tstring\tstring\r\nid\tname\ten\tzh\tzh\tja\tko\tfr\tde\tpt\r\n";
	const string OldRow = "122\tpay\tPayment failed\t支付失败\t\t\t\t\t\t\r\n";
	const string NewRow = "122\tpay\tPayment failed\t支付未完成\t\t\t\t\t\t\r\n";

	// Shop, HC tab, item 00: "￥6" → confirm → OK (DoPay of the HC pack, product mbs01).
	static readonly string[] BuyHcPack = { "click UI_Shop(Clone)/Shop/List/00/MoneyPrice/Buy", "click UI_Shop(Clone)/RmbBuy/Panel/OK", "frames 2", "screen UI_Tips(Clone)", "screen UI_Shop(Clone)/Top/HC" };

	public void Dispose()
	{
		VersionMgr.UpdateUrl = null;
		VersionMgr.doOne = null;
		if (Directory.Exists(root))
		{
			// Leave the shared Languages cache empty, so later tests load their own tables.
			if (Directory.Exists(Path.Combine(root, "Data/Table")))
			{
				Directory.Delete(Path.Combine(root, "Data/Table"), true);
				Write("Resources/Table/public/Languages.txt", LanguagesHead);
				TableManager.InitTable_Languages();
			}
			Directory.Delete(root, true);
		}
	}

	[Fact]
	public void PurchaseMadePaidByTheTestGrantsOnce()
	{
		string data = Profile();
		string output = PlayerRun.RunScenario(data, new[] { "frames 200", "click Btn_ShopHC", "frames 5" }.Concat(BuyHcPack)
			.Concat(new[] { "click UI_Shop(Clone)/Shop/List/00/MoneyPrice/Buy", "paid" }).Concat(BuyHcPack.Skip(1)).Concat(new[] { "frames 100" })
			.Concat(BuyHcPack).ToArray());

		Assert.DoesNotContain("[Exception]", output);
		// Unpaid, as every purchase from the player answers: the retry prompt, then the failure, and no HC either time.
		Assert.Contains("Text \"请重新点击购买\"", output);
		Assert.Contains("Text \"购买成功\"", output);
		Assert.Single(output.Split('\n'), l => l.Contains("DCVirtualCurrency.paymentSuccess"));
		Assert.Contains("Text \"支付失败\"", output.Substring(output.IndexOf("购买成功")));
		Assert.Equal("60", PlayerRun.ReadPref(data, DataKey.PlayerHC.ToString()));
		Directory.Delete(data, true);
	}

	[Fact]
	public void UpdateFromANewerFolderDownloadsTheChangedFileAndGoesOn()
	{
		string source = Source(NewRow, true);
		Start();

		Assert.True(RunVersionMgr(source));
		Assert.Equal("1.1.0", VersionMgr.GetVersion());
		Assert.Equal(LanguagesHead + NewRow, File.ReadAllText(Path.Combine(root, "Data/Table/public/Languages.txt")));
		TableManager.InitTable_Languages();
		Assert.Equal("支付未完成", Global.GetString(122));

		// Nothing newer the next time: straight on to doOne, nothing downloaded.
		string log = Captured(() => Assert.True(RunVersionMgr(source)));
		Assert.Contains("check version: VersionOK", VersionMgr.GetVersionLog());
		Assert.DoesNotContain("InvalidFileDownloadHandler", log);
	}

	[Fact]
	public void VersionRulesAndRetries()
	{
		VersionNumber v = VersionNumber.StringToVersionNumber("1.2.3");
		Assert.Equal(new[] { 1, 2, 3 }, new[] { v.version, v.content_revision, v.build });
		Assert.True(VersionNumber.NeedUpdateApp(v, VersionNumber.StringToVersionNumber("2.2.3")));
		Assert.False(VersionNumber.NeedUpdateApp(v, VersionNumber.StringToVersionNumber("1.9.9")));
		Assert.True(VersionNumber.NeedUpdateTable(v, VersionNumber.StringToVersionNumber("1.1.3")));
		Assert.False(VersionNumber.NeedUpdateTable(v, VersionNumber.StringToVersionNumber("1.2.0")));

		// The changed file is missing from the source: TryTimes downloads, then local data and doOne.
		string source = Source(NewRow, false);
		Start();
		string log = Captured(() => Assert.True(RunVersionMgr(source)));
		Assert.Equal(UpdaterDefine.TryTimes, log.Split('\n').Count(l => l.StartsWith("[Log] InvalidFileDownloadHandler Table/public/Languages WWW download:")));
		Assert.Contains("update failed", VersionMgr.GetVersionBug());
		Assert.False(File.Exists(Path.Combine(root, "Data/Table/public/Languages.txt")));
	}

	/// <summary>A finished-tutorial profile (the hub opens at once) in a fresh data folder.</summary>
	static string Profile()
	{
		string data = PlayerRun.NewDataDir();
		PlayerRun.MakeProfile(data, () => PlayerSetting.SavePlayerData(DataKey.TeachType.ToString(), WalnutTools.EnCodeString(((int)PlayerTeach.Type.PasstiveSkill).ToString())));
		return data;
	}

	/// <summary>Resources with version 1.0.0 and the old table; an update folder with 1.1.0, whose fingerprint
	/// lists the table with the new row (and, if withFile, the table itself).</summary>
	string Source(string row, bool withFile)
	{
		Write("Resources/fingerprint.txt", "{\"version\":1,\"content_revision\":0,\"build\":0,\"url\":\"\",\"files\":[]}");
		Write("Resources/Table/public/Languages.txt", LanguagesHead + OldRow);
		Write("Scenes/Empty.json", "[]");
		string sha = Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(LanguagesHead + row)));
		Write("Source/version.unity3d", "{\"version\":1,\"content_revision\":1,\"build\":0,\"url\":\"\"}");
		Write("Source/fingerprint.unity3d", "{\"version\":1,\"content_revision\":1,\"build\":0,\"url\":\"\",\"files\":[{\"file\":\"Table/public/Languages.txt\",\"sha\":\"" + sha + "\"}]}");
		if (withFile)
		{
			Write("Source/Table/public/Languages.unity3d", LanguagesHead + row);
		}
		return "file://" + Path.Combine(root, "Source") + "/";
	}

	void Start()
	{
		EngineHost.Start(Path.Combine(root, "Resources"), Path.Combine(root, "Scenes"), Path.Combine(root, "Data"), 1, "Empty");
	}

	/// <summary>The update as InitMgr starts it; true when doOne fired.</summary>
	static bool RunVersionMgr(string source)
	{
		bool over = false;
		VersionMgr.doOne = () => over = true;
		VersionMgr.UpdateUrl = source;
		VersionMgr.inst = new GameObject("InitMgr").AddComponent<VersionMgr>();
		VersionMgr.inst.InitVersion();
		EngineHost.Frames(100);
		return over;
	}

	static string Captured(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return log.ToString();
	}

	void Write(string path, string text)
	{
		string file = Path.Combine(root, path);
		Directory.CreateDirectory(Path.GetDirectoryName(file));
		File.WriteAllText(file, text);
	}
}
