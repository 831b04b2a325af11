/*
 * Tracks a player's gate results: the furthest gate reached per difficulty, best star count, best
 * appraise, star detail and a special-gate record. Reads come from the server gate list when
 * ClientMgr.useNet and useNetPD are both set; otherwise, and whenever a star or appraise lookup
 * finds no matching server entry, they come from encrypted local strings of '|'-joined records,
 * which is also where every save writes. Callers pick a gate with SetSelectGateData, and the
 * prefix built by GetGateStr and each save step then key their records by that selection.
 * GetDropResources and GetDropItem compute rewards from a gate table row.
 */
using System;
using System.Collections.Generic;
using ProtoMsg;
using UnityEngine;
using VelbeRio.Table;

public class PlayerGate
{
	/// <summary>
	/// Three '|'-joined segments 'Difficulty-chapter-order' in Normal, Hard, Master order, e.g.
	/// 'Normal-3-7|Hard-1-2|Master-0-0'.
	/// </summary>
	private string currentGateProgress;
	/// <summary>
	/// Kept in memory and persisted by AddGateTotalStar; SetGateTotalStar changes only the
	/// in-memory value.
	/// </summary>
	private EncodeIntValue totalStar = new EncodeIntValue();
	/// <summary>
	/// Cleared only when the constructor finds no progress at all; SaveGateProgress sets it back.
	/// </summary>
	private bool firstGateHasPass = true;

	public PlayerGate()
	{
		// For each difficulty, the last entry in list order whose Status is not 1 becomes that
		// difficulty's segment; a difficulty with none falls back to chapter 0 order 0, and Normal
		// to chapter 1 order 0.
		if (ClientMgr.useNet && ClientMgr.useNetPD)
		{
			totalStar.IntValue = PlayerData.Inst.GetPlayerData().GateTotalStar;
			List<GateData_> gateDataList = PlayerData.Inst.GetGateDataList();
			if (gateDataList != null)
			{
				string text = string.Empty;
				string text2 = string.Empty;
				string text3 = string.Empty;
				foreach (GateData_ gateProgress in gateDataList)
				{
					if (gateProgress.Status == 1)
					{
						continue;
					}
					switch ((Global.GameDifficulty)gateProgress.Difficulty)
					{
					case Global.GameDifficulty.Normal:
						text =
							Global.GameDifficulty.Normal +
							"-" +
							gateProgress.chapterId +
							"-" +
							gateProgress.GateOrder;
						break;
					case Global.GameDifficulty.Hard:
						text2 =
							Global.GameDifficulty.Hard +
							"-" +
							gateProgress.chapterId +
							"-" +
							gateProgress.GateOrder;
						break;
					case Global.GameDifficulty.Master:
						text3 =
							Global.GameDifficulty.Master +
							"-" +
							gateProgress.chapterId +
							"-" +
							gateProgress.GateOrder;
						break;
					}
				}
				if (string.IsNullOrEmpty(text))
				{
					text = "Normal-1-0";
				}
				if (string.IsNullOrEmpty(text2))
				{
					text2 = "Hard-0-0";
				}
				if (string.IsNullOrEmpty(text3))
				{
					text3 = "Master-0-0";
				}
				currentGateProgress = text + "|" + text2 + "|" + text3;
			}
		}
		else
		{
			totalStar.IntValue = GetGateTotalStar();
			currentGateProgress = GetGateProgress();
		}
		// Reached when no local progress is stored or the server list is null; a non-null but
		// empty server list instead yields the defaults built above with firstGateHasPass left
		// true.
		if (string.IsNullOrEmpty(currentGateProgress))
		{
			firstGateHasPass = false;
			currentGateProgress = Global.GameDifficulty.Normal + "-1-0" + "|" + Global.GameDifficulty.Hard +
			                      "-0-0" + "|" + Global.GameDifficulty.Master + "-0-0";
		}
		// Null when nothing is stored under SepcialGate.
		CurrentSpecialGate = GetCurrentSepcialGate();
	}

