using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using VelbeRio.Table;
using Xunit;

// The battle: the first-gate tutorial played by taps in the player, then the rules
// it rests on run in this process on the real data: damage, appraise and stars, drops.
[Collection("Engine")]
public class BattleTests
{
	static readonly string Res = Path.Combine(AppContext.BaseDirectory, "Resources");
	static readonly string Scenes = Path.Combine(AppContext.BaseDirectory, "Scenes");

	/// <summary>The taps that win gate 1101 on a new profile: the two lines of talk, then each wave as its hint comes.</summary>
	internal static readonly string[] WinTutorial =
	{
		"frames 150", "click Next", "frames 5", "click Next", "frames 60", "screen UI_Tips(Clone)",
		"click Right", "wait 8", "screen UI_Tips(Clone)",
		"click Attack", "click Stop", "wait 0.5", "click Attack", "wait 0.5", "click Attack", "wait 0.5", "click Attack", "wait 1",
		"click Right", "wait 8", "screen UI_Tips(Clone)",
		"click Skill1", "click Stop", "wait 0.5", "click Attack", "wait 0.5", "click Attack", "wait 0.5", "click Attack", "wait 1",
		"click Right", "wait 8", "screen UI_Tips(Clone)",
		"click BigSkill", "click Stop", "wait 0.5", "click Attack", "wait 0.5", "click Attack", "wait 0.5", "click Attack",
		"wait 0.5", "click Attack", "wait 0.5", "click Attack", "wait 0.5", "click Attack", "wait 6",
		"screen UI_Settlement(Clone)", "click Victory/Reward/Grid/Drop_2", "frames 1", "screen UI_Item(Clone)",
		"click UI_Item(Clone)/Btn_Close", "wait 1.1", "click BackToChooseLevel", "wait 3", "quit",
	};

	[Fact]
	public void TutorialBattleIsWonAndSaved()
	{
		string dir = PlayerRun.NewDataDir();
		string output = PlayerRun.Run(dir, WinTutorial);

		Assert.DoesNotContain("[Exception]", output);
		// The hints come in turn: move, attack, skill, then the big skill in the third area.
		int move = output.IndexOf("拖动摇杆移动角色"), attack = output.IndexOf("点击攻击按钮进行攻击");
		int skill = output.IndexOf("点击技能按钮释放技能"), bigSkill = output.LastIndexOf("点击技能按钮释放技能");
		Assert.True(move >= 0 && move < attack && attack < skill && skill < bigSkill, output);
		// The settlement: rank B, the first two stars, gold and exp of gate 1101 and the material it always drops.
		string settlement = output.Substring(output.IndexOf("> screen UI_Settlement(Clone)"));
		Assert.Contains("  Appraise\n    Rank\n      B\n", settlement);
		Assert.Contains("      Star1\n        Image_2\n", settlement);
		Assert.Contains("      Star2\n        Image_2\n", settlement);
		Assert.Contains("      Star3\n        Text", settlement);
		Assert.Contains("AddExp \"+31\"", settlement);
		Assert.Contains("Num \"72\"", settlement);
		// A drop's info: the item row's name and the count now owned.
		Assert.Matches("Loot\n    Name \"武学残页\"\n    Description \"用于提升技能等级的材料。\"\n    Num \"拥有：[12]\"", settlement);

		Assert.Equal("|1101-" + (int)Global.GateAppraise.B, PlayerRun.ReadPref(dir, DataKey.GateAppraise.ToString()));
		Assert.Equal("|1-N-0-2", PlayerRun.ReadPref(dir, DataKey.GateStar.ToString()));
		Assert.Equal("Normal-1-0|Hard-0-0|Master-0-0", PlayerRun.ReadPref(dir, DataKey.GateProgress.ToString()));
		Assert.Equal("172", PlayerRun.ReadPref(dir, DataKey.PlayerGold.ToString()));
		Assert.Equal("15", PlayerRun.ReadPref(dir, DataKey.PlayerHC.ToString()));
		Assert.StartsWith("4001,", PlayerRun.ReadPref(dir, DataKey.MaterialItemInfo.ToString()));
		Assert.Equal(((int)PlayerTeach.Type.FirstGate).ToString(), PlayerRun.ReadPref(dir, DataKey.TeachType.ToString()));
		Directory.Delete(dir, true);
	}

