using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The hub screens (main menu, level select, ready, sweep, item info, tips, settings): the player runs a typed script on a profile saved by
// the game's own calls; the rules and the sound settings run in this process on the real data.
[Collection("Engine")]
public class HubScreenTests
{
	static readonly string Res = Path.Combine(AppContext.BaseDirectory, "Resources");

	/// <summary>A finished-tutorial profile, then the test's own saves through PlayerData.</summary>
	internal static string Profile(Action<PlayerData> save)
	{
		string dir = PlayerRun.NewDataDir();
		PlayerRun.MakeProfile(dir, () =>
		{
			PlayerData d = FreshPlayer();
			d.SaveWithEncrypt(DataKey.TeachType, (int)PlayerTeach.Type.PasstiveSkill);
			save(d);
		});
		PlayerData.m_Inst = null;
		return dir;
	}

	/// <summary>The engine on a new data folder, with no scene.</summary>
	static string StartEngine()
	{
		string dir = PlayerRun.NewDataDir();
		EngineHost.Start(Res, Path.Combine(AppContext.BaseDirectory, "Scenes"), dir, 1, null);
		return dir;
	}

	/// <summary>The player data loaded from the data folder the engine was started on (tables load on first use).</summary>
	static PlayerData FreshPlayer()
	{
		PlayerData.m_Inst = null;
		return PlayerData.Inst;
	}

	/// <summary>A won gate as the settlement saves it.</summary>
	internal static void Pass(PlayerData d, int order, int gateId, int appraise, int stars, string starInfo)
	{
		d.playerGate.SetSelectGateData(1, order, gateId, (int)Global.GameDifficulty.Normal);
		d.playerGate.CurrentGateAppraise = appraise;
		d.playerGate.CurrentGateStar = stars;
		d.playerGate.CurrentGateStarInfo = starInfo;
		d.playerGate.Save();
	}

