/*
 * Drives hub screens in a recorded game run and then checks the rules behind them by calling the
 * game's classes directly. The script-driven tests build a save folder with Profile, replay a list
 * of clicks, typed GM commands, waits and screen dumps through PlayerRun.Run, and then check both
 * the dumped text and the stored prefs. The direct tests start the engine on an empty folder
 * through FreshPlayer and call PlayerData, PlayerItem, PlayerSkill, PlayerShop and PlayerStrength
 * themselves. All of them share the "Engine" collection, so xUnit does not run them in parallel
 * with each other.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using Xunit;

// Hub screens where coins, HC and stamina are spent or won (skills, characters, shop, draw, gifts, GM console,
// story, stamina, the tutorial chain): one typed run of the player a job, then the rules the
// jobs rest on through the game's own classes.
[Collection("Engine")]
public class HubSpendingScreenTests
{
	/// <summary>
	/// Folder of game resources next to the test binaries, passed to EngineHost.Start.
	/// </summary>
	static readonly string Res = Path.Combine(AppContext.BaseDirectory, "Resources");
	/// <summary>
	/// Folder of scene files next to the test binaries, passed to EngineHost.Start.
	/// </summary>
	static readonly string Scenes = Path.Combine(AppContext.BaseDirectory, "Scenes");

	/// <summary>A profile past the tutorial (or at the given stage) with gold and HC, saved through the game's own calls.</summary>
	static string Profile(int gold, int hc, PlayerTeach.Type teach = PlayerTeach.Type.PasstiveSkill, params (string Key, string Value)[] more)
	{
		// Each call gets a new data folder, so profiles never share saved state.
		string dir = PlayerRun.NewDataDir();
		// The values are written inside MakeProfile's callback so that they go through the game's
		// own PlayerSetting save path.
		PlayerRun.MakeProfile(dir, () =>
		{
			// Each value is stored encoded with WalnutTools.EnCodeString, and the tutorial stage
			// is stored as its enum number.
			PlayerSetting.SavePlayerData(DataKey.TeachType.ToString(), WalnutTools.EnCodeString(((int)teach).ToString()));
			PlayerSetting.SavePlayerData(DataKey.PlayerGold.ToString(), WalnutTools.EnCodeString(gold.ToString()));
			PlayerSetting.SavePlayerData(DataKey.PlayerHC.ToString(), WalnutTools.EnCodeString(hc.ToString()));
			// Extra pairs are written after gold and HC, so an extra pair with the same key
			// replaces the earlier value.
			foreach ((string key, string value) in more)
			{
				PlayerSetting.SavePlayerData(key, WalnutTools.EnCodeString(value));
			}
		});
		return dir;
	}

	/// <summary>The engine on a fresh data folder with no scene, and the player data loaded from it.</summary>
	static PlayerData FreshPlayer()
	{
		// Unlike Profile, this starts the engine in-process and loads no scene, so the tests drive
		// the data classes without any screen.
		EngineHost.Start(Res, Scenes, PlayerRun.NewDataDir(), 1, null);
		PlayerData.Inst.Init();
		return PlayerData.Inst;
	}

	[Fact]
	public void SkillsUpgradeShortBuyEquipAndUnpaidUnlock()
	{
		// The skill book strings use comma fields per item and separate items with "|".
		string dir = Profile(1000, 100, PlayerTeach.Type.PasstiveSkill,      // 破军专注 owned and equipped, two more books unlocked
			(DataKey.PasstiveItemInfo.ToString(), "3201,0,1,0|3202,0,1,0|3203,0,0,0|3204,0,0,0|3205,0,0,0|3315,1,1,0"),
			("Character1" + DataKey.PasstiveSkill, "115,0,0,0,0,0"));
		// The script upgrades book 00 twice to trigger the short-materials purchase, equips book
		// 01 into slot 1, then tries the paid unlock of book 03 twice.
		string run = PlayerRun.Run(dir, "frames 100", "click Btn_GotoSkill", "frames 2",
			"click InitiativeSkill/Grid/00/LvUp", "click InitiativeSkill/Grid/00/LvUp", "frames 2", "screen UI_Shop(Clone)/ShortBuy",
			"click ShortBuy/OK", "frames 2", "click ShortBuy/Close", "screen UI_Skill(Clone)/InitiativeSkill/Grid/00",
			"click InitiativeSkill/Grid/01/Equip", "click EquipInitiativePanel/Skill1", "frames 2", "screen UI_Skill(Clone)/InitiativeSkill/Grid/01",
			"click InitiativeSkill/Grid/03/Lock", "click BuyConfirm/OK", "frames 2", "click BuyConfirm/OK", "frames 2", "screen UI_Tips(Clone)",
			"click Tabs/SecretTab", "frames 2", "screen UI_Skill(Clone)/PasstiveSkill/Grid",
			"click PasstiveSkill/Grid/00/Select", "frames 2", "screen UI_Skill(Clone)/PSInfoPanel", "quit");
		Assert.DoesNotContain("[Exception]", run);
		// If a screen dump is missing, IndexOf returns -1 and Substring throws, which fails the
		// test.
		string grid = run.Substring(run.IndexOf("> screen UI_Skill(Clone)/PasstiveSkill/Grid"));
		string panel = grid.Substring(grid.IndexOf("> screen UI_Skill(Clone)/PSInfoPanel"));
		// The Remove call trims the PSInfoPanel dump off the end, so only names from the passive
		// grid dump are matched, in display order.
		Assert.Equal(new[] { "破军专注", "攻击专注", "防御专注" }, Regex.Matches(grid.Remove(grid.Length - panel.Length), " Name \"(.*)\"").Select(m => m.Groups[1].Value));
		Assert.Contains("SkillName \"破军专注\"", panel);
		Assert.DoesNotContain("LockText", panel);                  // an unlocked book shows no unlock text
		Assert.Contains("HcNum \"8\"", run);                       // 4 pages short × MaterialPrice[0] 2 HC
		Assert.Contains("Name \"罗汉拳 3级\"", run);
		Assert.Contains("LvMax", run);
		Assert.Contains("Equiped [Button]", run);                  // book 2 took slot 1
		Assert.Contains("Text \"支付失败\"", run);                  // the SDK stand-in answers unpaid
		// HC goes from 100 to 92: only the 8 HC short-buy is charged, and the failed unlock costs
		// nothing.
		Assert.Equal("92", PlayerRun.ReadPref(dir, DataKey.PlayerHC.ToString()));
		// The upgrades cost 150 gold in total, taking gold from 1000 to 850.
		Assert.Equal("850", PlayerRun.ReadPref(dir, DataKey.PlayerGold.ToString()));
		// The saved equipment string for character 1 must begin with book 2 in the first field.
		Assert.StartsWith("2,", PlayerRun.ReadPref(dir, "Character1" + DataKey.InitiativeSkill));
	}

	[Fact]
	public void SettlementLevelUpUnlocksTheHerosBookAndQueuesItsTip()
	{
		string dir = Profile(0, 0, PlayerTeach.Type.PasstiveSkill, (DataKey.GateAppraise.ToString(), "|1101-3"),
			(DataKey.GateProgress.ToString(), "Normal-1-0|Hard-0-0|Master-0-0"));
		// One wave walks right for 2 s, stops, then attacks 12 times at 0.5 s intervals; nine
		// waves are replayed to clear the gate.
		string[] wave = new[] { "click Right", "wait 2", "click Stop" }.Concat(Enumerable.Repeat(new[] { "click Attack", "wait 0.5" }, 12).SelectMany(c => c)).ToArray();
		string run = PlayerRun.Run(dir, new[] { "frames 100", "type GmCommand/Input addexp 999", "click Btn_GotoGate", "frames 5",   // Lv 5, 299/300
			"click Gate_1_1102", "click Btn_EnterGate", "frames 5", "click Btn_Fight", "wait 3" }.Concat(Enumerable.Repeat(wave, 9).SelectMany(w => w))
			.Concat(new[] { "wait 6", "screen UI_Settlement(Clone)/Victory/Exp", "click BackToChooseLevel", "wait 3",
				"click Btn_Confirm", "frames 2", "click Btn_Confirm", "frames 2", "screen UI_Tips(Clone)", "quit" }).ToArray());
		// The victory exp pushes the player from Lv 5, one point short, to Lv 6.
		Assert.Contains("Level \"等级 6\"", run);
		Assert.Contains("SkillName \"伏虎腿 1级\"", run);     // after the tips of 攻击专注 (gate 1101) and 金刚掌 (Lv 3)
		// The book unlocked at the level-up is stored as the last entry of the initiative item
		// string.
		Assert.EndsWith("2131,1,1,0", PlayerRun.ReadPref(dir, "Character1" + DataKey.InitiativeItemInfo));
	}

	[Fact]
	public void CharactersBuyWithHcAndChoose()
	{
		string dir = Profile(1000, 100);
		// The first buy attempt with 100 HC fails and opens the shop. Adding 300 HC through the GM
		// console and buying again succeeds.
		string run = PlayerRun.Run(dir, "frames 100", "click Btn_GotoCharacter", "frames 2", "click Grid/01", "frames 60",
			"click SetCharacter", "click BuyDialog/OK", "frames 2", "screen UI_Tips(Clone)", "screen UI_Shop(Clone)/Shop/Tabs",
			"type GmCommand/Input addhc 300", "click Shop/Close", "click BuyDialog/OK", "frames 2", "click SetCharacter", "frames 2",
			"screen UI_ChooseCharacter(Clone)/Stats/Name", "screen UI_ChooseCharacter(Clone)/Grid", "quit");
		Assert.Contains("Text \"钻石不足\"", run);
		Assert.Contains("HC [Toggle on]", run);
		Assert.Contains("Name \"苏瑶\"", run);
		Assert.Contains("Grid\n  00 [Button]\n    Name \"林峰\"", run);   // both owned: no lock shown
		Assert.Contains("01 [Button]\n    Name \"苏瑶\"", run);   // the roster names each fighter by its own ID
		// HC goes 100 + 300 − 300 = 100, so the character costs 300 HC.
		Assert.Equal("100", PlayerRun.ReadPref(dir, DataKey.PlayerHC.ToString()));
		// The character chosen last, ID 2, is the one saved as selected.
		Assert.Equal("2", PlayerRun.ReadPref(dir, DataKey.SelectTempId.ToString()));
	}

	[Fact]
	public void ShopBuysWithHcAndLeavesThePackUnpaid()
	{
		// The profile starts with no gold and 25 HC.
		string dir = Profile(0, 25);
		string run = PlayerRun.Run(dir, "frames 100", "click Btn_ShopGold", "frames 2", "click Shop/List/00/HcPrice/Buy", "frames 2",
			"screen UI_Shop(Clone)/Shop/List", "click Shop/Tabs/SweepTicket", "click Shop/List/00/HcPrice/Buy",
			"click Shop/List/00/HcPrice/Buy", "frames 2", "screen UI_Tips(Clone)", "click Shop/Tabs/HC", "frames 2",
			"click Shop/List/00/MoneyPrice/Buy", "click RmbBuy/Panel/OK", "frames 2", "click Shop/List/00/MoneyPrice/Buy", "click RmbBuy/Panel/OK",
			"frames 2", "screen UI_Shop(Clone)/Top", "quit");
		// A second buy during the 60 s cooldown shows the remaining time instead of charging.
		Assert.Contains("Text \"0:01:00后可再次购买\"", run);
		Assert.Contains("Text \"钻石不足\"", run);
		// HC ends at 5, which is 20 below the 25 at the start.
		Assert.Contains("HC \"5\"", run);
		Assert.Contains("SweepTicket \"10\"", run);
		// The gold bought with HC lands in the stored gold, which started at 0.
		Assert.Equal("1000", PlayerRun.ReadPref(dir, DataKey.PlayerGold.ToString()));
		// The cooldown string begins with the commodity ID 2.
		Assert.StartsWith("2,", PlayerRun.ReadPref(dir, DataKey.ShopItemCD.ToString()));
		Assert.Equal("30", PlayerRun.ReadPref(dir, DataKey.AlreadyRechargeRMB.ToString()));   // every try counts, paid or not
	}

	[Fact]
	public void DrawRollsRepeatWithTheSeedAndGrantRewards()
	{
		// The script runs a single draw and a ten-draw, then a second ten-draw that must fail for
		// lack of HC. The same script is used for both profiles.
		string[] script = { "frames 100", "click Btn_GotoDraw", "frames 2", "click OneDiamond", "frames 2", "click Tip/OK", "frames 1",
			"click TenDiamond", "frames 2", "screen UI_Draw(Clone)/Tip/Grid", "click Tip/OK", "frames 1", "click TenDiamond", "frames 2",
			"screen UI_Tips(Clone)", "screen UI_Draw(Clone)/Top", "quit" };
		// The two profiles are identical, so any difference between the two runs' reward grids
		// would come from the draw itself.
		string first = Profile(0, 100);
		string second = Profile(0, 100);
		string run = PlayerRun.Run(first, script);
		// Only the part of the output from the reward-grid dump onward is compared, because
		// earlier log text may differ between runs.
		Assert.Equal(Grid(run), Grid(PlayerRun.Run(second, script)));
		Assert.Matches("Awade0\\s+BG\\s+Icon\\s+des \"(防御专注|生命专注)\"", run);   // the guaranteed pool first
		Assert.Contains("Text \"钻石不足\"", run);
		Assert.Contains("HC \"0\"", run);
		Assert.Equal("0", PlayerRun.ReadPref(first, DataKey.PlayerHC.ToString()));
		// This flag is read straight from the test process's PlayerPrefs as plain text, not
		// through ReadPref.
		Assert.Equal("dontfirst", PlayerPrefs.GetString("firstDiameon"));
		Assert.Contains("3315,1,1,0", PlayerRun.ReadPref(first, DataKey.PasstiveItemInfo.ToString()));   // first HC draw pool

		// This local helper cuts the output at the first reward-grid dump. It throws, and fails
		// the test, if the dump is absent.
		static string Grid(string output) => output.Substring(output.IndexOf("> screen UI_Draw(Clone)/Tip/Grid"));
	}

	[Fact]
	public void GiftsClaimByFirstRechargeOnceAndRmbPacksStayUnpaid()
	{
		// The first recharge is set to 30 and the total already recharged to 50, so the claim that
		// depends on them is allowed.
		string dir = Profile(0, 30, PlayerTeach.Type.PasstiveSkill, (DataKey.FirstRechargeRMB.ToString(), "30"), (DataKey.AlreadyRechargeRMB.ToString(), "50"));
		string run = PlayerRun.Run(dir, "frames 100", "click Btn_GotoGift", "frames 2", "click Gifts/3", "click Buy", "frames 2",
			"screen UI_Gift(Clone)/Rewards", "click Rewards/OK", "screen UI_Gift(Clone)/Buy", "click Gifts/1", "click Buy",
			"click BeSureBuy/OK", "click Buy", "click BeSureBuy/OK", "frames 2", "screen UI_Gift(Clone)/Buy", "quit");
		Assert.Contains("Text \"已购买\"", run);
		Assert.Contains("Text \"6元购买\"", run);
		// Gift 3 is claimed once. The two RMB purchases of gift 1 add no HC.
		Assert.Equal("90", PlayerRun.ReadPref(dir, DataKey.PlayerHC.ToString()));      // 30 + 2 × the first recharge (30)
		Assert.Equal("5000", PlayerRun.ReadPref(dir, DataKey.PlayerGold.ToString()));
		// Only gift 3 is recorded as claimed, once, even though Buy was pressed again afterwards.
		Assert.Equal("3,", PlayerRun.ReadPref(dir, DataKey.AlreadyGetGift.ToString()));
		Assert.Contains("3,", PlayerRun.ReadPref(dir, DataKey.AlreadyBuyGift.ToString()));
	}

	[Fact]
	public void GmConsoleCommandsHistoryAndRefusals()
	{
		string dir = Profile(0, 0);
		// The bare "addgold" has no amount, and the empty input followed by two UpArrow presses
		// recalls a past command into the field.
		string run = PlayerRun.Run(dir, "frames 100", "type GmCommand/Input addgold 500", "type GmCommand/Input addhc 50",
			"type GmCommand/Input additem 4001 7", "type GmCommand/Input addst 3", "type GmCommand/Input addstr 5",
			"type GmCommand/Input addexp 10", "type GmCommand/Input clearShopCD", "type GmCommand/Input addgold", "screen GmCommand",
			"type GmCommand/Input", "key UpArrow", "key UpArrow", "screen GmCommand", "quit");
		// The missing argument surfaces as an exception in the run log rather than stopping the
		// run.
		Assert.Contains("IndexOutOfRangeException", run);
		Assert.Contains("Input \"addgold\"", run);
		Assert.Equal("500", PlayerRun.ReadPref(dir, DataKey.PlayerGold.ToString()));
		Assert.Equal("50", PlayerRun.ReadPref(dir, DataKey.PlayerHC.ToString()));
		// The 60 starting stamina plus the 5 from addstr gives 65, so the GM command passes the
		// usual cap.
		Assert.Equal("65", PlayerRun.ReadPref(dir, DataKey.PlayerStrength.ToString()));
		// additem puts 7 of item 4001 first. The 3 of item 8000 after it come from addst 3.
		Assert.Equal("4001,7,1,0|8000,3,1,0", PlayerRun.ReadPref(dir, DataKey.MaterialItemInfo.ToString()));
	}

	[Fact]
	public void TitleStoryPagesOnAClick()
	{
		// The rating string alone places the player at gate 1102 for this story test.
		string dir = Profile(0, 0, PlayerTeach.Type.PasstiveSkill, (DataKey.GateAppraise.ToString(), "|1102-3"));
		string run = PlayerRun.Run(dir, "frames 200", "click Btn_GotoGate", "frames 5", "screen UI_Story(Clone)", "key Mouse0", "wait 3",
			"screen UI_Story(Clone)", "key Mouse0", "wait 3", "screen UI_Story(Clone)", "quit");
		Assert.Contains("Bottom \"少年林峰自幼在少林寺习武。\"", run);
		Assert.Contains("Bottom \"这一天，他下山闯荡江湖。\"", run);
		// Two clicks page through the two sheets, and the next click closes the screen.
		Assert.Contains("no active object UI_Story(Clone)", run);      // past the last sheet the story closes
	}

	[Fact]
	public void StaminaRefillsIsSpentOnAGateAndIsRestored()
	{
		string dir = Profile(0, 0, PlayerTeach.Type.PasstiveSkill, (DataKey.PlayerStrength.ToString(), "50"));
		// Waiting 310 s at 50 of 60 stamina gains one point, because recovery is one point per 300
		// s.
		string run = PlayerRun.Run(dir, "frames 100", "wait 310", "screen UI_Main(Clone)/Strength", "click Btn_GotoGate", "frames 5",
			"click GateInfo/Btn_EnterGate", "frames 5", "click Btn_Fight", "wait 2", "quit");
		Assert.Contains("Strength \"51/60\"", run);
		// A second run on the same folder reads the saved value: 51 − 45 = 6 stamina spent
		// entering the gate.
		Assert.Contains("Strength \"45/60\"", PlayerRun.Run(dir, "frames 100", "screen UI_Main(Clone)/Strength", "quit"));
	}

	[Fact]
	public void TutorialChainAfterTheFirstGateRunsToTheEnd()
	{
		// The profile starts at the FirstGate tutorial stage, so the hub opens partway through the
		// tutorial chain.
		string dir = Profile(300, 20, PlayerTeach.Type.FirstGate);
		string run = PlayerRun.Run(dir, "frames 100", "click Btn_GotoGate", "frames 30", "click Btn_Back", "frames 30",
			"click Btn_GotoDraw", "click Btn_GotoSkill", "frames 30", "click InitiativeSkill/Grid/01/LvUp", "frames 30",
			"click InitiativeSkill/Grid/01/Equip", "frames 30", "click EquipInitiativePanel/Skill2", "frames 30", "click Top/Back", "frames 30",
			"click Btn_GotoGate", "frames 30", "click GateInfo/Btn_EnterGate", "frames 30", "click Btn_Fight", "wait 2", "quit");
		// While a tutorial step is showing, the main screen's CanvasGroup swallows a click out of
		// turn.
		Assert.Contains("blocked by CanvasGroup on UIManager(Clone)/UI_Main(Clone)", run);
		// The first run advances the stage only to EnterGate. The second run, on the same folder,
		// carries it to PasstiveSkill.
		Assert.Equal(((int)PlayerTeach.Type.EnterGate).ToString(), PlayerRun.ReadPref(dir, DataKey.TeachType.ToString()));
		PlayerRun.Run(dir, "frames 100", "click Btn_GotoDraw", "frames 30", "click OneDiamond", "frames 5", "click Tip/OK", "frames 30",
			"click Close", "frames 30", "click Btn_GotoSkill", "frames 30", "click Tabs/SecretTab", "frames 30",
			"click PasstiveSkill/Grid/00/Select", "frames 30", "click PSInfoPanel/UpgradeBtn", "frames 30", "click PSLevelUpPanel/HandUpBtn",
			"frames 30", "click PSInfoPanel/EquipBtn", "frames 30", "click EquipPasstivePanel/Skill1", "frames 30", "quit");
		Assert.Equal(((int)PlayerTeach.Type.PasstiveSkill).ToString(), PlayerRun.ReadPref(dir, DataKey.TeachType.ToString()));
	}

	[Fact]
	public void UpgradeResults()
	{
		PlayerData player = FreshPlayer();
		// This screen must exist while UpgradeSkillItem(115) runs. It is destroyed at the end so
		// it does not leak into later tests.
		GameObject skillScreen = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("UI/UI_ROOT/UI_Skill"));   // UISkill.Active: the passive level cap
		PlayerItem items = player.playerItem;
		player.AddGold(40);
		// 40 gold is below the first upgrade's 50.
		Assert.Equal(PlayerItem.UpgradeResult.NO_MONEY, items.UpgradeSkillItem(1));
		player.AddGold(1000);
		Assert.Equal(PlayerItem.UpgradeResult.OK, items.UpgradeSkillItem(1));
		Assert.Equal(PlayerItem.UpgradeResult.NO_METERIAL, items.UpgradeSkillItem(1));
		items.AddMaterial(4001, 4);
		Assert.Equal(PlayerItem.UpgradeResult.OK, items.UpgradeSkillItem(1));
		Assert.Equal(PlayerItem.UpgradeResult.MAX_LEVEL, items.UpgradeSkillItem(1));
		Assert.Equal(PlayerItem.UpgradeResult.OK, items.UpgradeSkillItem(12));
		Assert.Equal(PlayerItem.UpgradeResult.NEED_DEKARON, items.UpgradeSkillItem(12));
		ItemBookInfo passive = items.GetItemBookInfoByID(115);
		// Setting num to 1 on the returned object is what lets the passive book's upgrade go
		// through.
		passive.itemInfo.num = 1;
		Assert.Equal(PlayerItem.UpgradeResult.OK, items.UpgradeSkillItem(115));   // LV 1 to 2: the cap is level 1 × UpgradePasstiveSkillFixedParam 2
		Assert.Equal(PlayerItem.UpgradeResult.OVER_PLAYER_LEVEL, items.UpgradeSkillItem(115));
		// Gold is 40 + 1000, minus 50 and 100 for book 1, 50 for book 12 and 100 for book 115,
		// which leaves 740.
		Assert.Equal(1040 - 50 - 100 - 50 - 100, player.Gold);
		Assert.Equal(0, items.GetMaterialNum(4001));
		UnityEngine.Object.DestroyImmediate(skillScreen);
	}

	[Fact]
	public void SkillAndSlotUnlocksWithHcSpendHc()
	{
		PlayerData player = FreshPlayer();
		// BuySkill(12) takes 2 of the 52 HC, leaving 50, which is exactly the price of the slot.
		player.AddHC(52);
		player.playerSkill.BuySkill(12);
		Assert.True(player.playerItem.GetItemBookInfoByID(12).itemInfo.isUnlock);
		Assert.Equal(50, player.HC);
		Assert.Equal(50, player.playerSkill.GetBuyInitiativeSlotCost());   // SlotPrice[1 slot open]
		player.playerSkill.BuyInitiativeSlot();
		Assert.Equal(2, player.playerSkill.GetEnableInitiativeSkillSlotNum());
		Assert.Equal(0, player.HC);
		// With 0 HC the passive slot stays locked.
		player.playerSkill.BuyPasstiveSlot(2);                              // not enough HC: nothing happens
		Assert.False(player.playerSkill.CheckBuyPSSlotUnlock(2));
	}

	[Fact]
	public void ShopCooldownCountsDownAndClears()
	{
		PlayerData player = FreshPlayer();
		player.AddHC(20);
		// The purchase sets only commodity 2's cooldown to 60 s; commodity 3 stays at 0.
		Assert.True(player.playerShop.BuyCommodity(2));
		Assert.Equal(60, player.playerShop.GetCommodityCD(2));
		Assert.Equal(0, player.playerShop.GetCommodityCD(3));
		Thread.Sleep(1600);
		player.playerShop.UpdateCommodityCD();
		// After 1.6 s of sleep the range allows for rounding of the whole-second countdown.
		Assert.InRange(player.playerShop.GetCommodityCD(2), 57, 59);
		// The saved cooldown string is decoded and must hold the same remaining seconds that
		// GetCommodityCD reports.
		Assert.StartsWith("2," + player.playerShop.GetCommodityCD(2) + ",", WalnutTools.DeCodeString(PlayerPrefs.GetString(DataKey.ShopItemCD.ToString())));
		player.playerShop.ClearCommodityCD();
		Assert.Equal(0, player.playerShop.GetCommodityCD(2));
	}

	[Fact]
	public void StaminaRefillStopsAtTheCapAndRecoversOffline()
	{
		PlayerData player = FreshPlayer();
		PlayerStrength strength = PlayerStrength.Inst();
		Assert.Equal(60, strength.GetCurrentStrength());
		Assert.True(strength.ReduceStrength(2));
		// After the first spend, 58 remain, which is below 59, so the spend is refused and nothing
		// is taken.
		Assert.False(strength.ReduceStrength(59));
		EngineHost.Wait(200);   // a second is 51 frames of 0.02 s (float sum)
		Assert.True(strength.ReduceStrength(1));   // below the cap the countdown runs on
		EngineHost.Wait(110);
		// The countdown started at the first spend, so 200 + 110 = 310 s passes the 300 s mark and
		// the stamina goes from 57 to 58.
		Assert.Equal(58, strength.GetCurrentStrength());
		EngineHost.Wait(310);
		// At 620 s the second mark is passed: 59.
		Assert.Equal(59, strength.GetCurrentStrength());
		EngineHost.Wait(310);
		// At 930 s the third mark is passed: 60. After that, further waits add nothing above the
		// cap.
		Assert.Equal(60, strength.GetCurrentStrength());
		EngineHost.Wait(310);
		Assert.Equal(60, strength.GetCurrentStrength());
		strength.ReduceStrength(10);
		strength.RestoreAllStrength();             // full again: the countdown stops
		EngineHost.Wait(310);
		Assert.Equal(60, strength.GetCurrentStrength());
		strength.ReduceStrength(10);
		// The clock counts from system start: 650 s back, or the earliest stamp the rule reads (1) on a machine up for less.
		int before = GlobalFunction.GetCurrentTimeSenconds(), stamp = Math.Max(1, before - 650);
		player.SaveWithEncrypt(DataKey.PlayerStrengthSaveSeconds, stamp);
		// Init recovers offline time from the saved stamp: with 650 s, 650 / 300 = 2 points,
		// taking 50 to 52.
		strength.Init();
		int after = GlobalFunction.GetCurrentTimeSenconds();
		// Reading the clock before and after Init gives bounds on the elapsed time, so a second
		// ticking over between the reads does not fail the check.
		Assert.InRange(strength.GetCurrentStrength(), 50 + Math.Max(0, before - stamp) / 300, 50 + Math.Max(0, after - stamp) / 300);
	}
}
