// Stand-in of the game's HTTP server (not rebuilt): the answer to each cmd. Each action applies its plain effect
// on the user's kept data, with prices and rules read from the same tables the game reads, and is refused
// (Result.resultCode 1 and the game's own message) where the player lacks what it costs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ProtoMsg;
using UnityEngine;
using VelbeRio.Table;

public sealed class GameActions
{
	readonly Users m_Users;
	readonly ProtoMsgSerializer m_Serializer = new ProtoMsgSerializer();
	readonly System.Random m_Random = new System.Random(1);

	public GameActions(Users users)
	{
		m_Users = users;
	}

	/// <summary>The reply to cmd from that user, or null when this server has none.</summary>
	public object Answer(string cmd, string userId, byte[] body)
	{
		User user = m_Users.Get(userId);
		object reply = Reply(cmd, user, body);
		m_Users.Save(userId);
		return reply;
	}

	object Reply(string cmd, User user, byte[] body)
	{
		PlayerData_ pd = user.PlayerData;
		switch (cmd)
		{
			// 连接、心跳、断开 (conn.do)
			case "Connect":
			case "Heartbeat":
			case "Offline":
				return new NullData_ { data = Read<NullData_>(body).data };

			// 玩家数据 (pd.do)
			case "PD_PlayerData": return new PlayerDataBack_ { PlayerData = pd };
			case "PD_GateData": return With(new GateDataBack_(), b => b.GateDataList.AddRange(user.Gates));
			case "PD_GateProgress":
				return With(new GateProgressBack_(), b => b.GateProgressList.AddRange(user.Gates.Where(g => g.Status == (int)Global.ServersGateStatus.Pass)
					.GroupBy(g => g.Difficulty).Select(g => g.Last()).Select(g => new GateProgress_ { Difficulty = g.Difficulty, ChapterId = g.chapterId, GateOrder = g.GateOrder })));
			case "PD_SepcialGate": return new SepcialGateBack_();
			case "PD_MaterialItemInfo": return With(new MaterialItemInfoBack_(), b => b.MaterialItemInfoList.AddRange(user.MaterialItems));
			case "PD_NormalItemInfo": return With(new NormalItemInfoBack_(), b => b.NormalItemInfoList.AddRange(user.NormalItems));
			case "PD_InitiativeItemInfo": return With(new InitiativeItemInfoBack_(), b => b.InitiativeItemInfoList.AddRange(user.InitiativeItems));
			case "PD_PasstiveItemInfo": return With(new PasstiveItemInfoBack_(), b => b.PasstiveItemInfoList.AddRange(user.PasstiveItems));
			case "PD_NewSkillItemMark": return new NewSkillItemMark_();
			case "PD_RandomReadyItem": return new RandomReadyItemBack_ { RandomReadyItem = user.RandomReadyItem > 0 ? new ItemInfo_ { ItemId = user.RandomReadyItem, Num = 1 } : null };
			case "PD_FixedReadyItem": return With(new FixedReadyItemBack_(), b => b.FixedReadyItem.AddRange(user.FixedReadyItems.Select(id => new ItemInfo_ { ItemId = id, Num = 1 })));
			case "PD_GateStarInfo": return new GateStarInfo_();
			case "PD_ShopItemCD": return new ShopItemCD_();
			case "PD_AlreadyBuyGift": return new AlreadyBuyGift_();
			case "PD_AlreadyGetGift": return new AlreadyGetGift_();
			case "PD_CharacterAttribute": return With(new CharacterAttributeBack_(), b => b.CharacterAttributeList.AddRange(user.Characters));

			// 角色 (data.do): data 1 done, 0 refused
			case "BuyCharacters":
			{
				int id = Read<NullData_>(body).data;
				CharacterAttributeYW_ character = user.Characters.Find(c => c.id == id);
				Tab_PlayerUnitAttribute pua = TableManager.GetPlayerUnitAttributeByID(id);
				// ExpenditureType 2 is gold, the others HC (UIChooseCharacter.BuyThisCharacterNO).
				bool gold = pua != null && pua.ExpenditureType == 2;
				if (character == null || pua == null || character.isbuy == 1 || (gold ? pd.Player_Gold : pd.Player_HC) < pua.Price)
				{
					return new NullData_ { data = 0 };
				}
				if (gold)
				{
					pd.Player_Gold -= pua.Price;
				}
				else
				{
					pd.Player_HC -= pua.Price;
				}
				character.isbuy = 1;
				return new NullData_ { data = 1 };
			}
			case "SetDebutCharacters":
			{
				int id = Read<NullData_>(body).data;
				if (!user.Characters.Exists(c => c.id == id && c.isbuy == 1))
				{
					return new NullData_ { data = 0 };
				}
				pd.Player_SelectTempId = id;
				return new NullData_ { data = 1 };
			}

			// 关卡 (gate.do)
			case "Gate_Goto":
			{
				GotoGateSend_ send = Read<GotoGateSend_>(body);
				GetGotoGateBack_ back = new GetGotoGateBack_ { PlayerData = pd, ResultInfo = new Result() };
				Tab_Gate gate = GateOf(send.chapterId, send.Difficulty, send.gateId);
				int cost = Global.GetGameConfigInt(Global.GameConfigType.StrengthExpendPerGate, send.Difficulty);
				if (gate == null || !user.Gates.Exists(g => g.gateId == gate.ID))
				{
					back.ResultInfo = Refuse(105);
				}
				else if (pd.Player_Strength < cost)
				{
					back.ResultInfo = Refuse(104);
				}
				else
				{
					pd.Player_Strength -= cost;
					back.fightRecordid = ++user.FightRecordId;
					// The bought ready items go into this fight, as PlayerItem.ResetBattleReady uses them up offline.
					user.RandomReadyItem = 0;
					user.FixedReadyItems.Clear();
					// No request carries tutorial progress. The client reads Player_TeachType as the last type completed
					// (PlayerTeach.IsFinish) and each reply makes it the current one (GlobalFunction.SetPlayerData):
					// FirstGate, kept when a new user enters its first gate, holds for both.
					if (pd.Player_TeachType == (int)PlayerTeach.Type.None && gate.ID == GateId(1, 0, 0))
					{
						pd.Player_TeachType = (int)PlayerTeach.Type.FirstGate;
					}
				}
				return back;
			}
			case "Gate_Settlement": return Settle(user, Read<GateSettlementSend_>(body));
			case "Gate_Resurrection":
				// The revive bought through the payment SDK: the gate goes on, nothing is charged here.
				return new GetGateResurrectionBack_ { PlayerData = pd, ResultInfo = new Result() };
			case "Gate_Sweep": return Sweep(user, Read<SweepGateSend_>(body));

			// 战前准备道具 (rd.do): price Tab_Item.GetResNumber in gold
			case "Rd_buyrandom":
			{
				GetRandomReadyItemBack_ back = new GetRandomReadyItemBack_ { PlayerData = pd, ResultInfo = new Result() };
				int id = m_Random.Next(Global.GetGameConfigInt(Global.GameConfigType.RandomReadyItem, 0), Global.GetGameConfigInt(Global.GameConfigType.RandomReadyItem, 1));
				Tab_Item item = TableManager.GetItemByID(id);
				if (item == null || pd.Player_Gold < item.GetResNumber)
				{
					back.ResultInfo = Refuse(52);
					return back;
				}
				pd.Player_Gold -= item.GetResNumber;
				user.RandomReadyItem = id;
				back.RandomReadyItem = new ItemInfo_ { ItemId = id, Num = 1 };
				return back;
			}
			case "Rd_buyfixed":
			case "Rd_sellfixed":
			{
				int id = cmd == "Rd_buyfixed" ? Read<BuyReadySend>(body).itemid : Read<SellReadySend>(body).itemid;
				GetFixedReadyItemBack_ back = new GetFixedReadyItemBack_ { PlayerData = pd, ResultInfo = new Result() };
				Tab_Item item = Enumerable.Range(0, 12).Any(i => Global.GetGameConfigInt(Global.GameConfigType.FixedReadyItem, i) == id) ? TableManager.GetItemByID(id) : null;
				bool buy = cmd == "Rd_buyfixed";
				if (item == null || user.FixedReadyItems.Contains(id) == buy)
				{
					back.ResultInfo = new Result { resultCode = 1, msg = "item " + id + (buy ? " can't be bought" : " isn't held") };
					return back;
				}
				if (buy && pd.Player_Gold < item.GetResNumber)
				{
					back.ResultInfo = Refuse(52);
					return back;
				}
				// Selling refunds the price, as the offline game does.
				pd.Player_Gold += buy ? -item.GetResNumber : item.GetResNumber;
				if (buy)
				{
					user.FixedReadyItems.Add(id);
				}
				else
				{
					user.FixedReadyItems.Remove(id);
				}
				back.FixedReadyItem.Add(new ItemInfo_ { ItemId = id, Num = 1 });
				return back;
			}

			// 抽奖 (gift.do)
			case "DrawRequest": return Draw(user, Read<DrawSend>(body).DrawType);

			// Gm指令 (gm.do): itemid −1 exp, −2 gold, −3 stamina, −5 HC, otherwise an item (8000 sweep tickets)
			case "GM_GmCommond":
			{
				GmCommondSend_ send = Read<GmCommondSend_>(body);
				switch (send.itemid)
				{
					case -1: AddExp(user, send.num); break;
					case -2: pd.Player_Gold += send.num; break;
					case -3: pd.Player_Strength += send.num; break;
					case -5: pd.Player_HC += send.num; break;
					default: Give(user, send.itemid, send.num); break;
				}
				return new GetGmCommondBack_ { PlayerData = pd, ResultInfo = new Result() };
			}

			// 云存档 (master.do)
			case "upload":
			case "uploadforce":
				user.CloudSave = Convert.ToBase64String(body);
				user.CloudVersion = Read<SaveData_>(body).Data_Versions;
				return new NullData_();
			case "getrecord":
				return user.CloudSave != null ? Read<SaveData_>(Convert.FromBase64String(user.CloudSave)) : new SaveData_ { user_id = pd.user_id };
			case "getversion":
				return new VersionData_ { user_id = pd.user_id, Data_Versions = user.CloudVersion };
		}
		// 策划数据 (data.do)
		return cmd.StartsWith("Data_") ? GameTables.Get(cmd) : null;
	}