	[Fact]
	public void DeathOffersAnUnpaidReviveAndGivingUpShowsTheDefeat()
	{
		string dir = HubScreenTests.Profile(d =>
		{
			HubScreenTests.Pass(d, 0, 1101, (int)Global.GateAppraise.B, 2, "1,2");
			d.AddHC(5);
			d.SavePlayerData();
		});
		// Gate 1102: the hero walks up to the first wave and stands until it falls.
		string output = PlayerRun.Run(dir, "frames 200", "click Btn_GotoGate", "frames 5", "click GateInfo/Btn_EnterGate", "frames 5",
			"click Btn_Fight", "wait 3", "frames 150", "click Right", "wait 8", "click Stop", "wait 15",
			"screen UI_Battle(Clone)/Resurrection", "click FreeBtn", "click RmbBuy/Panel/Sure", "frames 2",
			"click FreeBtn", "click RmbBuy/Panel/Sure", "frames 2", "screen UI_Tips(Clone)", "screen UI_Battle(Clone)/Resurrection/Cd",
			"click Resurrection/Close", "wait 1", "screen UI_Settlement(Clone)", "click Defeat/Back", "wait 5", "screen UI_ChooseLevel(Clone)/Top", "quit");

		Assert.DoesNotContain("[Exception]", output);
		Assert.Contains("Resurrection\n  HcObj\n    HcNum \"5\"\n  Cd \"9\"", output);
		Assert.Contains("Text2 \"6元复活\"", output);
		// The first tap signs in (the SDK's retry prompt), the second is answered not paid; the countdown stands meanwhile.
		Assert.Contains("Fail\n    Text \"支付失败\"\n> screen UI_Battle(Clone)/Resurrection/Cd\nCd \"9\"", output);
		Assert.DoesNotContain("DCVirtualCurrency.paymentSuccess", output);
		Assert.Contains("UI_Settlement(Clone)\n  Defeat\n", output);
		// The prompt froze the game; giving up lets it run again, so the defeat screen's Back reaches the level select.
		Assert.Contains("> screen UI_ChooseLevel(Clone)/Top\nTop\n", output);
		Assert.Equal("5", PlayerRun.ReadPref(dir, DataKey.PlayerHC.ToString()));
		Directory.Delete(dir, true);
	}

	/// <summary>The engine on a new data folder and the real tables, with a battle scene to count damage.</summary>
	static PlayerData StartBattle()
	{
		EngineHost.Start(Res, Scenes, PlayerRun.NewDataDir(), 1, null);
		TableManager.InitTable_GameConfig();
		TableManager.InitTable_Gate();
		PlayerData.m_Inst = null;
		PlayerData player = PlayerData.Inst;
		player.playerGate.SetSelectGateData(1, 0, 1101, (int)Global.GameDifficulty.Normal);
		return player;
	}

	/// <summary>StartBattle, then the spawner's own battle start: the selected hero at the start point.</summary>
	static Actor StartBattleWithHero()
	{
		StartBattle();
		Spawner spawner = new GameObject("Spawner").AddComponent<Spawner>();
		spawner.m_myselfPos = new GameObject("MyselfPos");
		Spawner.Active = spawner;
		spawner.BeginBattle();
		return spawner.GetHeroActor();
	}