	/// <summary>
	/// Used only when the stored string has no '|', i.e. one bare record; Replace removes every
	/// occurrence of the prefix before the rest is parsed.
	/// </summary>
	private int GetOneGateStar(string gateStar)
	{
		string gateStr = GetGateStr();
		if (gateStar.Contains(gateStr))
		{
			int result = int.Parse(gateStar.Replace(gateStr, string.Empty));
			return result;
		}
		return 0;
	}

	private string GetOneGateStarInfo(string gateStar)
	{
		string gateStr = GetGateStr();
		if (gateStar.Contains(gateStr))
		{
			string result = gateStar.Replace(gateStr, string.Empty);
			return result;
		}
		return string.Empty;
	}

	public bool FirstGateHasPass
	{
		get { return firstGateHasPass; }
	}

	public string CurrentGateStarInfo { get; set; }

	/// <summary>
	/// Builds 'chapter-letter-order-' from the current selection, e.g. chapter 2, Hard, order 5
	/// gives '2-H-5-'; the trailing '-' keeps order 1 from matching a record of order 10. Any other
	/// difficulty leaves the letter empty.
	/// </summary>
	private string GetGateStr()
	{
		string text = string.Empty;
		switch (CurrentDifficulty)
		{
		case Global.GameDifficulty.Normal:
			text = "N";
			break;
		case Global.GameDifficulty.Hard:
			text = "H";
			break;
		case Global.GameDifficulty.Master:
			text = "M";
			break;
		}
		string result = CurrentChapterId + "-" + text + "-" + CurrentGateOrderInDifficulty + "-";
		return result;
	}

	/// <summary>
	/// Returns the best stars stored for the selected gate, or 0 when none is found. In server mode
	/// a null list returns 0 at once, but a list without a matching entry falls through to the
	/// local records.
	/// </summary>
	public int GetCurrentGateHistoryStar()
	{
		if (ClientMgr.useNet && ClientMgr.useNetPD)
		{
			List<GateData_> gateDataList = PlayerData.Inst.GetGateDataList();
			if (gateDataList != null)
			{
				foreach (GateData_ item in gateDataList)
				{
					if (item.chapterId == CurrentChapterId && item.Difficulty == (int)CurrentDifficulty &&
					    item.GateOrder == CurrentGateOrderInDifficulty)
					{
						return item.Star;
					}
				}
			}
			else
			{
				return 0;
			}
		}
		string withDecrypt = PlayerData.Inst.GetWithDecrypt(DataKey.GateStar);
		if (withDecrypt != null)
		{
			string text = withDecrypt.ToString();
			if (string.IsNullOrEmpty(text))
			{
				return 0;
			}
			string gateStr = GetGateStr();
			if (text.Contains("|"))
			{
				// Records are "|"-joined; the first record that starts with the prefix wins.
				string[] array = text.Split("|"[0]);
				int result = 0;
				for (int i = 0; i < array.Length; i++)
				{
					if (!array[i].StartsWith(gateStr))
					{
						continue;
					}
					// E.g. record '2-H-5-3' with prefix '2-H-5-' parses to 3.
					result = int.Parse(array[i].Replace(gateStr, string.Empty));
					break;
				}
				return result;
			}
			// Appended records always bring a '|', so this branch only sees a value stored without
			// one.
			return GetOneGateStar(text);
		}
		return 0;
	}

	/// <summary>
	/// Local-only lookup of the selected gate's star detail, in the same record layout as stars but
	/// with free text after the prefix; empty when absent.
	/// </summary>
	public string GetCurrentGateHistoryStarInfo()
	{
		string withDecrypt = PlayerData.Inst.GetWithDecrypt(DataKey.GateStarInfo);
		if (withDecrypt != null)
		{
			string text = withDecrypt.ToString();
			if (string.IsNullOrEmpty(text))
			{
				return string.Empty;
			}
			string gateStr = GetGateStr();
			if (text.Contains("|"))
			{
				string[] array = text.Split("|"[0]);
				string result = string.Empty;
				for (int i = 0; i < array.Length; i++)
				{
					if (!array[i].StartsWith(gateStr))
					{
						continue;
					}
					result = array[i].Replace(gateStr, string.Empty);
					break;
				}
				return result;
			}
			return GetOneGateStarInfo(text);
		}
		return string.Empty;
	}