	GetGateSettlementBack_ Settle(User user, GateSettlementSend_ send)
	{
		PlayerData_ pd = user.PlayerData;
		GetGateSettlementBack_ back = new GetGateSettlementBack_ { PlayerData = pd, ResultInfo = new Result() };
		Tab_Gate gate = GateOf(send.chapterId, send.Difficulty, send.gateId);
		GateData_ data = gate != null ? user.Gates.Find(g => g.gateId == gate.ID) : null;
		if (data == null || send.fightRecordid != user.FightRecordId)
		{
			back.ResultInfo = Refuse(105);
			return back;
		}
		// Gate.GateState.Success; a lost fight changes nothing.
		if (send.successState != 1)
		{
			return back;
		}
		back.totalAppraise = Appraise(gate, send);
		back.star = Stars(gate, send);
		back.addHc = data.Appraise == 0 ? Global.GetGameConfigInt(Global.GameConfigType.GateHCReward, send.Difficulty) : 0;
		Drop(user, gate, back.totalAppraise, out int exp, out int gold, back.dropItems);
		back.addExp = exp;
		back.addGold = gold;
		pd.Player_Gold += gold;
		pd.Player_HC += back.addHc;
		back.LevelUpCount = AddExp(user, exp);
		pd.GateTotalStar += Math.Max(0, back.star - data.Star);
		data.Star = Math.Max(data.Star, back.star);
		data.Appraise = Math.Max(data.Appraise, back.totalAppraise);
		data.Status = (int)Global.ServersGateStatus.Pass;
		back.gateData.Add(data);
		// The next gate opens: the next order, or after a chapter's last gate the next chapter and the
		// next difficulty of this chapter.
		var next = GateId(send.chapterId, send.Difficulty, send.gateId + 1) > 0
			? new[] { (send.chapterId, send.Difficulty, send.gateId + 1) }
			: new[] { (send.chapterId + 1, send.Difficulty, 0), (send.chapterId, send.Difficulty + 1, 0) };
		foreach ((int chapter, int difficulty, int order) in next)
		{
			int id = GateId(chapter, difficulty, order);
			if (id > 0 && !user.Gates.Exists(g => g.gateId == id))
			{
				GateData_ open = new GateData_ { chapterId = chapter, gateId = id, Difficulty = difficulty, GateOrder = order, Status = (int)Global.ServersGateStatus.Unlock };
				user.Gates.Add(open);
				back.gateData.Add(open);
			}
		}
		return back;
	}