	/// <summary>The sound statics as a new process has them: the music table loads once a process (a second load
	/// throws on its actor keys) and the audio sources are kept in static lists.</summary>
	static void FreshSound()
	{
		foreach (Type type in new[] { typeof(Table_music), typeof(AudioMagnager) })
		{
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				object value = field.GetValue(null);
				if (value is IDictionary dictionary)
				{
					dictionary.Clear();
				}
				else if (value is IList list && !(value is Array))
				{
					list.Clear();
				}
			}
		}
	}

	static string Pref(string dir, DataKey key)
	{
		return PlayerRun.ReadPref(dir, key.ToString());
	}

	[Fact]
	public void MainMenuShowsTheProfileAndOpensTheScreens()
	{
		string dir = Profile(d =>
		{
			d.AddGold(1234);
			d.AddHC(56);
			d.AddExp(30);
			d.SavePlayerData();
			PlayerStrength.Inst().ReduceStrength(20);
		});
		string output = PlayerRun.Run(dir, "frames 200", "screen UI_Main(Clone)", "click Btn_ShopHC", "frames 1",
			"screen UI_Shop(Clone)", "click Btn_GotoGate", "frames 2", "screen", "quit");
		Assert.DoesNotContain("[Exception]", output);
		Assert.Contains("Gold \"1234\"", output);
		Assert.Contains("HC \"56\"", output);
		Assert.Contains("Exp \"30%\"", output);
		Assert.Contains("Strength \"40/60\"", output);
		Assert.Matches(new Regex("StrengthTip \"\\d\\d:\\d\\d后恢复1点体力\""), output);
		Assert.Contains("Attack \"攻击 100\"", output);
		Assert.Contains("\nUI_Shop(Clone)", output);
		string after = output.Substring(output.LastIndexOf("> screen\n", StringComparison.Ordinal));
		Assert.Contains("UI_ChooseLevel(Clone)", after);
		Assert.DoesNotContain("UI_Main(Clone)", after);
		Directory.Delete(dir, true);
	}

	[Fact]
	public void LevelSelectListsTheGatesAndEntersOnlyAnOpenOne()
	{
		string dir = Profile(d => Pass(d, 0, 1101, (int)Global.GateAppraise.C, 1, "1"));
		string output = PlayerRun.Run(dir, "frames 200", "click Btn_GotoGate", "frames 2", "screen UI_ChooseLevel(Clone)/Gates", "screen GateInfo/Power",
			"click Gate_2_1103", "click Btn_EnterGate", "frames 1", "screen UI_Tips(Clone)",
			"click Tab_Hard", "click Btn_NextChapter", "frames 1", "screen UI_ChooseLevel(Clone)/Gates/Grid/Gate_0_2201",
			"click Tab_Normal", "frames 1", "click Gate_1_1102", "click Btn_EnterGate", "frames 2", "screen UI_Ready(Clone)/Top", "quit");
		Assert.DoesNotContain("[Exception]", output);
		Assert.Contains("      Rank\n        C\n      Star1\n        Image_2\n      Star2\n      Star3\n      Unlock\n    Gate_1_1102", output);
		Assert.Contains("LockText \"需通关普通第1章「竹林伏击」\"", output);
		Assert.Contains("Power \"推荐战力 2500（当前 2330）\"", output);
		Assert.Contains("Fail\n    Text \"关卡未解锁\"", output);
		Assert.Contains("LockText \"需通关困难第1章「恶霸寨」\"", output);
		Assert.Contains("> screen UI_Ready(Clone)/Top\nTop\n  Gold \"0\"", output);
		Directory.Delete(dir, true);
	}

	[Fact]
	public void ReadyItemsAreBoughtAndSoldAndTheGateCostsStamina()
	{
		string dir = Profile(d =>
		{
			d.AddGold(300);
			d.SavePlayerData();
			PlayerStrength.Inst().ReduceStrength(57);
		});
		string output = PlayerRun.Run(dir, "frames 200", "click Btn_GotoGate", "frames 2", "click Btn_EnterGate", "frames 2",
			"click FixedItem_3/Btn_Buy", "click FixedItem_2/Btn_Buy", "frames 1", "screen UI_Tips(Clone)", "screen",
			"click FixedItem_3/Btn_Sell", "click FixedItem_0/Btn_Buy", "click RandomItem/Btn_Buy", "wait 1", "screen UI_Ready(Clone)",
			"click Btn_Fight", "frames 1", "screen UI_Tips(Clone)", "type Input addstr 3", "click Btn_Fight", "wait 1.5", "quit");
		Assert.DoesNotContain("[Exception]", output);
		Assert.Contains("Fail\n    Text \"金币不足\"", output);
		Assert.Contains("\n  UI_Shop(Clone)", output);
		Assert.Contains("Gold \"120\"", output);
		Assert.Contains("FixedItem_0\n    Icon\n    Name \"战意符\"\n    Desc \"本场战斗攻击提升10%。\"\n    Price \"100\"\n    Btn_Sell [Button]\n    Enabled", output);
		Assert.Contains("Fail\n    Text \"体力不足\"", output);
		Assert.Equal("0", Pref(dir, DataKey.PlayerStrength));
		Assert.Equal("120", Pref(dir, DataKey.PlayerGold));
		// Entering the gate moved the bought items into the battle's lists and cleared the saved ones.
		Assert.Equal(string.Empty, Pref(dir, DataKey.FixedReadyItem));
		Assert.Equal("0", Pref(dir, DataKey.RandomReadyItem));
		Directory.Delete(dir, true);
	}

	[Fact]
	public void SweepSpendsTicketsAndStaminaAndSavesTheRewards()
	{
		string dir = Profile(d =>
		{
			d.AddGold(500);
			d.SavePlayerData();
			Pass(d, 0, 1101, (int)Global.GateAppraise.B, 3, "1,2,3");
		});
		string output = PlayerRun.Run(dir, "frames 200", "click Btn_GotoGate", "frames 2", "click Gate_0_1101", "click Btn_Sweep",
			"frames 1", "screen SweepPanel", "click Btn_SweepOnce", "frames 1", "screen UI_Tips(Clone)",
			"type Input addst 10", "click Btn_SweepTen", "wait 7", "screen SweepPanel", "screen UI_Tips(Clone)", "screen LevelUp",
			"type Input addst 1", "click Btn_SweepOnce", "frames 1", "screen UI_Tips(Clone)",
			"type Input addstr 6", "click Btn_SweepOnce", "wait 1", "quit");
		Assert.DoesNotContain("[Exception]", output);
		Assert.Contains("GateNum \"评价 B\"", output);
		Assert.Contains("RewardBuff \"评价奖励加成 20%\"", output);
		Assert.Contains("Fail\n    Text \"扫荡券不足\"", output);
		Assert.Contains("Time \"第10次\"", output);
		Assert.Contains("Success\n    Text \"扫荡完成\"", output);
		// The ten rounds raised the level: the panel shows the power before and after them.
		Match levelUp = Regex.Match(output, "BeforePower \"(\\d+)\"\n  Power \"(\\d+)\"");
		Assert.True(int.Parse(levelUp.Groups[1].Value) < int.Parse(levelUp.Groups[2].Value));
		Assert.Contains("Fail\n    Text \"体力不足\"", output);
		// Eleven rounds of 60 gold × 1.2 (appraise B), saved each round.
		Assert.Equal((500 + 11 * 72).ToString(), Pref(dir, DataKey.PlayerGold));
		Assert.Equal("0", Pref(dir, DataKey.PlayerStrength));
		Directory.Delete(dir, true);
	}

	[Fact]
	public void ItemInfoOpensAndClosesAndEscapeAsksBeforeQuitting()
	{
		string dir = Profile(d => { });
		string output = PlayerRun.Run(dir, "frames 200", "click Btn_GotoGate", "frames 2",
			"click GateInfo/Rewards/Grid/Drop_0", "frames 1", "screen UI_Item(Clone)",
			"click GateInfo/Rewards/Grid/Drop_2", "frames 1", "screen UI_Item(Clone)", "click UI_Item(Clone)/Btn_Close", "wait 1.1",
			"screen UI_Item(Clone)", "key Escape", "screen UI_Exit(Clone)", "click Btn_Cancel", "screen UI_Exit(Clone)",
			"key Escape", "click Btn_Sure", "screen", "quit");
		Assert.DoesNotContain("[Exception]", output);
		// Gold and exp rows carry no item, so only the item row opens the info.
		Assert.Matches(new Regex("no active object UI_Item\\(Clone\\)\n?> click GateInfo/Rewards/Grid/Drop_2"), output);
		Assert.Contains("  Loot\n    Name \"武学残页\"\n    Description \"用于提升技能等级的材料。\"\n    Num \"拥有：0\"", output);
		Assert.Matches(new Regex("no active object UI_Item\\(Clone\\)\n?> key Escape"), output);
		Assert.Contains("UI_Exit(Clone)\n  Btn_Sure [Button]\n  Btn_Cancel [Button]", output);
		Assert.Contains("> screen UI_Exit(Clone)\nno active object UI_Exit(Clone)", output);
		// Confirming quits: the player ends before the last screen.
		Assert.DoesNotContain("> screen\n", output);
		Directory.Delete(dir, true);
	}

	[Fact]
	public void TipsShowEachKindAndCloseOnTheirConfirm()
	{
		string dir = StartEngine();
		FreshPlayer();
		UIManager manager = new GameObject("UIManager").AddComponent<UIManager>();
		GameObject tips = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("UI/UI_ROOT/UI_Tips"));
		tips.transform.SetParent(manager.transform);
		tips.SetActive(false);
		UIManager.UIGroup group = new UIManager.UIGroup { id = 8 };
		group.rootObjList.Add(tips);
		manager.m_groupList.Add(group);

		UITips.SetHcTipInfo("钻石奖励", "首次通关奖励钻石", 10);
		Assert.Contains("TipInfo\n    Title \"钻石奖励\"\n    Content \"首次通关奖励钻石\"\n    Item\n      HcNum \"10\"", EngineHost.Screen("UI_Tips(Clone)"));
		Assert.Null(EngineHost.Click("TipInfo/Item/Btn_Confirm"));
		Assert.False(manager.IsUiActive(8));

		UITips.SetSkillTipInfo(Global.GetString(133), "罗汉拳", 2011);
		Assert.Contains("Content \"解锁新技能\"\n    Skill\n      SkillName \"罗汉拳\"", EngineHost.Screen("UI_Tips(Clone)"));
		Assert.Null(EngineHost.Click("TipInfo/Skill/Btn_Confirm"));
		Assert.False(manager.IsUiActive(8));

		UITips.SetTeachTipInfo(Global.GetString(907));
		Assert.Contains("Teach\n    Text \"点击闯关，进入关卡\"", EngineHost.Screen("UI_Tips(Clone)"));
		GlobalFunction.CloseTip();
		Assert.False(manager.IsUiActive(8));

		// No gain shows nothing; a gain counts up, then the tip closes itself.
		UITips.SetPowerUpTipInfo(1000, 1000);
		Assert.False(manager.IsUiActive(8));
		UITips.SetPowerUpTipInfo(1000, 1250);
		Assert.Contains("Power\n    Power \"战力 1000\"\n    AddPower \"250\"", EngineHost.Screen("UI_Tips(Clone)"));
		EngineHost.Wait(1.4f);
		Assert.Contains("Power \"战力 1250\"\n    AddPower \"0\"", EngineHost.Screen("UI_Tips(Clone)"));
		EngineHost.Wait(0.6f);
		Assert.False(manager.IsUiActive(8));
		PlayerData.m_Inst = null;
		Directory.Delete(dir, true);
	}

	[Fact]
	public void SettingTogglesSwitchMusicAndEffects()
	{
		string dir = StartEngine();
		FreshPlayer();
		FreshSound();
		GlobalFunction.InitSoundManager();
		EngineHost.Wait(0.2f);
		UnityEngine.Object.Instantiate(Resources.Load("UI/UI_ROOT/UI_Main"));
		AudioSource[] sources = AudioMagnager.Instance.gameObject.GetComponents<AudioSource>();

		Assert.Null(EngineHost.Click("Btn_Setting"));
		Assert.Null(EngineHost.Click("Toggle_MusicClose"));
		Assert.False(sources[0].enabled);
		Assert.Null(EngineHost.Click("Toggle_MusicOpen"));
		Assert.True(sources[0].enabled && sources[0].isPlaying);

		// With effects off the button sound of the next tap is silent; back on, it has its volume again.
		Assert.Null(EngineHost.Click("Toggle_EffectClose"));
		Assert.Null(EngineHost.Click("Btn_CloseSetting"));
		Assert.Equal(0f, sources[1].volume);
		Assert.Null(EngineHost.Click("Btn_Setting"));
		Assert.Null(EngineHost.Click("Toggle_EffectOpen"));
		Assert.Null(EngineHost.Click("Btn_CloseSetting"));
		Assert.True(sources[1].volume > 0f);
		PlayerData.m_Inst = null;
		FreshSound();
		Directory.Delete(dir, true);
	}

	[Fact]
	public void GateUnlockRules()
	{
		string dir = StartEngine();
		PlayerData d = FreshPlayer();
		string text;
		// A new profile opens only the first Normal gate; the next needs the one before it.
		Assert.True(GlobalFunction.IsGateUnlock(1, Global.GameDifficulty.Normal, 0, out text));
		Assert.False(GlobalFunction.IsGateUnlock(1, Global.GameDifficulty.Normal, 1, out text));
		Assert.Equal("需通关普通第1章「山门初试」", text);

		Pass(d, 0, 1101, 3, 1, "1");
		Assert.True(GlobalFunction.IsGateUnlock(1, Global.GameDifficulty.Normal, 1, out text));
		// Hard needs the chapter's last Normal gate; chapter 2 needs chapter 1 of the same difficulty.
		Assert.False(GlobalFunction.IsGateUnlock(1, Global.GameDifficulty.Hard, 0, out text));
		Assert.Equal("需通关普通第1章「恶霸寨」", text);
		Assert.False(GlobalFunction.IsGateUnlock(2, Global.GameDifficulty.Normal, 0, out text));
		Assert.Equal("需通关普通第1章「恶霸寨」", text);

		Pass(d, 1, 1102, 3, 1, "1");
		Pass(d, 2, 1103, 3, 1, "1");
		Assert.True(GlobalFunction.IsGateUnlock(1, Global.GameDifficulty.Hard, 0, out text));
		// Chapter 2 opens at 6 stars.
		Assert.False(GlobalFunction.IsGateUnlock(2, Global.GameDifficulty.Normal, 0, out text));
		Assert.Equal("star", text);
		d.playerGate.AddGateTotalStar(3);
		Assert.True(GlobalFunction.IsGateUnlock(2, Global.GameDifficulty.Normal, 0, out text));
		PlayerData.m_Inst = null;
		Directory.Delete(dir, true);
	}

	[Fact]
	public void ReadyItemPurchaseAndSaleRules()
	{
		string dir = StartEngine();
		PlayerData d = FreshPlayer();
		PlayerItem items = d.playerItem;
		d.AddGold(230);

		Assert.Equal(PlayerItem.UpgradeResult.OK, items.BuyFixedReadyItem(5104));
		Assert.Equal(30, d.Gold);
		Assert.Equal("5104", d.GetWithDecrypt(DataKey.FixedReadyItem));
		// Bought already, then too dear.
		Assert.Equal(PlayerItem.UpgradeResult.NONE, items.BuyFixedReadyItem(5104));
		Assert.Equal(PlayerItem.UpgradeResult.NO_MONEY, items.BuyFixedReadyItem(5101));
		Assert.Equal(30, d.Gold);

		// Selling refunds the full price, once.
		Assert.True(items.SellFixedReadyItem(5104));
		Assert.False(items.SellFixedReadyItem(5104));
		Assert.Equal(230, d.Gold);
		Assert.Equal(string.Empty, d.GetWithDecrypt(DataKey.FixedReadyItem));

		// A random item replaces the one held, while the gold lasts; an unknown id is refused.
		Assert.Equal(PlayerItem.UpgradeResult.OK, items.BuyRandomReadyItem(5001));
		Assert.Equal(PlayerItem.UpgradeResult.OK, items.BuyRandomReadyItem(5002));
		Assert.Equal(PlayerItem.UpgradeResult.NO_MONEY, items.BuyRandomReadyItem(5003));
		Assert.Equal(5002, items.RandomReadyItem);
		Assert.Equal("70", d.GetWithDecrypt(DataKey.PlayerGold));
		Assert.Equal(PlayerItem.UpgradeResult.NONE, items.BuyRandomReadyItem(9999));
		PlayerData.m_Inst = null;
		Directory.Delete(dir, true);
	}
}