	/// <summary>
	/// Keeps only the best result: an equal or lower count is ignored, a higher one replaces the
	/// exact record 'prefix+old' and adds the difference to the total, e.g. old 1, new 3 rewrites
	/// '2-H-5-1' to '2-H-5-3' and adds 2. With no earlier stars the record is appended after a '|'
	/// and the full count is added.
	/// </summary>
	private void SaveGateStarValue(DataKey key, int star, int hasGateStar)
	{
		if (hasGateStar > 0)
		{
			if (hasGateStar >= star)
			{
				return;
			}
			string withDecrypt = PlayerData.Inst.GetWithDecrypt(key);
			string gateStr = GetGateStr();
			string str = gateStr + hasGateStar;
			string str2 = gateStr + star;
			withDecrypt = ReplaceRecord(withDecrypt, str, str2);
			PlayerData.Inst.SaveWithEncrypt(key, withDecrypt);
			AddGateTotalStar(star - hasGateStar);
		}
		else
		{
			string withDecrypt2 = PlayerData.Inst.GetWithDecrypt(key);
			string str3 = GetGateStr() + star;
			withDecrypt2 = withDecrypt2 + "|" + str3;
			AddGateTotalStar(star);
			PlayerData.Inst.SaveWithEncrypt(key, withDecrypt2);
		}
	}

	/// <summary>
	/// Replaces only the first record equal to oldRecord; with no match the rejoined string equals
	/// the input.
	/// </summary>
	private static string ReplaceRecord(string data, string oldRecord, string newRecord)
	{
		string[] array = data.Split("|"[0]);
		for (int i = 0; i < array.Length; i++)
		{
			if (array[i] == oldRecord)
			{
				array[i] = newRecord;
				break;
			}
		}
		return string.Join("|", array);
	}

	private int GetGateTotalStar()
	{
		string withDecrypt = PlayerData.Inst.GetWithDecrypt(DataKey.GateTotalStar);
		if (string.IsNullOrEmpty(withDecrypt))
		{
			return 0;
		}
		// int.Parse throws FormatException if the stored value is not a number.
		return int.Parse(withDecrypt.ToString());
	}

	private string GetGateProgress()
	{
		return PlayerData.Inst.GetWithDecrypt(DataKey.GateProgress);
	}

	/// <summary>
	/// Returns the best appraise for gateId, or 0. Server entries match on gateId alone; a null
	/// server list returns 0 without reading local records.
	/// </summary>
	public int GetGateAppraise(int gateId)
	{
		if (ClientMgr.useNet && ClientMgr.useNetPD)
		{
			List<GateData_> gateDataList = PlayerData.Inst.GetGateDataList();
			if (gateDataList != null)
			{
				foreach (GateData_ item in gateDataList)
				{
					if (item.gateId == gateId)
					{
						return item.Appraise;
					}
				}
			}
			else
			{
				return 0;
			}
		}
		string withDecrypt = PlayerData.Inst.GetWithDecrypt(DataKey.GateAppraise);
		if (string.IsNullOrEmpty(withDecrypt))
		{
			return 0;
		}
		if (withDecrypt != null)
		{
			string text = withDecrypt.ToString();
			// Appraise records are "gateId-value", e.g. "12-3"; the first record that starts
			// with the prefix is used.
			string text2 = gateId + "-";
			if (text.Contains("|"))
			{
				string[] array = text.Split("|"[0]);
				int result = 0;
				for (int i = 0; i < array.Length; i++)
				{
					if (!array[i].StartsWith(text2))
					{
						continue;
					}
					result = int.Parse(array[i].Replace(text2, string.Empty));
					break;
				}
				return result;
			}
			if (text.Contains(text2))
			{
				int result2 = int.Parse(text.Replace(text2, string.Empty));
				return result2;
			}
			return 0;
		}
		return 0;
	}

