using System;
using System.Collections.Generic;
using System.IO;
using VelbeRio.Table;
using Xunit;

// The game's own lookups over small tables of the test's own, read through the engine's Resources.
[Collection("Engine")]
public class OwnCodeTests : IDisposable
{
	readonly string root = Path.Combine(Path.GetTempPath(), "OwnCodeTests_" + Guid.NewGuid().ToString("N"));

	const string LanguagesHead = "ID\tNAME\tEN\tZH_HANS\tZH_HANT\tJA\tKO\tFR\tDE\tPT\r\nint\tstring\tstring\tstring\tstring\tstring\tstring\tstring\tstring\tstring\r\nid\tname\ten\tzh\tzh\tja\tko\tfr\tde\tpt\r\n";
	const string GameConfigHead = "ID\tNAME\tP1\tP2\tP3\tP4\tP5\tP6\tP7\tP8\tP9\tP10\tP11\tP12\r\nint\tstring\tstring\tstring\tstring\tstring\tstring\tstring\tstring\tstring\tstring\tstring\tstring\tstring\r\nid\tname\t1\t2\t3\t4\t5\t6\t7\t8\t9\t10\t11\t12\r\n";

	public OwnCodeTests()
	{
		Write("Table/public/Languages.txt", LanguagesHead + "101\tconfirm\tOK\t确定\t確定\t\t\t\t\t\r\n");
		Write("Table/public/config/GameConfig.txt", GameConfigHead
			+ "15\tPlayerMaxLevel\t30\t\t\t\t\t\t\t\t\t\t\t\r\n"
			+ "16\tRadarParam\t2\t1.5\t\t\t\t\t\t\t\t\t\t\r\n");
		Write("Table/client/skill/SkillShape.txt",
			"ID\tNAME\tPAR_1\tPAR_2\tPAR_3\tPARA_1\tPARA_2\tPARA_3\tSHAPETYPE\r\n"
			+ "int\tstring\tfloat\tfloat\tfloat\tfloat\tfloat\tfloat\tint\r\n"
			+ "id\tname\tx\ty\tz\tr\th\ta\ttype\r\n"
			+ "7\tsector\t0\t0.5\t2\t3\t1\t90\t2\r\n");
		Directory.CreateDirectory(Path.Combine(root, "Scenes"));
		File.WriteAllText(Path.Combine(root, "Scenes", "Empty.json"), "[]");
		UnityEngine.EngineHost.Start(Path.Combine(root, "Resources"), Path.Combine(root, "Scenes"), Path.Combine(root, "Data"), 1, "Empty");
	}

	void Write(string path, string text)
	{
		string file = Path.Combine(root, "Resources", path);
		Directory.CreateDirectory(Path.GetDirectoryName(file));
		File.WriteAllText(file, text);
	}

	public void Dispose()
	{
		// Leave the shared table caches empty, so later tests load their own tables.
		Write("Table/public/Languages.txt", LanguagesHead);
		Write("Table/public/config/GameConfig.txt", GameConfigHead);
		TableManager.InitTable_Languages();
		TableManager.InitTable_GameConfig();
		Directory.Delete(root, true);
	}

	[Fact]
	public void GetStringAndGameConfigReadTheirRows()
	{
		TableManager.InitTable_Languages();
		TableManager.InitTable_GameConfig();
		Global.CurrLanguage = Global.Language.ZhHans;

		Assert.Equal("确定", Global.GetString(101));
		Assert.Equal(string.Empty, Global.GetString(102));
		Assert.Equal(30, Global.GetGameConfigInt(Global.GameConfigType.PlayerMaxLevel));
		Assert.Equal(1.5f, Global.GetGameConfigFloat(Global.GameConfigType.RadarParam, 1));
		Assert.Equal(2f, Global.GetGameConfig(Global.GameConfigType.RadarParam));
		Assert.Equal(0, Global.GetGameConfigInt(Global.GameConfigType.RadarParam, 5));
	}

	[Fact]
	public void SkillShapeTableLoadsThroughReaderPList()
	{
		var rows = new Dictionary<int, object>();
		Assert.True(Tab_SkillShape.LoadTable(rows));

		var shape = Assert.IsType<Tab_SkillShape>(Assert.Single(rows).Value);
		Assert.Equal(7, shape.ID);
		Assert.Equal(2, shape.ShapeType);
		Assert.Equal(0.5f, shape.GetParbyIndex(1));
		Assert.Equal(90f, shape.GetParabyIndex(2));
	}

	[Fact]
	public void EncodeIntValueKeepsItsValue()
	{
		var value = new EncodeIntValue(1234);
		Assert.Equal(1234, value.IntValue);
		foreach (int n in new[] { 0, -7, int.MaxValue, int.MinValue })
		{
			value.IntValue = n;
			Assert.Equal(n, value.IntValue);
		}
	}
}
