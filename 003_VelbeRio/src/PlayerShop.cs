/*
 * Tracks a player's shop state: a paying-player flag, a cooldown for each shop item and a cooldown
 * for free revival. It also carries out purchases that trade currency for goods. LoadData fills
 * this state from server-supplied player data in networked mode, or else from the local encrypted
 * store. SaveData writes the flag, the cooldown list and the revival cooldown back to the local
 * store. BuyCommodity checks and spends currency, grants the goods, starts the item's cooldown and
 * saves the player. Each cooldown is kept as remaining seconds plus the time it was last
 * refreshed, and both are handed to a shared helper to update.
 */
using System;
using UnityEngine;
using VelbeRio.Table;
using System.Collections.Generic;

/// <summary>
/// 处理玩家购买商店物品
/// </summary>
public class PlayerShop
{
	/// <summary>
	/// 复活石复活cd
	/// </summary>
	private int resurrectionFreeCD;

	/// <summary>
	/// 记录上次刷新的时间
	/// </summary>
	private int lastResurrcetionCDUpdateTime;

	public int ResurrectionFreeCD
	{
		get { return resurrectionFreeCD; }
	}

	public PlayerShop() { }

	public bool IsRmbPlayer
	{
		get { return isRmbPlayer; }
	}

	/// <summary>
	/// 每个商品对应一个cd
	/// </summary>
	private class CommodityCD
	{
		public int id;
		public int leftCD;	//剩余的cd时间
		public int lastUpdateTime;	//上次刷新cd的时间

		public CommodityCD(){}
		public CommodityCD(int id, int leftCD, int lastUpdateTime)
		{
			this.id = id;
			this.leftCD = leftCD;
			this.lastUpdateTime = lastUpdateTime;
		}

		/// <summary>
		/// Writes id, remaining seconds and last refresh time separated by commas, for example
		/// "101,300,5000". CDListToString then joins such entries with '|'.
		/// </summary>
		public string ToDataString()
		{
			string s = String.Empty;
			s = id + "," + leftCD + "," + lastUpdateTime;
			return s;
		}

		public void FromDataString(string str)
		{
			string[] datas = str.Split(',');
			// A fragment without exactly three fields leaves id, leftCD and lastUpdateTime at
			// zero, and CDListFromString still adds that entry. int.Parse throws if a field is not
			// a number.
			if (datas.Length == 3)
			{
				id = int.Parse(datas[0]);
				leftCD = int.Parse(datas[1]);
				lastUpdateTime = int.Parse(datas[2]);
			}
		}

		/// <summary>
		/// Copies the same three fields from the server message used in networked mode.
		/// </summary>
		public void FromDataList(ProtoMsg.CommodityCD_ comm)
		{
			id = comm.id;
			leftCD = comm.leftCD;
			lastUpdateTime = comm.lastUpdateTime;
		}
	}

	private PlayerData playerData;
	//游戏商品cd列表
	private List<CommodityCD> cdList = new List<CommodityCD>();

	private bool isRmbPlayer = false;	//是付费玩家

	public void Init(PlayerData playerData)
	{
		this.playerData = playerData;
		//没有加保存在改函数内..
		LoadData();
		
	}

	public void SetIsRmbPlayer()
	{
		isRmbPlayer = true;
		// SaveData writes this flag together with the item cooldown list and the revival cooldown.
		SaveData();
	}

	#region 复活cd
	public void UpdateResurrectionFreeCD()
	{
		// Both fields are passed by ref, so the helper's changes to the remaining time and the
		// refresh time land in these fields before they are saved.
		GlobalFunction.UpdateCDTime(ref resurrectionFreeCD, ref lastResurrcetionCDUpdateTime);
		SaveResurrectionFreeCD();
	}

	/// <summary>
	/// 设置复活cd（死掉的时候需要）
	/// </summary>
	public void SetResurrectionCD()
	{
		// Restarts the free-revival cooldown from entry 0 of the revival config, timed from the
		// current moment.
		resurrectionFreeCD = Global.GetGameConfigInt(Global.GameConfigType.ResurrectionConfig, 0);
		lastResurrcetionCDUpdateTime = GlobalFunction.GetCurrentTimeSenconds();
		SaveResurrectionFreeCD();
	}

    /// <summary>
    /// These two setters change memory only. The values are persisted by UpdateResurrectionFreeCD,
    /// SetResurrectionCD or SaveData.
    /// </summary>
    public void SetResurrectionFreeCD(int var)
    {
        this.resurrectionFreeCD = var;
    }
    public void SetLastResurrctionCDUpdateTime(int var)
    {
        this.lastResurrcetionCDUpdateTime = var;
    }