	public void AddGateTotalStar(int star)
	{
		// Persists at once, so the stored total moves with every star change in SaveGateStarValue.
		totalStar.IntValue += star;
		PlayerData.Inst.SaveWithEncrypt(DataKey.GateTotalStar, totalStar.IntValue);
	}

	public void SetGateTotalStar(int var)
	{
		// Nothing is saved here; the value reaches storage only with the next AddGateTotalStar.
		totalStar.IntValue = var;
	}

	private string GetSepcialGate()
	{
		string withDecrypt = PlayerData.Inst.GetWithDecrypt(DataKey.SepcialGate);
		return withDecrypt;
	}

	private SpecialGate GetCurrentSepcialGate()
	{
		SpecialGate result = null;
		string sepcialGate = GetSepcialGate();
		if (!string.IsNullOrEmpty(sepcialGate))
		{
			result = new SpecialGate(sepcialGate);
		}
		return result;
	}

	public string CurrentGateProgress
	{
		get { return currentGateProgress; }
	}

	public int TotalStar
	{
		get { return totalStar.IntValue; }
	}

	public int CurrentGateId { get; set; }

	public int RegionEventSettingId { get; set; }

	public int CurrentChapterId { get; set; }

	public SpecialGate CurrentSpecialGate { get; set; }

	public Global.GameDifficulty CurrentDifficulty { get; set; }

	public int CurrentGateOrderInDifficulty { get; set; }

	public int CurrentGateStar { get; set; }

	public int CurrentGateAppraise { get; set; }

	public int CurDekaronItemBookId { get; set; }

	/// <summary>
	/// 设置选择的关卡信息
	/// </summary>
	public void SetSelectGateData(int chapter, int gateOrder, int gateId, int difficulty)
	{
		CurrentChapterId = chapter;
		CurrentDifficulty = (Global.GameDifficulty)difficulty;
		CurrentGateOrderInDifficulty = gateOrder;
		CurrentGateId = gateId;
		// RegionEventSettingId changes only when the gate row exists; otherwise it keeps the
		// previous selection's value.
		Tab_Gate gateByID = TableManager.GetGateByID(gateId);
		if (gateByID != null)
		{
			Global.GateState gateState = GlobalFunction.GetGateState(chapter, gateOrder, CurrentDifficulty, gateByID);
			RegionEventSettingId = GetRegionEventSettingId(gateByID, gateState);
		}
	}

	/// <summary>
	/// Any state other than the three handled gives 0.
	/// </summary>
	private int GetRegionEventSettingId(Tab_Gate gateTab, Global.GateState state)
	{
		int result = 0;
		switch (state)
		{
		case Global.GateState.BeforeFirstClearGate:
			result = gateTab.FirstRegionEvent;
			break;
		case Global.GateState.Default:
			result = gateTab.DefaultRegionEvent;
			break;
		case Global.GateState.ChapterFinish:
			result = gateTab.FinishRegionEvent;
			break;
		}
		return result;
	}

	/// <summary>
	/// Same best-only rule as stars, with records 'gateId-appraise'; zero or negative appraise is
	/// never saved, and no total is updated.
	/// </summary>
	private void SaveGateAppraise()
	{
		if (CurrentGateAppraise <= 0)
		{
			return;
		}
		int gateAppraise = GetGateAppraise(CurrentGateId);
		if (gateAppraise > 0)
		{
			if (gateAppraise >= CurrentGateAppraise)
			{
				return;
			}
			string withDecrypt = PlayerData.Inst.GetWithDecrypt(DataKey.GateAppraise);
			string str = CurrentGateId + "-" + gateAppraise;
			string str2 = CurrentGateId + "-" + CurrentGateAppraise;
			withDecrypt = ReplaceRecord(withDecrypt, str, str2);
			PlayerData.Inst.SaveWithEncrypt(DataKey.GateAppraise, withDecrypt);
		}
		else
		{
			string withDecrypt2 = PlayerData.Inst.GetWithDecrypt(DataKey.GateAppraise);
			string str3 = CurrentGateId + "-" + CurrentGateAppraise;
			withDecrypt2 = withDecrypt2 + "|" + str3;
			PlayerData.Inst.SaveWithEncrypt(DataKey.GateAppraise, withDecrypt2);
		}
	}