	GetSweepGateAwardBack_ Sweep(User user, SweepGateSend_ send)
	{
		PlayerData_ pd = user.PlayerData;
		GetSweepGateAwardBack_ back = new GetSweepGateAwardBack_ { PlayerData = pd, ResultInfo = new Result() };
		int times = send.sweepType == 2 ? 10 : 1;
		Tab_Gate gate = GateOf(send.chapterId, send.Difficulty, send.gateId);
		GateData_ data = gate != null ? user.Gates.Find(g => g.gateId == gate.ID) : null;
		ItemInfo_ tickets = user.MaterialItems.Find(i => i.ItemId == Global.SweepTicketItemId);
		int cost = times * Global.GetGameConfigInt(Global.GameConfigType.StrengthExpendPerGate, send.Difficulty);
		if (data == null || data.Appraise == 0)
		{
			back.ResultInfo = Refuse(105);
		}
		else if (tickets == null || tickets.Num < times)
		{
			back.ResultInfo = Refuse(112);
		}
		else if (pd.Player_Strength < cost)
		{
			back.ResultInfo = Refuse(104);
		}
		else
		{
			tickets.Num -= times;
			pd.Player_Strength -= cost;
			for (int i = 0; i < times; i++)
			{
				SweepAward_ award = new SweepAward_();
				Drop(user, gate, data.Appraise, out int exp, out int gold, award.SweepItemList);
				award.addExp = exp;
				award.addGold = gold;
				pd.Player_Gold += gold;
				back.LevelUpCount += AddExp(user, exp);
				back.SweepItemList.Add(award);
			}
			back.MaterialItemInfoList.AddRange(user.MaterialItems);
		}
		return back;
	}