	private void LoadResurrectionFreeCD()
	{
        if (ClientMgr.useNet && ClientMgr.useNetPD)
        {
            resurrectionFreeCD = PlayerData.Inst.GetPlayerData().Player_ResurrectionFreeCD;
            lastResurrcetionCDUpdateTime = PlayerData.Inst.GetPlayerData().Player_LastResurrctionCDUpdateTime;
        }
        else
        {
            // The local format is "cd,lastUpdateTime", for example "120,5000". Any other field
            // count keeps the current values.
            string[] data = playerData.GetWithDecrypt(DataKey.ResurrectionFreeCD).Split(',');
            if (data.Length == 2)
            {
                resurrectionFreeCD = int.Parse(data[0]);
                lastResurrcetionCDUpdateTime = int.Parse(data[1]);
            }
        }
	}

	private void SaveResurrectionFreeCD()
	{
        playerData.SaveWithEncrypt(DataKey.ResurrectionFreeCD, resurrectionFreeCD + "," + lastResurrcetionCDUpdateTime);
	}
	#endregion

	/// <summary>
	/// 测试用接口
	/// </summary>
	public void ClearCommodityCD()
	{
		foreach (CommodityCD cd in cdList)
		{
			cd.leftCD = 0;
		}
		SaveData();
	}

	/// <summary>
	/// 获取剩余的cd时间 秒
	/// </summary>
	public int GetCommodityCD(int shopItemId)
	{
		// An item without an entry has no cooldown, so 0 is returned.
		int cd = 0;
		CommodityCD item = cdList.Find(s => s.id == shopItemId);
		if (item != null)
		{
			cd = item.leftCD;
		}
		return cd;
	}

	public void SetCommodityCD(int shopItemId)
	{
		Tab_ShopItem item = TableManager.GetShopItemByID(shopItemId);
		// Items whose table cooldown is 0 get no entry. CoolDown is multiplied by 60 to give
		// seconds, so 5 gives 300. Nothing is saved here; BuyCommodity saves afterwards.
		if (item.CoolDown > 0)
		{
			// Reusing an existing entry keeps one entry per item id, so the Find in GetCommodityCD
			// sees the restarted timer.
			CommodityCD cd = cdList.Find(s => s.id == shopItemId);
			//已经含有改条目
			if (cd != null)
			{
				cd.lastUpdateTime = GlobalFunction.GetCurrentTimeSenconds();
				cd.leftCD = item.CoolDown * 60;
			}
			else
			{
				cdList.Add(new CommodityCD(item.ID, item.CoolDown * 60, GlobalFunction.GetCurrentTimeSenconds()));
			}
		}
	}

	public void UpdateCommodityCD()
	{
		foreach (CommodityCD cd in cdList)
		{
			// Each entry is a class instance, so the ref arguments update the objects held in the
			// list itself.
			GlobalFunction.UpdateCDTime(ref cd.leftCD, ref cd.lastUpdateTime);
		}
		SaveData();
	}

	private string CDListToString()
	{
		// Two entries give "101,300,5000|102,0,4800", and an empty list gives an empty string.
		string str = string.Empty;
		for (int i = 0; i < cdList.Count; i++)
		{
			str += cdList[i].ToDataString();
			if (i != cdList.Count - 1)
			{
				str += "|";
			}
		}
		return str;
	}

	private void CDListFromString(string str)
	{
		cdList.Clear();
		// Empty pieces are dropped, so an empty stored string yields an empty list.
		string[] slotInfos = str.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
		for (int i = 0; i < slotInfos.Length; i++)
		{
			CommodityCD info = new CommodityCD();
			info.FromDataString(slotInfos[i]);
			cdList.Add(info);
		}
	}

	private void CDListFromShopItemCDList()
	{
		cdList.Clear();
		ProtoMsg.ShopItemCD_ ShopItemCDList = PlayerData.Inst.GetShopItemCDList();
		for (int i = 0; i < ShopItemCDList.ShopItemCDList.Count; i++)
		{
			CommodityCD info = new CommodityCD();
			info.FromDataList(ShopItemCDList.ShopItemCDList[i]);
            cdList.Add(info);
		}
	}