	private void SaveGateStar()
	{
		if (CurrentGateStar <= 0)
		{
			return;
		}
		// The stored best is read before SaveGateStarValue compares against it; zero or negative
		// stars were skipped above.
		int currentGateHistoryStar = GetCurrentGateHistoryStar();
		SaveGateStarValue(DataKey.GateStar, CurrentGateStar, currentGateHistoryStar);
	}

	public void SetGateProgress()
	{
		SaveGateProgress();
	}

	/// <summary>
	/// Advances the selected difficulty's segment only when the current gate is further along: a
	/// later chapter, or the same chapter with a higher order. E.g. stored 'Hard-2-3' with chapter
	/// 2 order 4 becomes 'Hard-2-4', while chapter 1 order 9 leaves it unchanged. Whether or not it
	/// advanced, a non-empty progress is saved and firstGateHasPass set.
	/// </summary>
	private void SaveGateProgress()
	{
		string text = string.Empty;
		if (string.IsNullOrEmpty(currentGateProgress))
		{
			// With no progress at all only a Normal gate can start one; Hard or Master logs an
			// error and nothing is saved.
			switch (CurrentDifficulty)
			{
			case Global.GameDifficulty.Normal:
				currentGateProgress = CurrentDifficulty + "-" + CurrentChapterId + "-" + CurrentGateOrderInDifficulty +
				                      "|Hard-0-0|Master-0-0";
				break;
			case Global.GameDifficulty.Hard:
			case Global.GameDifficulty.Master:
				Debug.LogError("SaveGateProgress error");
				break;
			}
		}
		else if (currentGateProgress.Contains("|"))
		{
			// Picks the segment by the difficulty's integer value, so that value must match the
			// segment order Normal, Hard, Master.
			string text2 = currentGateProgress.Split("|"[0])[(int)CurrentDifficulty];
			if (text2.Contains("-"))
			{
				int num = int.Parse(text2.Split("-"[0])[1]);
				int num2 = int.Parse(text2.Split("-"[0])[2]);
				if (CurrentChapterId > num)
				{
					string str = CurrentDifficulty + "-" + CurrentChapterId + "-" + CurrentGateOrderInDifficulty;
					text = currentGateProgress.Replace(text2, str);
				}
				else if (CurrentChapterId == num)
				{
					if (CurrentGateOrderInDifficulty > num2)
					{
						string str2 = CurrentDifficulty + "-" + CurrentChapterId + "-" +
						              CurrentGateOrderInDifficulty;
						text = currentGateProgress.Replace(text2, str2);
					}
				}
			}
		}
		if (string.IsNullOrEmpty(text))
		{
			text = currentGateProgress;
		}
		if (!string.IsNullOrEmpty(text))
		{
			currentGateProgress = text;
			if (!firstGateHasPass)
			{
				firstGateHasPass = true;
			}
			PlayerData.Inst.SaveWithEncrypt(DataKey.GateProgress, text);
		}
	}

	/// <summary>
	/// Parses a segment such as 'Hard-2-4' into chapter 2, order 4; on null, empty or hyphen-less
	/// input it logs and leaves both refs unchanged.
	/// </summary>
	public void GetInfoByOneGateProgress(string oneProgress, ref int chapterId, ref int order)
	{
		if (string.IsNullOrEmpty(oneProgress) || !oneProgress.Contains("-"))
		{
			Debug.LogError("oneProgress is error");
			return;
		}
		chapterId = int.Parse(oneProgress.Split("-"[0])[1]);
		order = int.Parse(oneProgress.Split("-"[0])[2]);
	}