	/// <summary>DrawType 1 gold ×1, 2 gold ×10, 3 HC ×1 (the first time: the first-draw pool), 4 HC ×10; prices
	/// are GameConfig row 30 (what UIDraw shows online), pools the Draw table's.</summary>
	GetDrawAwardBack_ Draw(User user, int type)
	{
		PlayerData_ pd = user.PlayerData;
		GetDrawAwardBack_ back = new GetDrawAwardBack_ { PlayerData = pd, ResultInfo = new Result() };
		Tab_GameConfig prices = TableManager.GetGameConfigByID(30);
		if (type < 1 || type > 4)
		{
			back.ResultInfo = new Result { resultCode = 1, msg = "DrawType " + type };
			return back;
		}
		int price = int.Parse(prices.GetParambyIndex(type - 1));
		bool gold = type <= 2;
		if ((gold ? pd.Player_Gold : pd.Player_HC) < price)
		{
			back.ResultInfo = Refuse(gold ? 52 : 121);
			return back;
		}
		if (gold)
		{
			pd.Player_Gold -= price;
		}
		else
		{
			pd.Player_HC -= price;
		}
		List<Table_Draw> pool = gold ? Table_Draw.instance.GoldDrawDataList : Table_Draw.instance.DiamondDrawDataList;
		List<Table_Draw> picks = new List<Table_Draw>();
		if (type == 3 && !user.FirstDiamondDrawDone)
		{
			user.FirstDiamondDrawDone = true;
			picks.AddRange(Table_Draw.instance.FirstDiamondDrawDataList);
		}
		else if (type == 1 || type == 3)
		{
			Pick(pool, picks);
		}
		else
		{
			// 保证卡 then nine ordinary draws, as UIDraw does offline.
			Pick(pool.FindAll(d => d.sure == 1), picks);
			for (int i = 0; i < 9; i++)
			{
				Pick(pool.FindAll(d => d.sure == 0), picks);
			}
		}
		foreach (Table_Draw pick in picks)
		{
			int count = m_Random.Next(pick.MinNumGoods, pick.MaxNumGoods + 1);
			Give(user, pick.ItemID, count);
			back.DrawItemList.Add(new DrawItem_ { itemid = pick.ItemID, count = count });
		}
		back.MaterialItemInfoList.AddRange(user.MaterialItems);
		back.PasstiveItemInfoList.AddRange(user.PasstiveItems);
		back.InitiativeItemInfoList.AddRange(user.InitiativeItems);
		return back;
	}