	/// <summary>
	/// 购买物品
	/// </summary>
	/// <param name="shopItemId"></param>
	/// <returns></returns>
	public bool BuyCommodity(int shopItemId)
	{
		Tab_ShopItem item = TableManager.GetShopItemByID(shopItemId);

		//无条件增加累计充值金额
		playerData.SaveAlreadyRechargeRMB(item.SellPrice);

		bool success = false;

		// Types other than these four leave success false.
		switch ((ShopItemType)item.ItemType)
		{
			// Premium currency is granted with no balance check, and the purchase also marks the
			// buyer as a paying player.
			case ShopItemType.HC:
				playerData.AddHC(item.SellNum);
				//买钻石也算充值玩家
				playerData.playerShop.SetIsRmbPlayer();
				success = true;
				break;
			case ShopItemType.Gold:
				// The price is deducted in HC only when the balance covers it, and then SellNum
				// units are granted. Otherwise nothing changes and success stays false.
				if (playerData.HC >= item.SellPrice)
				{
					playerData.SubHC(item.SellPrice);
					playerData.AddGold(item.SellNum);

					// The analytics event is sent only when the DataEye switch is on.
					if (ClientMgr.useDataEye)
					{
						string em = "购买" + item.SellPrice.ToString() + "金币";
						SDKManager.GetInstance().Event(em);
					}
					success = true;
				}
				break;
			case ShopItemType.Strength:
				if (playerData.HC >= item.SellPrice)
				{
					playerData.SubHC(item.SellPrice);
					PlayerStrength.Inst().AddStrength(item.SellNum);
					if (ClientMgr.useDataEye)
					{

						string em = "购买" + item.SellPrice.ToString() + "体力";
						SDKManager.GetInstance().Event(em);
					}
					success = true;
				}
				break;
			case ShopItemType.SweepTicket:
				if (PlayerData.Inst.HC >= item.SellPrice)
				{
					playerData.SubHC(item.SellPrice);
					playerData.playerItem.AddSweepTicket(item.SellNum);
					if (ClientMgr.useDataEye)
					{
						string em = "购买" + item.SellPrice.ToString() + "扫荡卷";
						SDKManager.GetInstance().Event(em);
					}
					success = true;
				}
				break;
		}

		//买成功
		if (success)
		{
			// The cooldown starts only after a successful purchase, and SavePlayerData then
			// persists the player.
			SetCommodityCD(shopItemId);
			playerData.SavePlayerData();
		}

		return success;
	}


	public void SaveData()
	{
		// The flag is stored as 1 or 0 to match the integer comparison in LoadData.
		playerData.SaveWithEncrypt(DataKey.IsRmbPlayer, isRmbPlayer ? 1 : 0);
		playerData.SaveWithEncrypt(DataKey.ShopItemCD, CDListToString());

		//保存复活Cd
		SaveResurrectionFreeCD();
	}

	public void LoadData()
	{
        if (ClientMgr.useNet && ClientMgr.useNetPD)
        {
            // In networked mode the flag and cooldowns come from server-supplied data. The local
            // branch decrypts the same values.
            isRmbPlayer = PlayerData.Inst.GetPlayerData().Player_IsRmb == 1;
            CDListFromShopItemCDList();
        }
        else
        {
            isRmbPlayer = playerData.GetIntValueWithDecrypt(DataKey.IsRmbPlayer, 0) == 1;
            CDListFromString(playerData.GetWithDecrypt(DataKey.ShopItemCD));
        }
		// The revival cooldown has its own split between networked and local loading.
		LoadResurrectionFreeCD();
	}

	/// <summary>
	/// Unlike SetIsRmbPlayer, this setter does not save.
	/// </summary>
	public void SetIsRmb(bool isrmb)
	{
		isRmbPlayer = isrmb;
	}

	//获取复活石消耗
	public static int GetResurrectionCostByTime(int time)
	{
		// The revival config holds one group of three values for each revival count n: index 3n-2
		// is the skill, 3n-1 the text and 3n the cost. For n = 2 the cost is read at index 6.
		// Counts outside 1 to 3 return 0.
		int cost = 0;
		switch (time)
		{
			case 1:
				cost = Global.GetGameConfigInt(Global.GameConfigType.ResurrectionConfig, 3);
				break;
			case 2:
				cost = Global.GetGameConfigInt(Global.GameConfigType.ResurrectionConfig, 6);
				break;
			case 3:
				cost = Global.GetGameConfigInt(Global.GameConfigType.ResurrectionConfig, 9);
				break;
		}
		return cost;
	}

	public static int GetResurrectionSkillByTime(int time)
	{
		int cost = 0;
		switch (time)
		{
			case 1:
				// Reads the skill value at 1, 4 or 7, and returns 0 outside counts 1 to 3.
				cost = Global.GetGameConfigInt(Global.GameConfigType.ResurrectionConfig, 1);
				break;
			case 2:
				cost = Global.GetGameConfigInt(Global.GameConfigType.ResurrectionConfig, 4);
				break;
			case 3:
				cost = Global.GetGameConfigInt(Global.GameConfigType.ResurrectionConfig, 7);
				break;
		}
		return cost;
	}

	public static int GetResurrectionTextByTime(int time)
	{
		int cost = 0;
		switch (time)
		{
			case 1:
				// Reads the text value at 2, 5 or 8, and returns 0 outside counts 1 to 3.
				cost = Global.GetGameConfigInt(Global.GameConfigType.ResurrectionConfig, 2);
				break;
			case 2:
				cost = Global.GetGameConfigInt(Global.GameConfigType.ResurrectionConfig, 5);
				break;
			case 3:
				cost = Global.GetGameConfigInt(Global.GameConfigType.ResurrectionConfig, 8);
				break;
		}
		return cost;
	}
}