	private void SaveSepcialGateList()
	{
		if (CurrentSpecialGate != null)
		{
			string text = CurrentSpecialGate.ToInfo();
			if (!string.IsNullOrEmpty(text))
			{
				PlayerData.Inst.SaveWithEncrypt(DataKey.SepcialGate, text);
			}
		}
	}

	/// <summary>
	/// All three outputs stay empty when progress has no '|'.
	/// </summary>
	public void GetProgress(out string normalProgress, out string hardProgress, out string masterProgress)
	{
		string currentGateProgress = CurrentGateProgress;
		normalProgress = string.Empty;
		hardProgress = string.Empty;
		masterProgress = string.Empty;
		if (!string.IsNullOrEmpty(currentGateProgress) && currentGateProgress.Contains("|"))
		{
			normalProgress = currentGateProgress.Split("|"[0])[0];
			hardProgress = currentGateProgress.Split("|"[0])[1];
			masterProgress = currentGateProgress.Split("|"[0])[2];
		}
	}

	public void Save()
	{
		// Each step keys its records by the current selection and Current* results, so those must
		// be set before calling.
		SaveGateAppraise();
		SaveGateStar();
		SaveSepcialGateList();
		SaveGateProgress();
		SaveGateStarInfo();
	}

	private void SaveGateStarInfo()
	{
		if (!string.IsNullOrEmpty(CurrentGateStarInfo))
		{
			string currentGateHistoryStarInfo = GetCurrentGateHistoryStarInfo();
			SaveGateStarInfoValue(DataKey.GateStarInfo, CurrentGateStarInfo, currentGateHistoryStarInfo);
		}
	}

	private void SaveGateStarInfoValue(DataKey key, string starInfo, string hasGateStarInfo)
	{
		// An existing detail is replaced unless the new one compares lower, so an equal count
		// still overwrites; with none stored the record is appended after a '|'.
		if (!string.IsNullOrEmpty(hasGateStarInfo))
		{
			if (CompareGateStarInfo(starInfo, hasGateStarInfo) < 0)
			{
				return;
			}
			string withDecrypt = PlayerData.Inst.GetWithDecrypt(key);
			string gateStr = GetGateStr();
			string str = gateStr + hasGateStarInfo;
			string str2 = gateStr + starInfo;
			withDecrypt = ReplaceRecord(withDecrypt, str, str2);
			PlayerData.Inst.SaveWithEncrypt(key, withDecrypt);
		}
		else
		{
			string withDecrypt2 = PlayerData.Inst.GetWithDecrypt(key);
			string str3 = GetGateStr() + starInfo;
			withDecrypt2 = withDecrypt2 + "|" + str3;
			PlayerData.Inst.SaveWithEncrypt(key, withDecrypt2);
		}
	}

	/// <summary>
	/// Orders details by comma-separated part count: '1,2,3' against '1,2' gives 1, '1' against
	/// '1,2' gives -1, two values without commas give 0. An empty first value gives -1; an empty
	/// second value against a non-empty first gives 1.
	/// </summary>
	private int CompareGateStarInfo(string starInfo1, string starInfo2)
	{
		if (string.IsNullOrEmpty(starInfo1))
		{
			return -1;
		}
		if (starInfo1.Contains(","))
		{
			if (string.IsNullOrEmpty(starInfo2))
			{
				return 1;
			}
			if (starInfo2.Contains(","))
			{
				return starInfo1.Split(","[0]).Length.CompareTo(starInfo2.Split(","[0]).Length);
			}
			return 1;
		}
		if (string.IsNullOrEmpty(starInfo2))
		{
			return 1;
		}
		if (starInfo2.Contains(","))
		{
			return -1;
		}
		return 0;
	}