	/// <summary>A roll of 1 to 1000 against the running sum of Probability (per mille).</summary>
	void Pick(List<Table_Draw> pool, List<Table_Draw> picks)
	{
		int roll = m_Random.Next(1, 1001), sum = 0;
		foreach (Table_Draw draw in pool)
		{
			sum += draw.Probability;
			if (roll <= sum)
			{
				picks.Add(draw);
				return;
			}
		}
	}

	/// <summary>Exp and gold as PlayerGate.GetDropResources works them out offline; the gate's always-drop
	/// item and the sweep-ticket chance as PlayerGate.GetDropItem.</summary>
	void Drop(User user, Tab_Gate gate, int appraise, out int exp, out int gold, List<DrawItem_> items)
	{
		int level = user.Characters.Find(c => c.id == user.PlayerData.Player_SelectTempId)?.Level ?? 1;
		Tab_ResourcesProduction production = TableManager.GetResourcesProductionByID(gate.PowerLevel > 0 ? gate.PowerLevel : level + Math.Abs(gate.PowerLevel));
		float buff = Global.GetGameConfig(Global.GameConfigType.GateAppraiseResource_Buff, Math.Max(appraise, 1) - 1);
		exp = production != null ? Mathf.CeilToInt(gate.ExpDropRatio * buff * production.GetResourcesbyIndex(0)) : 0;
		gold = production != null ? Mathf.CeilToInt(gate.CoinDropRatio * buff * production.GetResourcesbyIndex(1)) : 0;
		if (gate.AlwaysDropItem > 0)
		{
			items.Add(new DrawItem_ { itemid = gate.AlwaysDropItem, count = m_Random.Next(gate.AlwaysMinNumber, gate.AlwaysMaxNumber + 1) });
		}
		if (m_Random.NextDouble() < Global.GetGameConfigFloat(Global.GameConfigType.SweepTicketDropRate))
		{
			items.Add(new DrawItem_ { itemid = Global.SweepTicketItemId, count = 1 });
		}
		foreach (DrawItem_ item in items)
		{
			Give(user, item.itemid, item.count);
		}
	}

	/// <summary>Gate.GetTotalAppraise over the numbers the client sends.</summary>
	static int Appraise(Tab_Gate gate, GateSettlementSend_ send)
	{
		if (gate.TimeAppraise == 0 || gate.DamageAppraise == 0 || gate.DefenseAppraise == 0 || gate.HitAppraise == 0)
		{
			return 1;
		}
		float[] ratios = { send.timeAppraise / gate.TimeAppraise, send.damageAppraise / gate.DamageAppraise,
			send.hurtAppraise / gate.DefenseAppraise * 100, send.comboAppraise / (float)gate.HitAppraise };
		float total = 0, weights = 0;
		for (int i = 0; i < ratios.Length; i++)
		{
			int weight = Global.GetGameConfigInt(Global.GameConfigType.GateAppraiseScore_Weight, i);
			float r = ratios[i];
			total += weight * (r >= 1f ? 5 : r >= 0.8f ? 4 : r >= 0.5f ? 3 : r >= 0.2f ? 2 : 1);
			weights += weight;
		}
		return weights == 0 ? 1 : Mathf.CeilToInt(total / weights) + send.isNoHurtPassGate;
	}