	/// <summary>A bare actor with the parts ApplyDamage reaches (events, hurt, bind points) and fixed stats.</summary>
	static Actor NewActor(int unitType, int level, float qingGong, float jiQiao, float liLiang, float yingGong, float faJin, float neiGong)
	{
		GameObject go = new GameObject("Actor" + unitType);
		Actor actor = go.AddComponent<Actor>();
		actor.m_eventManager = go.AddComponent<EventManager>();
		actor.m_hurtManager = go.AddComponent<HurtManager>();
		actor.m_animationViewer = go.AddComponent<AnimationAndBindViewer>();
		actor.m_hurtManager.m_actor = actor;
		actor.m_unitType = unitType;
		actor.m_level = level;
		actor.QingGong = qingGong;
		actor.JiQiao = jiQiao;
		actor.LiLiang = liLiang;
		actor.YingGong = yingGong;
		actor.FaJin = faJin;
		actor.NeiGong = neiGong;
		actor.MAX_HP = 10000;
		actor.CUR_HP = 10000;
		return actor;
	}

	[Fact]
	public void DamageAddsPierceLevelAndCrit()
	{
		StartBattle();
		new GameObject("BattleScene").AddComponent<BattleScene>();
		Actor hero = NewActor(0, 3, 20, 20, 25, 20, 15, 20);
		hero.BreakDefend = 10;
		hero.Critical = 1;
		hero.CriticalDamage = 1.5f;
		Actor npc = NewActor(1, 1, 10, 20, 10, 10, 10, 15);
		npc.Defend = 5;
		npc.CriticalDamageReduce = 0.5f;
		ActorData data = GlobalFunction.CreateActorData(hero, npc, 1101, 1, 1);
		data.m_attack = 200;

		// 30 + 50% of 200 = 130; pierce (10·120/110 − 5·110/125)/100; level gap 2 of 10 adds 0.2 × 0.1 of it.
		float pierce = (10f * 120 / 110 - 5f * 110 / 125) / 100;
		float plain = 130 * (1 + pierce) * 1.02f;
		Assert.Equal(plain, Damage(hero, npc, data, crit: "0", breakCoef: "1"), 2);
		Assert.Equal(10000 - plain, npc.CUR_HP, 2);
		// Without the defence coefficient only the attacker's break-defend counts.
		Assert.Equal(130 * (1 + 10f * 120 / 110 / 100) * 1.02f, Damage(hero, npc, data, crit: "0", breakCoef: "0"), 2);
		// A certain crit adds (1.5 − 0.5) × the hit once more; the battle counts what the hero dealt.
		Assert.Equal(plain * 2, Damage(hero, npc, data, crit: "1", breakCoef: "1"), 2);
		Assert.Equal(plain * 3 + 130 * (1 + 10f * 120 / 110 / 100) * 1.02f, BattleScene.Active.AttackDamage, 1);
		// An NPC's hit on a hero two levels above it loses 0.2 × 0.1 of it, and is then cut to 60%.
		ActorData npcData = GlobalFunction.CreateActorData(npc, hero, 6101, 1, 1);
		npcData.m_attack = 100;
		Assert.Equal(100 * 0.98f * 0.6f, GlobalFunction.ApplyDamage(npc, hero, npcData, "0", "1", "100", "0", "0", "0", "1", "0", "0", "0", "0", "0", null, null, null, null, null), 2);
	}

	static float Damage(Actor sender, Actor accepter, ActorData data, string crit, string breakCoef)
	{
		return GlobalFunction.ApplyDamage(sender, accepter, data, "30", "1", "50", "0", crit, "0", breakCoef, "0", "0", "0", "0", "0", null, null, null, null, null);
	}

	[Fact]
	public void DodgeMovesTheHeroOutOfReach()
	{
		Actor hero = StartBattleWithHero();
		EngineHost.Frames(1);
		Vector3 start = hero.Position, forward = hero.transform.forward;
		hero.UseSkill(hero.m_aiManager.GetCommandSkillIndexBySkillItemId(PlayerData.Inst.playerSkill.dodgeItemId));

		// Dodge 1102 plays its clip "dodge" (0.5 s), moving 10 a second along the facing, on the layer no hit seeks.
		EngineHost.Wait(0.25f);
		Assert.InRange(Vector3.Dot(hero.Position - start, forward), 2f, 3f);
		Assert.Equal(Global.LAYER_MYSELF_SPECIAL, hero.gameObject.layer);
		// At the clip's end the dodge is over, about 5 on, hittable again.
		EngineHost.Wait(0.5f);
		Assert.InRange(Vector3.Dot(hero.Position - start, forward), 4.5f, 5f);
		Assert.Equal(Global.LAYER_MYSELF, hero.gameObject.layer);
		Assert.Equal(-1, hero.GetCurActiveSkillID());
	}