	/// <summary>
	/// 获取关卡可以掉落的资源
	/// </summary>
	public void GetDropResources(int totalAppraise, Tab_Gate gateTab, ref int exp, ref int gold)
	{
		// In net mode returns at once, leaving exp and gold as passed in.
		if (ClientMgr.useNet)
		{
			return;
		}
		if (gateTab != null)
		{
			Tab_ResourcesProduction resourcesProductionByID = TableManager.GetResourcesProductionByID(GlobalFunction.GetGatePowerLevel(gateTab));
			if (resourcesProductionByID != null)
			{
				// The appraise buff is indexed by totalAppraise - 1. E.g. ExpDropRatio 0.5, buff
				// 1.5, base 101 gives ceil(75.75) = 76 exp before the battle-ready bonus; gold
				// uses resource index 1 and gets no bonus.
				float gameConfig = Global.GetGameConfig(Global.GameConfigType.GateAppraiseResource_Buff,
					totalAppraise - 1);
				exp = Mathf.CeilToInt(gateTab.ExpDropRatio * gameConfig *
				                      resourcesProductionByID.GetResourcesbyIndex(0));
				exp = exp + PlayerData.Inst.playerItem.GetFixedBattleReadyEffect(exp,
					Global.BattleReadyFixedType.Exp);
				gold = Mathf.CeilToInt(gateTab.CoinDropRatio * gameConfig *
				                       resourcesProductionByID.GetResourcesbyIndex(1));
			}
		}
	}

	/// <summary>
	/// 获取关卡可以掉落的物品
	/// </summary>
	public Dictionary<int, int> GetDropItem(Tab_Gate gateTab)
	{
		// Null only for a null row; otherwise a possibly empty map of item id to count.
		if (gateTab == null)
		{
			return null;
		}
		Dictionary<int, int> dictionary = new Dictionary<int, int>();
		int alwaysDropItem = gateTab.AlwaysDropItem;
		// The count is drawn even when the gate has no always-drop item.
		int randomInt = GlobalFunction.GetRandomInt(gateTab.AlwaysMinNumber, gateTab.AlwaysMaxNumber);
		if (alwaysDropItem > 0)
		{
			dictionary.Add(alwaysDropItem, randomInt);
		}
		int num = 0;
		int num2 = 0;
		float additionalDropProbability = gateTab.AdditionalDropProbability;
		// The extra item is rolled only when a uniform draw falls below AdditionalDropProbability,
		// so zero or less never drops one.
		if (GlobalFunction.GetRandomFloat(0f, 1f) < additionalDropProbability)
		{
			List<int> list = new List<int>();
			List<int> list2 = new List<int>();
			for (int i = 0; i < gateTab.GetDropItemCount(); i++)
			{
				int dropItembyIndex = gateTab.GetDropItembyIndex(i);
				int dropWeightbyIndex = gateTab.GetDropWeightbyIndex(i);
				if (dropItembyIndex > 0 && dropWeightbyIndex > 0)
				{
					// Weights for entries with no item or zero weight are left out; list2 maps each
					// filtered entry back to its table index.
					list.Add(dropWeightbyIndex);
					list2.Add(i);
				}
			}
			if (list.Count > 0)
			{
				// GetWeightIndex returns a position in the filtered weight list, not a table
				// index.
				int weightIndex = list2[GlobalFunction.GetWeightIndex(list)];
				num = gateTab.GetDropItembyIndex(weightIndex);
				num2 = GlobalFunction.GetRandomInt(gateTab.GetMinNumberbyIndex(weightIndex),
					gateTab.GetMaxNumberbyIndex(weightIndex));
				if (num > 0)
				{
					// Counts are summed if the extra drop or the sweep ticket uses the same
					// item id as an earlier drop.
					AddDropItem(dictionary, num, num2);
				}
			}
		}
		// Independent of the rolls above, one sweep ticket drops at the configured rate.
		if (GlobalFunction.GetRandomFloat(0f, 1f) < Global.GetGameConfigFloat(Global.GameConfigType.SweepTicketDropRate, 0))
		{
			AddDropItem(dictionary, Global.SweepTicketItemId, 1);
		}
		return dictionary;
	}

	private static void AddDropItem(Dictionary<int, int> dictionary, int itemId, int count)
	{
		if (dictionary.ContainsKey(itemId))
		{
			dictionary[itemId] += count;
		}
		else
		{
			dictionary.Add(itemId, count);
		}
	}
}
