/*
 * Keeps each character's equipped skill books, three active and six passive slots, and records
 * which extra slots were bought. Each character is addressed by a 1-based key. The per-character
 * lists live in the Characte* collections at index key-1. initiativeSkillBookInfo and
 * passiveSkillBookInfo refer to the selected character's lists, so edits made through them change
 * that character's entry. Init loads active data, then passive data (which needs the purchase
 * lists the active load creates), pads short lists, auto-equips owned unlocked skills into free
 * enabled slots, and saves. A slot becomes usable through the character's level from config or
 * through purchase, and passive purchases are kept only in the first list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using VelbeRio.Table;

/// <summary>
/// 记录玩家技能栏的9个技能
/// </summary>
public class PlayerSkill
{
    /// <summary>
    /// These caps bound the slot loops, the padding of short lists and the purchase checks.
    /// </summary>
    public const int MaxInitiativeSkillNum = 3;
    public const int MaxPasstiveSkillNum = 6;

	private PlayerData playerData;

	/// <summary>
	/// 玩家当前选择角色的技能id(方便人机测)
	/// </summary>
	public int NowSkillID;

	/// <summary>
	/// Init fills this and the next three ids from playerItem.normalItem entries 0 to 3, in order.
	/// </summary>
	public int normalAttackItemId;

	public int dodgeItemId;
    public int dodgeItemId2;

	public int bigSkill;

	/// <summary>
	/// 当前装备的主动技能（3个）
	/// </summary>
	public List<ItemBookInfo> initiativeSkillBookInfo = new List<ItemBookInfo>();
	/// <summary>
	/// Holds one list per character at index key-1. initiativeSkillBookInfo points at one of these
	/// lists rather than a copy.
	/// </summary>
	public List<List<ItemBookInfo>> CharacteinitiativeSkillBook = new List<List<ItemBookInfo>>();
	/// <summary>
	/// 当前装备的被动技能（6个）
	/// </summary>
	public List<ItemBookInfo> passiveSkillBookInfo = new List<ItemBookInfo>();
	public List<List<ItemBookInfo>> CharactePassiveSkillBook = new List<List<ItemBookInfo>>();
	/// <summary>
	/// 重新排序并排出空位置后的被动技能（作用：本地战斗用）
	/// </summary>
	public List<ItemBookInfo> passtiveSkillListExchanged = new List<ItemBookInfo>();

	/// <summary>
	/// 当前购买过的主动技能栏信息
	/// </summary>
	private List<int> buyInitiativeSlot = new List<int>();
	/// <summary>
	/// Holds the active slots each character has bought, as 0-based slot positions.
	/// </summary>
	public List<List<int>> CharacteBuyInitiativeSlot = new List<List<int>>();
	/// <summary>
	/// 当前购买过的被动技能栏信息
	/// </summary>
	private List<int> buyPasstiveSlot = new List<int>();
	/// <summary>
	/// Only entry 0 is read or written. It holds 1-based passive slot numbers and is shared by all
	/// characters.
	/// </summary>
	public List<List<int>> CharacteBuyPasstiveSlot = new List<List<int>>();

	//封装成字符串
	private string SkillInfoToString(List<ItemBookInfo> list)
	{
		// Empty slots are written as 0 so that positions survive a save, for example [12, blank,
		// 30] gives "12,0,30".
		string infoString = string.Empty;
		for (int i = 0; i < list.Count; i++)
		{
			int itemBookId = 0;
			if (list[i].itemBookId != 0)
			{
				itemBookId = list[i].itemBookId;
			}
			infoString += itemBookId;
			if (i != list.Count - 1)
			{
				infoString += ",";
			}
		}
		return infoString;
	}

	private void SkillInfoFromString(string str, List<ItemBookInfo> list)
	{
		list.Clear();
		// Empty pieces are removed, so an empty string gives an empty list that
		// InitInitiativeSkill or InitPasstiveSkill later pads. A 0 keeps its position as a blank
		// ItemBookInfo, and int.Parse throws if a piece is not a number.
		string[] ids = str.Split(new char[] { ',' },StringSplitOptions.RemoveEmptyEntries);
		for (int i = 0; i < ids.Length; i++)
		{
			int id = int.Parse(ids[i]);
			if (id > 0)
			{
				list.Add(playerData.playerItem.GetItemBookInfoByID(id));
			}
			else
			{
				list.Add(new ItemBookInfo());
			}
		}
	}
    /// <summary>
    /// Works the same way, but looks each book up in the character identified by key.
    /// </summary>
    private void SkillInfoFromString(string str, List<ItemBookInfo> list, int key)
    {
        list.Clear();
        string[] ids = str.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < ids.Length; i++)
        {
            int id = int.Parse(ids[i]);
            if (id > 0)
            {
                list.Add(playerData.playerItem.GetItemBookInfoByID(id, key));
            }
            else
            {
                list.Add(new ItemBookInfo());
            }
        }
    }

    //键值0：主动技能 1：被动技能
    private void SkillInfoFromList(SkillInfoType type, List<ItemBookInfo> list, int key)
    {
        list.Clear();
        switch ((int)type)
        {
            case (int)SkillInfoType.InitiativeSkill:
                {
                    // Reads the server data of the selected character at selectTempId - 1.
                    // Positions past the stored slot count get blank entries up to the cap.
                    ProtoMsg.CharacterAttributeBack_ list_ = PlayerData.Inst.GetCharacterAttributeList();
                    ProtoMsg.CharacterAttributeYW_ characterAttribute = list_.CharacterAttributeList[PlayerData.Inst.selectTempId - 1];
                    int slotNum = characterAttribute.InitiativeSlot.Count;
                       
                    for (int i = 0; i < MaxInitiativeSkillNum; i++)
                    {
                       
                        if (slotNum > 0 && slotNum > i)
                        {
                            ProtoMsg.SlotInfo_ slotInfo_ = characterAttribute.InitiativeSlot[i];
                            if (slotInfo_.saveId > 0)
                            {
                                list.Add(playerData.playerItem.GetItemBookInfoBySaveID(slotInfo_.saveId, key));
                            }
                        }
                        else
                        {
                            list.Add(new ItemBookInfo());
                        }
                    }
                }
                break;

            case (int)SkillInfoType.PasstiveSkil:
                {
                    ProtoMsg.CharacterAttributeBack_ list_ = PlayerData.Inst.GetCharacterAttributeList();
                    ProtoMsg.CharacterAttributeYW_ characterAttribute = list_.CharacterAttributeList[PlayerData.Inst.selectTempId - 1];
                    int slotNum = characterAttribute.PasstiveSlot.Count;
                        

                    for (int i = 0; i < MaxPasstiveSkillNum; i++)
                    {
                        
                        if (slotNum > 0 && slotNum > i)
                        {
                            ProtoMsg.SlotInfo_ slotInfo_ = characterAttribute.PasstiveSlot[i];
                            if (slotInfo_.saveId > 0)
                            {
                                list.Add(playerData.playerItem.GetItemBookInfoBySaveID(slotInfo_.saveId, key));
                            }
                        }
                        else
                        {
                            list.Add(new ItemBookInfo());
                        }
                    }
                }
                break;

        }
        
    }

    /// <summary>
    /// The key is 1-based. This points the current lists at that character's lists, and
    /// RecoverSkillBookInfo points them back at the selected character.
    /// </summary>
    public void loadSkillByKey(int key)
    {
        initiativeSkillBookInfo = CharacteinitiativeSkillBook[key - 1];
        passiveSkillBookInfo = CharactePassiveSkillBook[key - 1];
    }
    public void RecoverSkillBookInfo()
    {
        initiativeSkillBookInfo = CharacteinitiativeSkillBook[PlayerData.Inst.selectTempId - 1];
        passiveSkillBookInfo = CharactePassiveSkillBook[PlayerData.Inst.selectTempId - 1];
    }
	public void LoadISData()
	{	
		// On the first call the count check adds one list per pass, so index i exists before it is
		// used. Later calls find the count already matching and reuse the existing lists.
		for (int i = 0; i < TableManager.GetPlayerUnitAttributeCount(); i++)
		{
            if (CharacteinitiativeSkillBook.Count!= TableManager.GetPlayerUnitAttributeCount())
            {
                CharacteinitiativeSkillBook.Add(new List<ItemBookInfo>());
                CharacteBuyInitiativeSlot.Add(new List<int>());
                CharacteBuyPasstiveSlot.Add(new List<int>());
            }
            if (ClientMgr.useNet && ClientMgr.useNetPD)
            {
                SkillInfoFromList(SkillInfoType.InitiativeSkill, CharacteinitiativeSkillBook[i], (i + 1));
            }
            else
            {
                SkillInfoFromString(PlayerCharactersInfo.Inst().LoadEquInitiativeSkill(i + 1), CharacteinitiativeSkillBook[i], (i + 1));
            }

            // Networked mode skips loading bought slots from local data.
            if (ClientMgr.useNet && ClientMgr.useNetPD)
            {
                continue;
            }
            CharacteBuyInitiativeSlot[i] = GlobalFunction.StringToIntList(PlayerCharactersInfo.Inst().LoadBuyInitiativeSkillSlot(i + 1));
		}
        playerData.playerItem.RecoverinitiativeItemList();
		// NowSkillID must already be set, as Init does, because it is used here as a 1-based
		// index.
		initiativeSkillBookInfo = CharacteinitiativeSkillBook[NowSkillID - 1];
        // The current bought-slot list is read from its own global key, separately from the
        // per-character lists.
        buyInitiativeSlot = GlobalFunction.StringToIntList(PlayerData.Inst.GetWithDecrypt(DataKey.BuyInitiativeSkillSlot));
	}

    private List<List<int>> ListToCharacterSlotData(int type)
    {
        List<List<int>> list = new List<List<int>>();

        List<int> num = new List<int>();
        switch (type)
        {
            case 1:
                break;
            case 2:
                break;
        }
        return list;
    }

	public void LoadPSData()
	{
        for (int i = 0; i < TableManager.GetPlayerUnitAttributeCount(); i++)
        {
            if (CharactePassiveSkillBook.Count != TableManager.GetPlayerUnitAttributeCount())
            {
                CharactePassiveSkillBook.Add(new List<ItemBookInfo>());
            }
            if (ClientMgr.useNet && ClientMgr.useNetPD)
            {
                SkillInfoFromList(SkillInfoType.PasstiveSkil, CharactePassiveSkillBook[i], (i + 1));
            }
            else
            {
                SkillInfoFromString(PlayerCharactersInfo.Inst().LoadEquPassiveSkill(i + 1), CharactePassiveSkillBook[i], (i + 1));
            }
		}
		passiveSkillBookInfo = CharactePassiveSkillBook[NowSkillID - 1];
        buyPasstiveSlot = GlobalFunction.StringToIntList(PlayerData.Inst.GetWithDecrypt(DataKey.BuyPasstiveSkillSlot));
        // CharacteBuyPasstiveSlot is created in LoadISData, so LoadISData must run first. After
        // this line buyPasstiveSlot and entry 0 are the same list.
        CharacteBuyPasstiveSlot[0] = buyPasstiveSlot;
	}

	public void SaveISData()
	{
        // Writes the current list back under the selected character. Every character is then saved
        // under key i + 1.
        CharacteinitiativeSkillBook[NowSkillID - 1] = initiativeSkillBookInfo;

        for (int i = 0; i < CharacteinitiativeSkillBook.Count; i++)
        {
            PlayerCharactersInfo.Inst().SaveEquInitiativeSkill(SkillInfoToString(CharacteinitiativeSkillBook[i]), i + 1);
            PlayerCharactersInfo.Inst().SaveBuyInitiativeSkillSlot(GlobalFunction.IntListToString(CharacteBuyInitiativeSlot[i]), i + 1);
        }
        PlayerData.Inst.SaveWithEncrypt(DataKey.BuyInitiativeSkillSlot, GlobalFunction.IntListToString(buyInitiativeSlot));
	}

	public void SavePSData()
	{
		// Writes the current passive list back first, then saves each character's passive list
		// under key i + 1.
		CharactePassiveSkillBook[NowSkillID- 1] = passiveSkillBookInfo;
		for (int i = 0; i < CharactePassiveSkillBook.Count; i++)
		{
			PlayerCharactersInfo.Inst().SaveEquPassiveSkill(SkillInfoToString(CharactePassiveSkillBook[i]), i + 1);
		}
        PlayerData.Inst.SaveWithEncrypt(DataKey.BuyPasstiveSkillSlot, GlobalFunction.IntListToString(buyPasstiveSlot));
	}

	public void Init(PlayerData playerData)
	{
		this.playerData = playerData;

		//获取当前角色选择的key
		NowSkillID = playerData.selectTempId;

		// The order matters because LoadPSData indexes CharacteBuyPasstiveSlot, which LoadISData
		// creates.
		LoadISData();
		LoadPSData();

		// normalItem must hold at least four entries.
		normalAttackItemId = playerData.playerItem.normalItem[0].itemId;
		dodgeItemId = playerData.playerItem.normalItem[1].itemId;
        dodgeItemId2 = playerData.playerItem.normalItem[2].itemId;
		bigSkill = playerData.playerItem.normalItem[3].itemId;

		//放在这里初始化除了上面一些强迫症以外还有一个原因，那就是在玩家的技能栏为空时适时的装备技能
		InitInitiativeSkill();
		InitPasstiveSkill();

		// Saving right away persists the padded lists and any skills equipped automatically.
		SaveISData();
		SavePSData();
	}

	private void InitInitiativeSkill()
	{
        // Only characters whose list holds fewer than three entries are padded and auto-equipped.
        // Full lists stay as loaded.
        for (int i = 0; i < CharacteinitiativeSkillBook.Count; i++)
        {
            // Makes playerItem's initiativeItemBook belong to character i + 1 before it is walked
            // below.
            playerData.playerItem.LoadinitiativeItemByKey(i+1);
            if (CharacteinitiativeSkillBook[i].Count < MaxInitiativeSkillNum)
            {
                int count = CharacteinitiativeSkillBook[i].Count;
                for (int j = 0; j < (MaxInitiativeSkillNum - count); j++)
                {
                    CharacteinitiativeSkillBook[i].Add(new ItemBookInfo());
                }

           
                // Every book is offered in list order, and each call fills at most one empty slot,
                // so the first qualifying books take the free slots.
                foreach (ItemBookInfo item in playerData.playerItem.initiativeItemBook)
                {
                    CheckAutoEquipInitiativeSkill(item.itemBookId, i + 1, CharacteinitiativeSkillBook[i]);
                }
              
            }

        }
        playerData.playerItem.RecoverinitiativeItemList();
        initiativeSkillBookInfo =  CharacteinitiativeSkillBook[NowSkillID - 1];
	}

    public void CheckAutoEquipInitiativeSkill(int skillItemID)
    {
        // Works on the current character. It scans enabled slots in order and puts the skill in
        // the first empty one, as long as the skill is not already equipped, at least one is owned
        // (num > 0) and it is unlocked; it then stops. For example, with two enabled slots holding
        // [A, blank, blank], skill B goes to index 1 and index 2 stays blank.
        int skillSlotEnableCount = GetEnableInitiativeSkillSlotNum();
        for (int j = 0; j < skillSlotEnableCount; j++)
        {
            if (this.initiativeSkillBookInfo[j].itemBookId == 0)
            {
                ItemBookInfo itembook = playerData.playerItem.GetItemBookInfoByID(skillItemID);
                if (itembook != null)
                {
                    if (!this.initiativeSkillBookInfo.Exists(s => s.itemBookId == itembook.itemBookId) && itembook.itemInfo.num > 0
                        && itembook.itemInfo.isUnlock)
                    {
                        this.initiativeSkillBookInfo[j] = itembook;
                        break;
                    }
                }        
            }
        }
    }

    public void CheckAutoEquipInitiativeSkill(int skillItemID, int Key, List<ItemBookInfo> list)
    {
        // Applies the same rule to the given character's list, using that character's enabled slot
        // count and a book lookup by key.
        int skillSlotEnableCount = GetEnableInitiativeSkillSlotNum(Key);
        for (int j = 0; j < skillSlotEnableCount; j++)
        {
            if (list[j].itemBookId == 0)
            {
                ItemBookInfo itembook = playerData.playerItem.GetItemBookInfoByID(skillItemID, Key);
                if (itembook != null)
                {
                    if (!list.Exists(s => s.itemBookId == itembook.itemBookId) && itembook.itemInfo.num > 0
                        && itembook.itemInfo.isUnlock)
                    {
                        list[j] = itembook;
                        break;
                    }
                }
            }
        }
    }
    public void CheckAutoEquipPasstiveSkill(int skillItemID)
    {
        // Passive counterpart of the active auto-equip, limited by the current character's enabled
        // passive slot count.
        int passaiveSlotEnableCount = GetEnablePasstiveSkillSlotNum();
        for (int j = 0; j < passaiveSlotEnableCount; j++)
        {
            if (this.passiveSkillBookInfo[j].itemBookId == 0)
            {
                ItemBookInfo itembook = playerData.playerItem.GetItemBookInfoByID(skillItemID);
                if (itembook != null)
                {
                    if (!this.passiveSkillBookInfo.Exists(s => s.itemBookId == itembook.itemBookId) && itembook.itemInfo.num > 0
                        && itembook.itemInfo.isUnlock)
                    {
                        this.passiveSkillBookInfo[j] = itembook;
                        break;
                    }
                }
            }
        }
    }

    public void CheckAutoEquipPasstiveSkill(int skillItemID, int Key, List<ItemBookInfo> list)
    {
        // The enabled count here comes from the level stored for the given key.
        int skillSlotEnableCount = GetEnablePasstiveSkillSlotNum(Key);
        for (int j = 0; j < skillSlotEnableCount; j++)
        {
            if (list[j].itemBookId == 0)
            {
                ItemBookInfo itembook = playerData.playerItem.GetItemBookInfoByID(skillItemID);
                if (itembook != null)
                {
                    if (!list.Exists(s => s.itemBookId == itembook.itemBookId) && itembook.itemInfo.num > 0
                        && itembook.itemInfo.isUnlock)
                    {
                        list[j] = itembook;
                        break;
                    }
                }
            }
        }
    }

	private void InitPasstiveSkill()
	{
        // Pads each short list to six blank entries and then offers every passive book in
        // passtiveItemBook for auto-equip.
        for (int i = 0; i < CharactePassiveSkillBook.Count; i++)
        {
            int count = CharactePassiveSkillBook[i].Count;
            if (count < MaxPasstiveSkillNum)
            {
                for (int j = 0; j < (MaxPasstiveSkillNum - count); j++)
                {
                    CharactePassiveSkillBook[i].Add(new ItemBookInfo());
                }

                foreach (ItemBookInfo item in playerData.playerItem.passtiveItemBook)
                {
                    CheckAutoEquipPasstiveSkill(item.itemBookId, i + 1, CharactePassiveSkillBook[i]);
                }
            }
        }
            passiveSkillBookInfo = CharactePassiveSkillBook[NowSkillID - 1];
	}

	public void SetInitiativeSkill(int index, int itemBookId)
	{
		// An index at or beyond the enabled count is ignored with no signal. No ownership or
		// duplicate check is made here.
		if (index < GetEnableInitiativeSkillSlotNum())
		{
			initiativeSkillBookInfo[index] = playerData.playerItem.GetItemBookInfoByID(itemBookId);
		}
	}

    /// <summary>
    /// 装备被动技能
    /// </summary>
    /// <param name="index"></param>
    /// <param name="itemBookId"></param>
    /// <returns>返回是否成功</returns>
    public bool SetPasstiveSkill(int index, int itemBookId)
    {
        // Needs an enabled index and a pass from IfCanEquip. The change is held in memory until
        // SavePSData runs.
        if (index < GetEnablePasstiveSkillSlotNum() && IfCanEquip(index, itemBookId))
		{
			passiveSkillBookInfo[index] = playerData.playerItem.GetItemBookInfoByID(itemBookId);

            return true;
		}

        return false;
    }

	public void RemoveInitiativeSkill(int itemBookId)
	{
		ItemBookInfo info = playerData.playerItem.GetItemBookInfoByID(itemBookId);

		if (info != null)
		{
			// IndexOf is matched against the object returned by GetItemBookInfoByID, so it finds
			// slots filled through that same lookup. The slot becomes a blank entry so the list
			// keeps its length.
			int i = initiativeSkillBookInfo.IndexOf(info);
			if (i > -1)
			{
				initiativeSkillBookInfo[i] = new ItemBookInfo();
			}
		}
	}

	public void RemovePasstiveSkill(int itemBookId)
	{
		ItemBookInfo info = playerData.playerItem.GetItemBookInfoByID(itemBookId);

		if (info != null)
		{
			int i = passiveSkillBookInfo.IndexOf(info);
			if (i > -1)
			{
				passiveSkillBookInfo[i] = new ItemBookInfo();
			}
		}
	}


	

	/// <summary>
	/// 购买新的主动技能栏
	/// </summary>
	public int GetBuyInitiativeSlotCost()
	{
		// The price comes from SlotPrice config at the index of the next slot, which equals the
		// enabled count. For example, one enabled slot reads SlotPrice[1]; the price is 0 once all
		// three slots are enabled.
		int current = GetEnableInitiativeSkillSlotNum();

		//当前为3个最大的技能栏
		if (current >= MaxInitiativeSkillNum)
		{
			return 0;
		}

		int slot = Global.GetGameConfigInt(Global.GameConfigType.SlotPrice, current);
		return slot;
	}

	public void BuyInitiativeSlot()
	{
		int current = GetEnableInitiativeSkillSlotNum();

		//当前为3个最大的技能栏
		if (current >= MaxInitiativeSkillNum)
		{
			return;
		}

		int slot = GetBuyInitiativeSlotCost();

		// HC is spent only when it covers the price. The next position, index current, is then
		// recorded as bought for the selected character.
		if (playerData.HC >= slot)
		{
			playerData.SubHC(slot);
			//这样写的原因在于序列化int带*号不易识别
            CharacteBuyInitiativeSlot[PlayerData.Inst.selectTempId - 1].Add(current);
			playerData.SavePlayerData();
			SaveISData();
		}
	}

	public void BuyInitiativeSlotByRMB()
	{
		int current = GetEnableInitiativeSkillSlotNum();

		//当前为3个最大的技能栏
		if (current >= MaxInitiativeSkillNum)
		{
			return;
		}
		//这样写的原因在于序列化int带*号不易识别
        CharacteBuyInitiativeSlot[PlayerData.Inst.selectTempId - 1].Add(current);
		// Records and saves the same way as BuyInitiativeSlot, without checking or spending HC.
		playerData.SavePlayerData();
		SaveISData();
	}

	/// <summary>
	/// 购买技能（解锁）
	/// </summary>
	public void BuySkill(int ItemBookId)
	{
		int cost = 2;
		if (playerData.HC >= cost)
		{
			playerData.SubHC(cost);
			ItemBookInfo info = playerData.playerItem.GetItemBookInfoByID(ItemBookId);
			// This only sets isUnlock and does not equip the skill. Item data, player data and
			// active skill data are then saved.
			info.itemInfo.isUnlock = true;
			playerData.playerItem.SaveData();
			playerData.SavePlayerData();
			SaveISData();
		}
	}

	public void BuySkillByRMB(int ItemBookId)
	{
		ItemBookInfo info = playerData.playerItem.GetItemBookInfoByID(ItemBookId);
		info.itemInfo.isUnlock = true;
		playerData.playerItem.SaveData();
		playerData.SavePlayerData();
		SaveISData();
	}

    /// <summary>
    /// 购买被动栏（根据购买栏位）
    /// </summary>
    public int GetBuyPasstiveSlotCost(int slotIndex)
    {
        // Unlike the active version, the price is read by the requested slot number rather than by
        // the enabled count. It is 0 once all six slots are enabled.
        int current = GetEnablePasstiveSkillSlotNum();

        //当前为6个最大的技能栏
        if (current >= MaxPasstiveSkillNum)
        {
            return 0;
        }

        int slot = Global.GetGameConfigInt(Global.GameConfigType.SlotPrice, slotIndex);
        return slot;
    }
    /// <summary>
    /// 购买被动栏（根据购买栏位）
    /// </summary>
    public void BuyPasstiveSlot(int psindex)
    {
        int current = GetEnablePasstiveSkillSlotNum();

        //当前为6个最大的技能栏
        if (current >= MaxPasstiveSkillNum)
        {
            return;
        }

        int slot = GetBuyPasstiveSlotCost(psindex);

        if (playerData.HC >= slot)
        {
            playerData.SubHC(slot);
            // psindex is stored unchanged and compared with i + 1 in the slot counts, so it is a
            // 1-based slot number. buyPasstiveSlot is pointed at list 0 again so that SavePSData
            // writes the updated purchases.
            this.CharacteBuyPasstiveSlot[0].Add(psindex);
            buyPasstiveSlot = CharacteBuyPasstiveSlot[0];
            playerData.SavePlayerData();
            SavePSData();
        }
    }
	public void BuyPasstiveSlotByRMB(int psindex)
	{
		int current = GetEnablePasstiveSkillSlotNum();

		//当前为6个最大的技能栏
		if (current >= MaxPasstiveSkillNum)
		{
			return;
		}
		// Records and saves the same way as BuyPasstiveSlot, without checking or spending HC.
		this.CharacteBuyPasstiveSlot[0].Add(psindex);
        buyPasstiveSlot = CharacteBuyPasstiveSlot[0];
		playerData.SavePlayerData();
		SavePSData();
	}

	public int GetEnableInitiativeSkillSlotNum()
	{
		int num = 0;
        // Position i (0 to 2) counts if the level reaches its config unlock level or its 0-based
        // index was bought. For example, unlock levels 1, 10 and 20 with level 12 give 2, or 3 if
        // index 2 was bought.
        for (int i = 0; i < MaxInitiativeSkillNum; i++)
        {
			int unlockLevel = Global.GetGameConfigInt(Global.GameConfigType.InitiativeSkillSlotUnlockLevel, i);
			if (playerData.Level >= unlockLevel)
			{
				num++;
			}
            else if (CharacteBuyInitiativeSlot[PlayerData.Inst.selectTempId - 1].Contains(i))
			{
				num++;
			}
		}
		return num;
	}
    public int GetEnableInitiativeSkillSlotNum( int Key)
    {
        int num = 0;
        // Makes the same count using the level stored for character key.
        int playerlv = PlayerCharactersInfo.Inst().LoadLevelByKey(Key);
        for (int i = 0; i < MaxInitiativeSkillNum; i++)
        {
            int unlockLevel = Global.GetGameConfigInt(Global.GameConfigType.InitiativeSkillSlotUnlockLevel, i);
            if (playerlv >= unlockLevel)
            {
                num++;
            }
            else if (CharacteBuyInitiativeSlot[PlayerData.Inst.selectTempId - 1].Contains(i))
            {
                num++;
            }
        }
        return num;
    }
	public int GetEnablePasstiveSkillSlotNum()
	{
		int num = 0;
        // Position i counts if slot i + 1 was bought or the level reaches config entry i. Either
        // order of the two checks gives the same count.
        for (int i = 0; i < MaxPasstiveSkillNum; i++)
        {
            int unlockLevel = Global.GetGameConfigInt(Global.GameConfigType.PasstiveSkillSlotUnlockLevel, i);
            if (CharacteBuyPasstiveSlot[0].Contains(i + 1))
            {
                num++;
            }
            else if (playerData.Level >= unlockLevel)
            {
                num++;
            }
        }
		return num;
	}

	/// <summary>
	/// 判断购买的被动栏位是否已经解锁(购买 || 等级开启)
	/// </summary>
	/// <param name="slotId">1~6</param>
	/// <returns></returns>
	public bool CheckBuyPSSlotUnlock(int slotId)
	{
		bool unlock = false;
		// slotId (1 to 6) matches the 1-based purchase list, while the level config is read at
		// slotId - 1.
		if (CharacteBuyPasstiveSlot[0].Contains(slotId))
		{
			unlock = true;
		}
		else
		{
			unlock = this.CheckPSSlotUnlockByPlayerLevel(slotId);
		}
		return unlock;
	}

	/// <summary>
	/// 检查玩家等级开启栏位是否已经开启
	/// </summary>
	/// <param name="slotId">1~6</param>
	/// <returns></returns>
	public bool CheckPSSlotUnlockByPlayerLevel(int slotId)
	{
		int unlockLevel = Global.GetGameConfigInt(Global.GameConfigType.PasstiveSkillSlotUnlockLevel, slotId - 1);
		return playerData.Level >= unlockLevel;
	}

    public int GetEnablePasstiveSkillSlotNum(int key)
    {
        int num = 0;
        // Uses the level stored for character key instead of the current level.
        int playerlv = PlayerCharactersInfo.Inst().LoadLevelByKey(key);
        for (int i = 0; i < MaxPasstiveSkillNum; i++)
        {
            int unlockLevel = Global.GetGameConfigInt(Global.GameConfigType.PasstiveSkillSlotUnlockLevel, i);
            if (playerlv >= unlockLevel)
            {
                num++;
            }
            else if (CharacteBuyPasstiveSlot[0].Contains(i + 1))
            {
                num++;
            }
            
        }
        return num;
    }

    public static int GetCurMaxLv(ItemInfo info)
    {
        // Follows NextLvItem from the current row and returns the level of the last row reached,
        // stopping at the first row with Dekaron > 0. If the current row has Dekaron > 0 and
        // isDekaron is false, its own level is returned. For example, a chain 1 → 2 → 3 (Dekaron)
        // → 4 started at 1 gives 3.
        Tab_Item ci = info.itemData;
        if (info.itemData.Dekaron > 0 && info.isDekaron == false)
        {
            return ci.LV;
        }
        while (ci.NextLvItem > 0)
        {
            ci = TableManager.GetItemByID(ci.NextLvItem);
            if (ci.Dekaron > 0)
            {
                break;
            }
        }
        return ci.LV;
    }
    public static int GetPSCurMaxLv(Tab_Item info)
    {
        // Walks to the end of the chain with no Dekaron stop, so the example chain gives 4.
        Tab_Item ci = info;
        while (ci.NextLvItem > 0)
        {
            ci = TableManager.GetItemByID(ci.NextLvItem);
      
        }
        return ci.LV;
   }

    public bool IfCanEquip(int index, int itemBookId)
    {
        // A filled target slot is accepted at once, so the Brother check only guards empty slots.
        // Otherwise any equipped passive whose Brother matches the new book's Brother blocks it
        // and shows tip 31000.
        if (this.passiveSkillBookInfo[index].itembookInfo != null)
        {
            return true;
        }
        ItemBookInfo itembook = playerData.playerItem.GetItemBookInfoByID(itemBookId);
        for (int i = 0; i < this.passiveSkillBookInfo.Count; i++)
        {
            if(this.passiveSkillBookInfo[i].itembookInfo != null)
            {
                if (itembook.itembookInfo.Brother == this.passiveSkillBookInfo[i].itembookInfo.Brother)
                {
                    UITips.SetFailInfo(Global.GetString(31000));
                    return false;
                }
            }
            
        }
        return true;
    }
	
}