	[Fact]
	public void AppraiseAndStarsFollowTheBattle()
	{
		Actor hero = StartBattleWithHero();
		Gate gate = new GameObject("Gate").AddComponent<Gate>();
		Call(gate, "Start");

		// Gate 1101 scores time against 90 s, damage against 5000, HP against 50%, combos against 30; equal weights.
		gate.m_remainTime = 150;
		BattleScene.Active.AttackDamage = 2000;
		BattleScene.Active.BeAttackDamage = 100;
		hero.CUR_HP = hero.MAX_HP * 0.9f;
		// Scores 5, 2, 5, 1: the mean 3.25 rounds up to 4, B.
		Assert.Equal((int)Global.GateAppraise.B, Call(gate, "GetTotalAppraise"));
		// Stars: the win itself, more than 50% HP left, more than 20 combos.
		Assert.Equal(new[] { false, true, false }, Enumerable.Range(1, 3).Select(i => (bool)Call(gate, "GetReachStar", i)).ToArray());
		typeof(Gate).GetField("m_state", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(gate, Gate.GateState.Success);
		Assert.True((bool)Call(gate, "GetReachStar", 1));

		// A win without a hit taken adds one grade: A.
		BattleScene.Active.ClearDamage();
		BattleScene.Active.AttackDamage = 2000;
		hero.CUR_HP = hero.MAX_HP;
		Assert.Equal((int)Global.GateAppraise.A, Call(gate, "GetTotalAppraise"));

		// Late, strong and hurt: scores 2, 5, 2, 1 give 2.5, rounded up to 3, C; and no HP star.
		gate.m_remainTime = 30;
		BattleScene.Active.AttackDamage = 5000;
		BattleScene.Active.BeAttackDamage = 800;
		hero.CUR_HP = hero.MAX_HP * 0.2f;
		Assert.Equal((int)Global.GateAppraise.C, Call(gate, "GetTotalAppraise"));
		Assert.False((bool)Call(gate, "GetReachStar", 2));
	}

	static object Call(object target, string method, params object[] args)
	{
		return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
	}

	[Fact]
	public void DropsFollowTheGateRow()
	{
		PlayerData player = StartBattle();
		Tab_Gate gate = TableManager.GetGateByID(1101);

		// Exp and gold: the gate's ratio × the appraise's buff × the production row of its power level, rounded up.
		int exp = 0, gold = 0;
		player.playerGate.GetDropResources((int)Global.GateAppraise.E, gate, ref exp, ref gold);
		Assert.Equal((25, 60), (exp, gold));
		player.playerGate.GetDropResources((int)Global.GateAppraise.S, gate, ref exp, ref gold);
		Assert.Equal((38, 90), (exp, gold));

		// Items: always 1–2 of 4001, sometimes one of the weighted extras 4002/4003, sometimes a sweep ticket.
		// The game rolls these with GlobalFunction.GetRandomInt/GetRandomFloat, which seed System.Random from the
		// clock, so every roll is checked against the row rather than against fixed numbers.
		for (int i = 0; i < 50; i++)
		{
			Dictionary<int, int> drop = player.playerGate.GetDropItem(gate);
			Assert.InRange(drop[4001], 1, 2);
			Assert.All(drop.Where(p => p.Key != 4001), p =>
			{
				Assert.Contains(p.Key, new[] { 4002, 4003, Global.SweepTicketItemId });
				Assert.Equal(1, p.Value);
			});
			Assert.False(drop.ContainsKey(4002) && drop.ContainsKey(4003));
		}
	}
}