	/// <summary>Gate.GetReachStar over the numbers the client sends (Gate.GateStarType 1–6).</summary>
	static int Stars(Tab_Gate gate, GateSettlementSend_ send)
	{
		int stars = 0;
		for (int i = 0; i < 3; i++)
		{
			int par = gate.GetStarParbyIndex(i);
			bool reached = gate.GetStarbyIndex(i) switch
			{
				1 => send.hurtAppraise * 100 > par,
				2 => send.timeAppraise > par,
				3 => send.dieCount == 0,
				4 => send.killBossTimeDiff.Find(t => t < par) > 0,
				5 => send.maxCombo > par,
				6 => true,
				_ => false,
			};
			stars += reached ? 1 : 0;
		}
		return stars;
	}

	/// <summary>PlayerData.AddExp on the chosen character; the levels gained.</summary>
	static int AddExp(User user, int exp)
	{
		CharacterAttributeYW_ character = user.Characters.Find(c => c.id == user.PlayerData.Player_SelectTempId);
		int maxLevel = Global.GetGameConfigInt(Global.GameConfigType.PlayerMaxLevel);
		if (character == null || character.Level >= maxLevel)
		{
			return 0;
		}
		int before = character.Level;
		character.Exp += exp;
		for (Tab_PowerLevelData level = TableManager.GetPowerLevelDataByID(character.Level);
			level != null && character.Exp >= level.PlayerLvUpCost && character.Level < maxLevel;
			level = TableManager.GetPowerLevelDataByID(character.Level))
		{
			character.Exp -= level.PlayerLvUpCost;
			character.Level++;
		}
		return character.Level - before;
	}

	/// <summary>Adds an item to the list its SaveType keeps it in (1 material, 2 normal skill, 3 initiative,
	/// 4 passive); a currency item (EquipEffectType 3) adds gold or HC instead.</summary>
	static void Give(User user, int itemId, int count)
	{
		Tab_Item item = TableManager.GetItemByID(itemId);
		if (item == null)
		{
			return;
		}
		if (item.EquipEffectType == 3)
		{
			if (item.GetEquipEffectProbyIndex(0) == 2)
			{
				user.PlayerData.Player_HC += count;
			}
			else
			{
				user.PlayerData.Player_Gold += count;
			}
			return;
		}
		List<ItemInfo_> list = item.SaveType == 2 ? user.NormalItems : item.SaveType == 3 ? user.InitiativeItems
			: item.SaveType == 4 ? user.PasstiveItems : user.MaterialItems;
		ItemInfo_ info = list.Find(i => i.ItemId == itemId);
		if (info == null)
		{
			info = new ItemInfo_ { saveId = item.SaveID, ItemId = itemId, isUnlock = 1 };
			list.Add(info);
		}
		info.Num += count;
	}

	/// <summary>The gate id at that order of the chapter's Normal/Hard/Master list, or 0.</summary>
	static int GateId(int chapterId, int difficulty, int order)
	{
		Tab_Chapter chapter = TableManager.GetChapterByID(chapterId);
		if (chapter == null || order < 0)
		{
			return 0;
		}
		int id = difficulty == 0 ? chapter.GetNormalGatebyIndex(order) : difficulty == 1 ? chapter.GetHardGatebyIndex(order)
			: difficulty == 2 ? chapter.GetMasterGatebyIndex(order) : 0;
		return Math.Max(id, 0);
	}

	static Tab_Gate GateOf(int chapterId, int difficulty, int order)
	{
		int id = GateId(chapterId, difficulty, order);
		return id > 0 ? TableManager.GetGateByID(id) : null;
	}

	static Result Refuse(int languageId)
	{
		return new Result { resultCode = 1, msg = Global.GetString(languageId) };
	}

	static T With<T>(T message, Action<T> fill)
	{
		fill(message);
		return message;
	}

	T Read<T>(byte[] body) where T : class, new()
	{
		return m_Serializer.Deserialize(new MemoryStream(body), null, typeof(T)) as T ?? new T();
	}
}
