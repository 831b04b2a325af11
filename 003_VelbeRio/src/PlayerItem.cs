/*
 * Keeps a player's item state: materials, four base skill items, one active-skill item list per
 * hero, a passive-skill item list shared by all heroes, and the "item book" lists that tie each
 * table chain row to its saved item. LoadData fills the item lists from server messages or from
 * encrypted local storage; InitItemBooks then walks each table chain, reuses the saved item with
 * the same SaveID or creates and appends a default one, and SaveData writes everything back in
 * offline mode only. Upgrade, exchange and breakthrough calls check gold and materials, spend
 * them, re-point the item at its next-level row and save. initiativeItem and initiativeItemBook
 * are not separate lists: they alias the selected hero's entries in CharacterinitiativeItem and
 * CharacterinitiativeItemBook and are re-pointed by LoadinitiativeItemByKey and
 * RecoverinitiativeItemList. Pre-battle ready items, sweep tickets and passive-skill attribute
 * totals are handled here as well.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoMsg;
using UnityEngine;
using VelbeRio.Table;

public partial class PlayerItem
{
    /// <summary>
    /// Set by Init. Many members use the PlayerData.Inst singleton instead of this field, so both
    /// must refer to the same player.
    /// </summary>
    PlayerData playerData;


    //1常规2秘籍物品3技能升级绝学4被动技能升级绝学
    public List<ItemInfo> materialItem = new List<ItemInfo>();
    /// <summary>
    /// Rebuilt by InitNormalSkillItem as four entries read from table indices 0 to 3.
    /// HandleSkillDekaron advances entry 0 only.
    /// </summary>
    public List<ItemInfo> normalItem = new List<ItemInfo>();
    /// <summary>
    /// Alias of CharacterinitiativeItem[hero id - 1], so anything appended through it lands in that
    /// hero's list.
    /// </summary>
    public List<ItemInfo> initiativeItem = new List<ItemInfo>();
    /// <summary>
    /// One list per row of the player unit attribute table, in the order LoadData creates them.
    /// Index i belongs to hero id i + 1.
    /// </summary>
    public List<List<ItemInfo>> CharacterinitiativeItem = new List<List<ItemInfo>>();
    /// <summary>
    /// Shared by every hero. The two-argument InitItemBook finds entries here by SaveID and appends
    /// any that are missing, and SavePS, SaveData and the exchange path persist it.
    /// </summary>
    public List<ItemInfo> passtiveItem = new List<ItemInfo>();

    /// <summary>
    /// Alias of CharacterinitiativeItemBook[hero id - 1], in the same way initiativeItem aliases
    /// the item lists.
    /// </summary>
    public List<ItemBookInfo> initiativeItemBook = new List<ItemBookInfo>();
    /// <summary>
    /// Filled by InitItemBooks with one book list per hero, each built from that hero's
    /// UniqueSkillBook chain.
    /// </summary>
    public List<List<ItemBookInfo>> CharacterinitiativeItemBook = new List<List<ItemBookInfo>>();
    /// <summary>
    /// Built from hero 2's PassiveSkillBook chain only, so every hero shares one passive chain.
    /// </summary>
    public List<ItemBookInfo> passtiveItemBook = new List<ItemBookInfo>();

    /// <summary>
    /// Hero id taken from selectTempId at Init. It is 1-based, so it is used as NowSkillID - 1 when
    /// indexing the per-hero lists.
    /// </summary>
    public int NowSkillID = 0;
    /// <summary>
    /// Bought pre-battle items. ResetBattleReady copies them into the Temp fields and clears them,
    /// and GetFixedBattleReadyEffect reads only FixedReadyItemListTemp.
    /// </summary>
    public int RandomReadyItem { get; private set; }
    public int RandomReadyItemTemp;
    public List<int> FixedReadyItemList = new List<int>();
    public List<int> FixedReadyItemListTemp = new List<int>();

    //已经达到解锁条件，但是没点击查看详情的技能
    public List<ItemBookInfo> initiativeAndPasstiveItemBookUnlockTemp = new List<ItemBookInfo>();
    //一键解锁时，新解锁的技能
    public List<ItemBookInfo> newSkillTemp = new List<ItemBookInfo>();

    //新解锁技能秘籍id表
    List<int> newSkillItemList = new List<int>();
    //属性加成
    List<int> attributePlusList = new List<int>();

    //途中装备的被动技能的列表 用于记录选中英雄后 此时装备的被动技能的属性加成总和
    List<ItemBookInfo> TempEquiptedPSList = new List<ItemBookInfo>();


    /// <summary>
    /// Compared as an int against Tab_ItemBook.SaveType, so the declaration order (None = 0,
    /// Material = 1 and so on) must match the table values.
    /// </summary>
    public enum ItemSaveType
    {
        None,
        Material,       //材料，为了方便编表，使每个id类型一样，设共享同一张表
        NormalSkill,    //普通技能
        InitiativeSkill,    //主动技能
        PasstiveSkill,  //被动技能
    }

    /// <summary>
    /// NONE is what callers get when a check cannot run at all, for example an unknown item id in
    /// the buy methods or an item already owned in the exchange path.
    /// </summary>
    public enum UpgradeResult
    {
        NONE =0,
        OK,
        NO_MONEY,   //金钱不足
        NO_METERIAL,//材料不足   
        NEED_DEKARON,   //需要突破
        MAX_LEVEL,      //满级,已锁死
        OVER_PLAYER_LEVEL,      //被动技能等级超出人物等级禁止升级
    }

    //升级目标类型状态  
    public enum BeGoingPSUpgradeType
    {
        NONE, 
        LEVEL_UP,   //升级
        PHASE_UP,    //升阶
    }

    /// <summary>
    /// Returned by PSUpgradeCurState. RELATIVE values mean the next row changes Rank, ABSOLUTE
    /// values mean the chain ends, and CONTINUE means the next row keeps both Rank and SaveID.
    /// </summary>
    public enum E_PSUpgradeCurState
    {
        NONE,
        LEVEL_RELATIVE_MAX,     //升级相对满级
        LEVEL_ABSOLUTE_MAX,     //升级绝对满级
        
        PHASE_RELATIVE_MAX,     //升阶相对满级
        PHASE_ABSOLUTE_MAX,     //升阶绝对满级

        CONTINUE,               //连续状态
    }

    /// <summary>
    /// The order matters. LoadData must fill the item lists before InitItemBooks matches book rows
    /// against them by SaveID, and SaveData then persists any default items InitItemBook appended.
    /// </summary>
    public void Init(PlayerData playerData)
    {
        this.playerData = playerData;
        NowSkillID = playerData.selectTempId;
        LoadData();
        InitNormalSkillItem();
        InitItemBooks();    
        SaveData();
    }

    //初始化常规技能们
    private void InitNormalSkillItem()
    { 
        // Whatever LoadData read into normalItem is discarded here. The four base skills are
        // always rebuilt from the table with count 1 and the flag set to true.
        normalItem.Clear();
        Tab_PlayerUnitAttribute tp = TableManager.GetPlayerUnitAttributeByID(playerData.selectTempId);
        ItemInfo ii = new ItemInfo();
        ii.Init(tp.GetBaseSkillItembyIndex(0), 1, true);
        normalItem.Add(ii);
        ii = new ItemInfo();
        ii.Init(tp.GetBaseSkillItembyIndex(1), 1, true);
        normalItem.Add(ii);
        ii = new ItemInfo();
        ii.Init(tp.GetBaseSkillItembyIndex(2), 1, true);
        normalItem.Add(ii);
        ii = new ItemInfo();
        ii.Init(tp.GetBaseSkillItembyIndex(3), 1, true);
        normalItem.Add(ii);
    }

    //初始化秘籍们
    public void InitItemBooks(bool isSetPassData = false)
    { 
        //主动技能秘籍
        for (int i = 0; i < CharacterinitiativeItem.Count; i++)
        {
            // Hero ids are 1-based, so loop index i reads the table row for hero i + 1, whose
            // UniqueSkillBook is the first book id of that hero's chain.
            Tab_PlayerUnitAttribute tp2 = TableManager.GetPlayerUnitAttributeByID(i + 1);
            // A new list is appended for each hero, and InitItemBook clears entry i before
            // refilling it.
            CharacterinitiativeItemBook.Add(new List<ItemBookInfo>());
            InitItemBook(tp2.UniqueSkillBook, CharacterinitiativeItemBook[i], CharacterinitiativeItem[i]);
            //由于换英雄时PlayerData的initiativeItem对象地址直接引用的是CharacterinitiativeItem[sth]，所以判断解锁时直接用initiativeItem就能检测全英雄的系统解锁
            CheckISUnlock();
            // CheckPSUnlock empties newSkillItemList and saves it on every pass. Its call into
            // CheckUnlock with false never unlocks anything, so no further save follows.
            CheckPSUnlock();
        }

        //被动技能秘籍
        passtiveItemBook.Clear();
        // Any passive item appended by InitItemBook is added to the end of passtiveItem.
        InitItemBook(TableManager.GetPlayerUnitAttributeByID(2).PassiveSkillBook, passtiveItemBook);
        // Drops saved passive items beyond the chain length. For example, 7 items and 5 books
        // removes 2 items starting at index 5; with equal counts RemoveRange removes nothing.
        if (passtiveItem.Count >= passtiveItemBook.Count)
        {
            passtiveItem.RemoveRange(passtiveItemBook.Count, passtiveItem.Count - passtiveItemBook.Count);
        }
        // When the flag is set, books are re-linked to items by position, book i to item i, rather
        // than by SaveID.
        if (isSetPassData)
        {
            for (int i = 0; i < passtiveItemBook.Count; i++)
            {
                if (i >= passtiveItem.Count)
                    break;
                passtiveItemBook[i].itemInfo = passtiveItem[i];
            }
        }

        // Points the aliases at the selected hero. NowSkillID must be between 1 and the hero
        // count.
        initiativeItem = CharacterinitiativeItem[NowSkillID - 1];
        initiativeItemBook = CharacterinitiativeItemBook[NowSkillID - 1];
    }

    //保存的是否解锁
    public void InitItemBook(int startId, List<ItemBookInfo> list)
    {
        // Follows the chain through NextItemBook until GetItemBookByID returns null. Each row
        // becomes one ItemBookInfo, appended in chain order.
        list.Clear();
        Tab_ItemBook ib = TableManager.GetItemBookByID(startId);
        while (ib != null)
        {
            ItemBookInfo ibi = new ItemBookInfo();
            ibi.itemBookId = ib.ID;
            ibi.itembookInfo = ib;
            ItemInfo itemInfo = null;
            if (ib.SaveType == (int)ItemSaveType.PasstiveSkill)     //被动技能
            {
                // Only passive rows reuse saved progress. Find returns the first item whose row
                // shares this SaveID.
                itemInfo = passtiveItem.Find(s => s.itemData.SaveID == ib.SaveID);
            }
            if (itemInfo == null)
            {
                itemInfo = new ItemInfo();
                // The new item starts at the chain's FristItem with DefaultHasFristItem as its
                // count, and it is unlocked when the row's IsLock is 0.
                itemInfo.Init(ib.FristItem, ib.DefaultHasFristItem, ib.IsLock == 0 ? true : false);
                if (ib.SaveType == (int)ItemSaveType.PasstiveSkill)     //被动技能
                {
                    // Only passive rows are appended to passtiveItem, so only they get saved.
                    // Items for other row types exist only in the book entry.
                    passtiveItem.Add(itemInfo);
                }
            }
            ibi.itemInfo = itemInfo;
            // itemId is a cached copy. Every path that re-Inits itemInfo must refresh it, as
            // HandleSkillDekaron and the upgrade path do.
            ibi.itemId = itemInfo.itemId;
            list.Add(ibi);
            ib = TableManager.GetItemBookByID(ib.NextItemBook);
        }
    }


    //获取保存的技能是否解锁
    public void InitItemBook(int startId, List<ItemBookInfo> list, List<ItemInfo> initItem)
    {
        // Same walk as the two-argument overload, but InitiativeSkill rows are matched and stored
        // in the given per-hero list instead of passtiveItem.
        list.Clear();
        Tab_ItemBook ib = TableManager.GetItemBookByID(startId);
        while (ib != null)
        {
            ItemBookInfo ibi = new ItemBookInfo();
            ibi.itemBookId = ib.ID;
            ibi.itembookInfo = ib;
            ItemInfo itemInfo = null;
            if (ib.SaveType == (int)ItemSaveType.InitiativeSkill)     //主动技能
            {
                itemInfo = initItem.Find(s => s.itemData.SaveID == ib.SaveID);
            }
            if (itemInfo == null)
            {
                itemInfo = new ItemInfo();
                itemInfo.Init(ib.FristItem, ib.DefaultHasFristItem, ib.IsLock == 0 ? true : false);
                if (ib.SaveType == (int)ItemSaveType.InitiativeSkill)     //主动技能
                {
                    initItem.Add(itemInfo);
                }
            }
            ibi.itemInfo = itemInfo;
            ibi.itemId = itemInfo.itemId;
            list.Add(ibi);
            ib = TableManager.GetItemBookByID(ib.NextItemBook);
        }
    }


    //查找秘籍 解锁并保存
    public void CheckISUnlock()
    {
        // Only the current hero's active book is checked. When anything unlocks, SaveData runs
        // before the playerSkill active-skill load and save calls.
        bool isAllSave = CheckUnlock(initiativeItemBook, true);

        if (isAllSave)
        {
            this.SaveData();
            playerData.playerSkill.LoadISData();
            playerData.playerSkill.SaveISData();
        }
    }

    public void CheckPSUnlock()
    {
        // Every call empties the new-skill marks and saves the empty list.
        ClearNewMark();

        bool isAllSave = CheckUnlock(passtiveItemBook, false);

        if (isAllSave)
        {
            this.SaveData();
            playerData.playerSkill.LoadPSData();
            playerData.playerSkill.SavePSData();
        }
    }

    //检查是否有未解锁的 达到解锁条件的技能
    private bool CheckUnlock(List<ItemBookInfo> list, bool isInitiative)
    {
        // Acts only when isInitiative is true. A passive list always returns false. Example:
        // UnlockLevel 10 and PlayerData.Inst.Level 12 unlock the skill, add its book id to the new
        // marks and ask playerSkill to auto-equip it.
        bool isSave = false;
        foreach (ItemBookInfo ibi in list)
        {
            if (!ibi.itemInfo.isUnlock && isInitiative)    //主动技能
            {
                //达成解锁条件-人物等级修为解锁的技能-就自动解锁
                if (ibi.itembookInfo.UnlockLevel <= PlayerData.Inst.Level)       //自动解锁
                {
                    //人物等级修为解锁的技能达成解锁条件自动解锁的技能
                    ibi.itemInfo.isUnlock = true;
                    //休闲玩法英雄新密籍保存
                    newSkillItemList.Add(ibi.itemBookId);
                    // The return value tells the caller whether anything changed and must be
                    // saved. This method does not save by itself.
                    isSave = true;

                    //主动技能发生改变，尝试自动充能
                    playerData.playerSkill.CheckAutoEquipInitiativeSkill(ibi.itemBookId);
                }
            }
        }
        return isSave;
    }

    //秘籍技能突破
    public void HandleSkillDekaron(int itemBookId)
    {
        //突破完绝学等级满级，不用CheckUnlock检查有无满足解锁条件技能
        ItemBookInfo ibi = GetItemBookInfoByID(itemBookId);
        // A skill that is already broken through skips the whole block, but SaveData below still
        // runs. GetItemBookInfoByID searches only the current hero's active list and the passive
        // list.
        if (!ibi.itemInfo.isDekaron)
        {
            // Read before the Init below, because Init swaps itemData to the next level's row,
            // which has a different Dekaron id.
            Tab_SkillDekaron tsd = TableManager.GetSkillDekaronByID(ibi.itemInfo.itemData.Dekaron);
            ibi.itemInfo.isDekaron = true;
            ItemInfo it = ibi.itemInfo;
            // Init replaces the row with the next level, count 1, unlocked, and clears isDekaron,
            // so a later level with its own breakthrough needs that breakthrough again.
            it.Init(it.itemData.NextLvItem, 1, true);
            // it is the same object as ibi.itemInfo, so this assignment changes nothing. The
            // cached itemId does need the refresh on the next line.
            ibi.itemInfo = it;
            ibi.itemId = it.itemId;

            //常规技能
            if (normalItem[0].itemData.NextLvItem > 0)
            {
                Tab_Item ti = TableManager.GetItemByID(normalItem[0].itemData.NextLvItem);
                if (ti != null)
                {
                    normalItem[0].Init(normalItem[0].itemData.NextLvItem, 1, false);
                }
            }

            // Reward types 1 to 6 map to attribute slots 0 to 5 in attributePlusList. Example:
            // type 3 with number 5 adds 5 to LILIANG, slot 2. Zero, negative and other types are
            // skipped.
            for (int i = 0; i < tsd.GetRewardTypeCount(); i++)
            {
                int data = tsd.GetRewardTypebyIndex(i);
                if (data <= 0)
                    continue;
                switch (data)
                {
                    case 1:
                        AddAttributePlus(Actor.ActorAttribute.QINGGONG, tsd.GetNumberbyIndex(i));
                        break;
                    case 2:
                        AddAttributePlus(Actor.ActorAttribute.JIQIAO, tsd.GetNumberbyIndex(i));
                        break;
                    case 3:
                        AddAttributePlus(Actor.ActorAttribute.LILIANG, tsd.GetNumberbyIndex(i));
                        break;
                    case 4:
                        AddAttributePlus(Actor.ActorAttribute.YINGGONG, tsd.GetNumberbyIndex(i));
                        break;
                    case 5:
                        AddAttributePlus(Actor.ActorAttribute.FAJIN, tsd.GetNumberbyIndex(i));
                        break;
                    case 6:
                        AddAttributePlus(Actor.ActorAttribute.NEIGONG, tsd.GetNumberbyIndex(i));
                        break;
                }
            }
        }
        // Persists the level change, and the attribute bonuses through SaveData's attribute write,
        // in offline mode only.
        SaveData();
    }

    /// <summary>
    /// True while the book id is in newSkillItemList, which CheckUnlock fills and ClearNewMark or
    /// RemoveNewMark empty.
    /// </summary>
    public bool GetIsNew(int itemBookId)
    {
        return newSkillItemList.Contains(itemBookId);
    }

    public void ClearNewMark()
    {
        newSkillItemList.Clear();
        SaveNewMark();
    }

    /// <summary>
    /// Saves only when an id was actually removed.
    /// </summary>
    public void RemoveNewMark(int itemBookId)
    {
        if (newSkillItemList.Contains(itemBookId))
        {
            newSkillItemList.Remove(itemBookId);
            SaveNewMark();
        }
    }

    /// <summary>
    /// Searches the current hero's active books, then the shared passive books, and returns the
    /// first match or null.
    /// </summary>
    public ItemBookInfo GetItemBookInfoByID(int id)
    {
        foreach (ItemBookInfo ibi in initiativeItemBook)
        {
            if (ibi.itemBookId == id)
                return ibi;
        }
        foreach (ItemBookInfo ibi in passtiveItemBook)
        {
            if (ibi.itemBookId == id)
                return ibi;
        }
        return null;
    }

    /// <summary>
    /// Switches the active aliases to hero key and leaves them switched, even on return. The
    /// argument is compared with itemBookId.
    /// </summary>
    public ItemBookInfo GetItemBookInfoBySaveID(int saveid, int key)
    {
        LoadinitiativeItemByKey(key);
        foreach (ItemBookInfo ibi in initiativeItemBook)
        {
            if (ibi.itemBookId == saveid)
                return ibi;
        }
        foreach (ItemBookInfo ibi in passtiveItemBook)
        {
            if (ibi.itemBookId == saveid)
                return ibi;
        }
        return null;
    }

    /// <summary>
    /// Switches to hero key. The aliases are restored to the selected hero only when nothing
    /// matches; on a hit they still point at hero key.
    /// </summary>
    public ItemBookInfo GetItemBookInfoByID(int id, int key)
    {
        LoadinitiativeItemByKey(key);
        foreach (ItemBookInfo ibi in initiativeItemBook)
        {
            if (ibi.itemBookId == id)
                return ibi;
        }
        foreach (ItemBookInfo ibi in passtiveItemBook)
        {
            if (ibi.itemBookId == id)
                return ibi;
        }
        RecoverinitiativeItemList();
        return null;
    }

    /// <summary>
    /// Matches the cached current-level item id, which changes on every upgrade, not the book id.
    /// </summary>
    public ItemBookInfo GetItemBookInfoByitemId(int id)
    {
        foreach (ItemBookInfo ibi in initiativeItemBook)
        {
            if (ibi.itemId == id)
                return ibi;
        }
        foreach (ItemBookInfo ibi in passtiveItemBook)
        {
            if (ibi.itemId == id)
                return ibi;
        }
        return null;
    }

    //升级技能绝学
    public UpgradeResult UpgradeSkillItem(int itemBookId)
    {
        return UpgradeSkillItemAndSaveData(itemBookId, true);
    }

    //返回被选ID技能的升级目标状态
    public BeGoingPSUpgradeType GetPSBeGoingUpgradeType(int curSelItemBookId)
    {
        // NONE at the chain end, where NextLvItem is 0. Otherwise LEVEL_UP when the next row keeps
        // the Rank and PHASE_UP when it changes it. Example: Rank 2 followed by Rank 3 gives
        // PHASE_UP.
        BeGoingPSUpgradeType boType = BeGoingPSUpgradeType.NONE;
        ItemBookInfo curitemBookInfo = GetItemBookInfoByID(curSelItemBookId);

        Tab_Item curItemInfo = curitemBookInfo.itemInfo.itemData;

        if (curItemInfo.NextLvItem != 0)
        {
            Tab_Item tiNextInfo = TableManager.GetItemByID(curitemBookInfo.itemInfo.itemData.NextLvItem);
            boType = (curItemInfo.Rank == tiNextInfo.Rank) ? BeGoingPSUpgradeType.LEVEL_UP : BeGoingPSUpgradeType.PHASE_UP;
        }
        return boType;
    }

    /// <summary>
    /// Returns the next level's table row, or null when NextLvItem is 0.
    /// </summary>
    public Tab_Item GetNextPhaseItemDataByID(int curSelItemBookId)
    {
        ItemBookInfo curitemBookInfo = GetItemBookInfoByID(curSelItemBookId);

        Tab_Item curItemInfo = curitemBookInfo.itemInfo.itemData;
        Tab_Item nexttiNextInfo = null;
        if (curItemInfo.NextLvItem != 0)
        {
            nexttiNextInfo = TableManager.GetItemByID(curItemInfo.NextLvItem);
        }
        return nexttiNextInfo;
    }

    //返回被选ID技能的升级相对绝对满级状态
    //checkLevelOrPhaseFlag:检测升级状态?检测升阶状态
    public E_PSUpgradeCurState PSUpgradeCurState(int curSelItemBookId, bool checkLevelOrPhaseFlag)
    {
        // Example: with a next row of the same SaveID and a different Rank, the flag only picks
        // LEVEL_RELATIVE_MAX or PHASE_RELATIVE_MAX. With no next row, or a different SaveID, it
        // gives the matching ABSOLUTE value. Same Rank stays CONTINUE.
        E_PSUpgradeCurState eStates = E_PSUpgradeCurState.CONTINUE;
        ItemBookInfo curitemBookInfo = GetItemBookInfoByID(curSelItemBookId);

        Tab_Item curItemInfo = curitemBookInfo.itemInfo.itemData;

        Tab_Item tiNextInfo = TableManager.GetItemByID(curitemBookInfo.itemInfo.itemData.NextLvItem);

        if (tiNextInfo != null && curItemInfo.SaveID == tiNextInfo.SaveID)
        {
            if (checkLevelOrPhaseFlag)
            {
                if (curItemInfo.Rank != tiNextInfo.Rank)
                {
                    eStates = E_PSUpgradeCurState.LEVEL_RELATIVE_MAX;
                }
            }
            else
            {
                if (curItemInfo.Rank != tiNextInfo.Rank)
                {
                    eStates = E_PSUpgradeCurState.PHASE_RELATIVE_MAX;
                }
            }
        }
        else
        {
            eStates = checkLevelOrPhaseFlag ? E_PSUpgradeCurState.LEVEL_ABSOLUTE_MAX : E_PSUpgradeCurState.PHASE_ABSOLUTE_MAX;
        }

        return eStates;
    }


    /// <summary>
    /// Checks run in this order: chain end, breakthrough needed, passive cost trimming and the
    /// level gate, gold, first material, second material. With isSaveData false nothing is spent
    /// and OK only reports that the upgrade is affordable.
    /// </summary>
    private UpgradeResult UpgradeSkillItemAndSaveData(int itemBookId, bool isSaveData)
    {
        UpgradeResult result = UpgradeResult.NONE;
        ItemBookInfo ibi = GetItemBookInfoByID(itemBookId);
        ItemInfo it = ibi.itemInfo;
        //LV满级0
        if (it.itemData.NextLvItem == 0)
        {
            result = UpgradeResult.MAX_LEVEL;
        }
        //未突破
        else if (it.itemData.Dekaron > 0 && !it.isDekaron)
        {
            result = UpgradeResult.NEED_DEKARON;
        }
        //1金币
        else
        {
            int needNum = it.itemData.GetResNumber;
            int needItemID = it.itemData.GetGetNeedItembyIndex(0);
            int needItemNum = it.itemData.GetGetItemNumberbyIndex(0);
            int needItemID2 = it.itemData.GetGetNeedItembyIndex(1);
            int needItemNum2 = it.itemData.GetGetItemNumberbyIndex(1);
            //被动技能每升阶可省略某种资源需求 如人物突破丹
            if (ibi.itembookInfo.SaveType == (int)PlayerItem.ItemSaveType.PasstiveSkill)
            {
                // For passive skills, level 0 drops the gold cost and the second material, and
                // level 1 drops the first material. Higher levels pay the full table cost.
                switch (ibi.itemInfo.itemData.LV)
                {
                    case 0:
                        needNum = 0; needItemID2 = 0; needItemNum2 = 0;
                        break;
                    case 1:
                        needItemID = 0; needItemNum = 0; break;
                    default: break;
                }
            }

            //刷状态专用：
            if (ibi.itembookInfo.SaveType == (int)PlayerItem.ItemSaveType.PasstiveSkill)
            {
                // The passive level gate returns before any gold or material check, so
                // OVER_PLAYER_LEVEL wins over NO_MONEY.
                bool isStatusRefresh = UISkill.Active.IfPasstiveSkillCanUpgrade(it.itemData.LV);
                if (!isStatusRefresh)
                {
                    return UpgradeResult.OVER_PLAYER_LEVEL;
                }
            }
            

            if (needNum > playerData.Gold)
            {
                result = UpgradeResult.NO_MONEY;
            }
            //2材料
            else if (needItemID > 0 && needItemNum > GetMaterialNum(needItemID))
            {
                result = UpgradeResult.NO_METERIAL;
            }
            else if (needItemID2 > 0 && needItemNum2 > GetMaterialNum(needItemID2))
            {
                result = UpgradeResult.NO_METERIAL;
            }
            else
            {
                if (isSaveData)
                {
                    //3满足条件扣除道具
                    if (needNum > 0)
                    {
                        // Resources are deducted only after every check has passed, so a failing
                        // check never leaves a partial deduction.
                        playerData.SubGold(needNum);
                    }
                    if (needItemID > 0)
                    {
                        SubMaterial(needItemID, needItemNum);
                    }
                    if (needItemID2 > 0)
                    {
                        SubMaterial(needItemID2, needItemNum2);
                    }
                    //4升级
                    ItemInfo it1 = ibi.itemInfo;
                    // The argument is read before Init re-points the object. it and it1 are the
                    // same object, so both now refer to the new level.
                    it1.Init(it.itemData.NextLvItem, 1, true);
                    ibi.itemInfo = it1;
                    ibi.itemId = it1.itemId;
                    // SavePlayerData persists the gold change and SaveData the items. SaveData
                    // writes items only in offline mode.
                    playerData.SavePlayerData();
                    SaveData();

                    if (ClientMgr.useDataEye)
                    {
                        // it.itemData already refers to the upgraded row here, so the analytics
                        // event reports the new level's Name.
                        Tab_Item ti2 = TableManager.GetItemByID(it.itemData.ID);
                        string dataStr = "秘籍强化:" + ti2.Name;
                        SDKManager.GetInstance().Event(dataStr);
                    }
                }
                result = UpgradeResult.OK;
            }
        }
      
        return result;
    }


    //兑换绝学
    public UpgradeResult ExchangeSkillItem(int itemBookId)
    {
        return ExchangeSkillItemAndSaveData(itemBookId, true);
    }

    private UpgradeResult ExchangeSkillItemAndSaveData(int itemBookId, bool isSaveData)
    {
        // Only an item with count 0 can be exchanged. An owned item returns NONE. Only gold and
        // the first material are checked.
        UpgradeResult result = UpgradeResult.NONE;
        ItemBookInfo ibi = GetItemBookInfoByID(itemBookId);
        ItemInfo it = ibi.itemInfo;
        if (it.num == 0)
        {
            int needNum = it.itemData.GetResNumber;
            int needItemID = it.itemData.GetGetNeedItembyIndex(0);
            int needItemNum = it.itemData.GetGetItemNumberbyIndex(0);

            if (needNum > playerData.Gold)
            {
                result = UpgradeResult.NO_MONEY;
            }
            //2材料
            else if (needItemID > 0 && needItemNum > GetMaterialNum(needItemID))
            {
                result = UpgradeResult.NO_METERIAL;
            }
            else
            {
                if (isSaveData)
                {
           
                    //3满足条件扣除道具
                    if (needNum > 0)
                    {
                        playerData.SubGold(needNum);
                    }
                    if (needItemID > 0)
                    {
                        SubMaterial(needItemID, needItemNum);
                    }
                    //5兑换
                    it.num = 1;
                    PlayerData.Inst.SaveWithEncrypt(DataKey.PlayerGold, PlayerData.Inst.Gold);
                    PlayerData.Inst.SaveWithEncrypt(DataKey.NewSkillItemMark, GlobalFunction.IntListToString(newSkillItemList));
                    PlayerData.Inst.SaveWithEncrypt(DataKey.MaterialItemInfo, ItemInfoToString(materialItem));
                    PlayerData.Inst.SaveWithEncrypt(DataKey.PasstiveItemInfo, ItemInfoToString(passtiveItem));

                }
                result = UpgradeResult.OK;
            }
        }

        return result;
    }


    /// <summary>
    /// Writes only the passive list, for callers that changed passive items without a full
    /// SaveData.
    /// </summary>
    public void SavePS()
    {
        PlayerData.Inst.SaveWithEncrypt(DataKey.PasstiveItemInfo, ItemInfoToString(passtiveItem));
    }

    public bool IsSkillItemCanExange(int itemBookId)
    {
        // A dry run that spends nothing. True only when the exchange would return OK.
        UpgradeResult result = ExchangeSkillItemAndSaveData(itemBookId, false);
        return result == UpgradeResult.OK;
    }

    public bool IsSkillItemCanUpgrade(int itemBookId)
    {
        // A dry run through the PlayerData.Inst instance rather than this object.
        UpgradeResult result = PlayerData.Inst.playerItem.UpgradeSkillItemAndSaveData(itemBookId, false);
        return result == UpgradeResult.OK;
    }

    //========存读序列化物品列表==========

    string ItemInfoToString(List<ItemInfo> list)
    {
        // Joins each item's ToDataString with '|', with no trailing separator. Three items give
        // "a|b|c", and an empty list gives an empty string.
        string str = string.Empty;
        for (int i = 0; i < list.Count; i++)
        {
            str += list[i].ToDataString();
            if (i != list.Count - 1)
                str += "|";
        }
        return str;
    }

    void ItemInfoFromString(string str, List<ItemInfo> list)
    {
        list.Clear();
        // RemoveEmptyEntries makes an empty stored string load as an empty list. The split relies
        // on ToDataString output containing no '|'.
        var strs = str.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
        foreach (string s in strs)
        {
            ItemInfo it = new ItemInfo();
            it.FromDataString(s);
            list.Add(it);
        }
    }

    /// <summary>
    /// Rebuilds items from the server's messages, where a value of 1 means true for the unlock and
    /// breakthrough flags.
    /// </summary>
    void ItemInfoFromList(ItemInfoType type, List<ItemInfo> list)
    {
        list.Clear();
        switch (type)
        {
            case ItemInfoType.MaterialItem:
                MaterialItemInfoBack_ materialItemInfoBack = PlayerData.Inst.GetMaterialItemInfoList();
                foreach (ItemInfo_ GetAtt in materialItemInfoBack.MaterialItemInfoList)
                {
                    ItemInfo it = new ItemInfo();
                    it.Init(GetAtt.ItemId, GetAtt.Num, GetAtt.isUnlock == 1 ? true : false, GetAtt.isDekaron == 1 ? true : false);
                    list.Add(it);
                }
                break;
            case ItemInfoType.NormalItem:
                NormalItemInfoBack_ normalItemInfoBack = PlayerData.Inst.GetNormalItemInfoList();
                foreach (ItemInfo_ GetAtt in normalItemInfoBack.NormalItemInfoList)
                {
                    ItemInfo it = new ItemInfo();
                    it.Init(GetAtt.ItemId, GetAtt.Num, GetAtt.isUnlock == 1 ? true : false, GetAtt.isDekaron == 1 ? true : false);
                    list.Add(it);
                }
                break;
            case ItemInfoType.InitiativeItem:
                // GetInitiativeItemInfoList takes no hero argument, so LoadData fills every hero's
                // list from the same call.
                InitiativeItemInfoBack_ initiativeItemInfoBack = PlayerData.Inst.GetInitiativeItemInfoList();
                foreach (ItemInfo_ GetAtt in initiativeItemInfoBack.InitiativeItemInfoList)
                {
                    ItemInfo it = new ItemInfo();
                    it.Init(GetAtt.ItemId, GetAtt.Num, GetAtt.isUnlock == 1 ? true : false, GetAtt.isDekaron == 1 ? true : false);
                    list.Add(it);
                }
                break;
            case ItemInfoType.PasstiveItem:
                PasstiveItemInfoBack_ passtiveItemInfoBack = PlayerData.Inst.GetPasstiveItemInfoList();
                foreach (ItemInfo_ GetAtt in passtiveItemInfoBack.PasstiveItemInfoList)
                {
                    ItemInfo it = new ItemInfo();
                    // Passive items are loaded with count 0 whatever the server sent.
                    it.Init(GetAtt.ItemId, 0, GetAtt.isUnlock == 1 ? true : false, GetAtt.isDekaron == 1 ? true : false);
                    list.Add(it);
                }
                break;
        }
    }

    //材料道具
    //增加
    public void AddMaterial(int itemId, int num)
    {
        // Increases an existing entry or appends a new unlocked one. Nothing is saved here, so
        // callers such as AddSweepTicket save afterwards.
        ItemInfo it = materialItem.Find(s => s.itemId == itemId);
        if (it != null)
        {
            it.num += num;
        }
        else
        {
            it = new ItemInfo();
            it.Init(itemId, num, true);
            materialItem.Add(it);
        }
    }

    //减少
    void SubMaterial(int itemId, int num)
    {
        // An unknown id is ignored, and the count is clamped at 0. For example, having 3 and
        // subtracting 5 leaves 0.
        ItemInfo it = materialItem.Find(s => s.itemId == itemId);
        if (it != null)
        {
            it.num -= num;
            if (it.num < 0)
                it.num = 0;
        }
    }

    //获取数量
    public int GetMaterialNum(int itemId)
    {
        // Returns 0 for an item never added.
        ItemInfo it = materialItem.Find(s => s.itemId == itemId);
        if (it != null)
            return it.num;
        return 0;
    }

    public int GetAttributePlus(Actor.ActorAttribute type)
    {
        // Reloads the selected hero's bonuses on every call. Slots 0 to 5 are QINGGONG, JIQIAO,
        // LILIANG, YINGGONG, FAJIN and NEIGONG, and any other attribute returns 0.
        LoadSkillAttributePlus();

        int value = 0;
        switch (type)
        {
            case Actor.ActorAttribute.QINGGONG: value = attributePlusList[0]; break;
            case Actor.ActorAttribute.JIQIAO: value = attributePlusList[1]; break;
            case Actor.ActorAttribute.LILIANG: value = attributePlusList[2]; break;
            case Actor.ActorAttribute.YINGGONG: value = attributePlusList[3]; break;
            case Actor.ActorAttribute.FAJIN: value = attributePlusList[4]; break;
            case Actor.ActorAttribute.NEIGONG: value = attributePlusList[5]; break;
        }
        return value;
    }

    public int GetAttributePlusByKey(Actor.ActorAttribute type, int key)
    {
        LoadSkillAttributePlusByKey(key);
        int value = 0;
        switch (type)
        {
            case Actor.ActorAttribute.QINGGONG: value = attributePlusList[0]; break;
            case Actor.ActorAttribute.JIQIAO: value = attributePlusList[1]; break;
            case Actor.ActorAttribute.LILIANG: value = attributePlusList[2]; break;
            case Actor.ActorAttribute.YINGGONG: value = attributePlusList[3]; break;
            case Actor.ActorAttribute.FAJIN: value = attributePlusList[4]; break;
            case Actor.ActorAttribute.NEIGONG: value = attributePlusList[5]; break;
        }
        // Reloads the selected hero so attributePlusList again holds the selected hero's values.
        LoadSkillAttributePlus();
        return value;

    }

    /// <summary>
    /// Changes only the in-memory list. SaveData must run before any reload, such as
    /// GetAttributePlus, or the added value is replaced by the stored one.
    /// </summary>
    void AddAttributePlus(Actor.ActorAttribute type, int addNum)
    {
        switch (type)
        {
            case Actor.ActorAttribute.QINGGONG: attributePlusList[0] += addNum; break;
            case Actor.ActorAttribute.JIQIAO: attributePlusList[1] += addNum; break;
            case Actor.ActorAttribute.LILIANG: attributePlusList[2] += addNum; break;
            case Actor.ActorAttribute.YINGGONG: attributePlusList[3] += addNum; break;
            case Actor.ActorAttribute.FAJIN: attributePlusList[4] += addNum; break;
            case Actor.ActorAttribute.NEIGONG: attributePlusList[5] += addNum; break;
        }
    }

    //随机附赠道具
    public UpgradeResult BuyRandomReadyItem(int itemId)
    {
        // Online mode only records the id, without deducting gold or saving. Offline mode deducts
        // the price and saves. A later purchase replaces the earlier item, and an unknown id
        // returns NONE.
        UpgradeResult result = UpgradeResult.NONE;
        Tab_Item it = TableManager.GetItemByID(itemId);
        if (it != null)
        {
            if (playerData.Gold >= it.GetResNumber)
            {
                result = UpgradeResult.OK;
                if (ClientMgr.useNet)
                {
                    RandomReadyItem = itemId;
                }
                else
                {
                    playerData.SubGold(it.GetResNumber);
                    RandomReadyItem = itemId;
                    playerData.SaveWithEncrypt(DataKey.RandomReadyItem, RandomReadyItem);
                    playerData.SavePlayerData();
                }
            }
            else
            {
                result = UpgradeResult.NO_MONEY;
            }
        }
        return result;
    }

    //固定附赠道具
    public UpgradeResult BuyFixedReadyItem(int itemId)
    {
        UpgradeResult result = UpgradeResult.NONE;
        Tab_Item it = TableManager.GetItemByID(itemId);
        // Each fixed item can be held once. An item already held, or an unknown id, returns NONE.
        if (!FixedReadyItemList.Contains(itemId) && it != null)
        {
            if (playerData.Gold >= it.GetResNumber)
            {
                result = UpgradeResult.OK;
                if (ClientMgr.useNet)
                {
                    FixedReadyItemList.Add(itemId);
                }
                else
                {
                    playerData.SubGold(it.GetResNumber);
                    FixedReadyItemList.Add(itemId);
                    PlayerData.Inst.SaveWithEncrypt(DataKey.FixedReadyItem, GlobalFunction.IntListToString(FixedReadyItemList));
                    playerData.SavePlayerData();
                }
            }
            else
            {
                result = UpgradeResult.NO_MONEY;
            }
        }
        return result;
    }

    public bool SellFixedReadyItem(int itemId)
    {
        Tab_Item it = TableManager.GetItemByID(itemId);
        // Offline mode refunds the full GetResNumber price. Online mode only removes the id. False
        // when the item is not held or not in the table.
        if (FixedReadyItemList.Contains(itemId) && it != null)
        {
            if (ClientMgr.useNet)
            {
                if (FixedReadyItemList.Contains(itemId))
                {
                    FixedReadyItemList.Remove(itemId);
                }
            }
            else
            {
                playerData.AddGold(it.GetResNumber);
                FixedReadyItemList.Remove(itemId);
                PlayerData.Inst.SaveWithEncrypt(DataKey.FixedReadyItem,
                   GlobalFunction.IntListToString(FixedReadyItemList));
                playerData.SavePlayerData();
            }
            return true;
        }
        return false;
    }

    //=============战前准备附赠道具效果=============
    public int GetFixedBattleReadyEffect(float baseValue, Global.BattleReadyFixedType type)
    {
        // Only the Temp list that ResetBattleReady fills counts. Param 0 of each item must equal
        // the type, and param 1 is the amount. Example: base 200 with amounts 15 and 10 gives 30 +
        // 20 = 50.
        float val = 0;
        foreach (int id in FixedReadyItemListTemp)
        {
            Tab_Item ti = TableManager.GetItemByID(id);
            if (ti != null && ti.GetEquipEffectProbyIndex(0) == (int)type)    //类型
            {
                int addValue = ti.GetEquipEffectProbyIndex(1);
                switch (type)
                {
                    case Global.BattleReadyFixedType.Attack:
                        // A percent of the base in float. Example: base 199 and amount 15 give
                        // 29.85, truncated to 29 by the final cast.
                        val += baseValue * addValue / 100; break;
                    case Global.BattleReadyFixedType.HP:
                        val += baseValue * addValue / 100; break;
                    case Global.BattleReadyFixedType.BattleTime:
                        // BattleTime adds the amount flat, ignoring baseValue.
                        val += addValue; Debug.Log(val); break;
                    case Global.BattleReadyFixedType.Exp:
                        val += baseValue * addValue / 100; break;
                }
            }

        }
        return (int)val;
    }

    public void ResetBattleReady()
    {
        // Moves the bought items into the Temp fields used during battle, then clears and saves
        // the owned ones. The save runs in online mode too.
        RandomReadyItemTemp = RandomReadyItem;
        FixedReadyItemListTemp.Clear();
        FixedReadyItemListTemp.AddRange(FixedReadyItemList);
        RandomReadyItem = 0;
        FixedReadyItemList.Clear();
        PlayerData.Inst.SaveWithEncrypt(DataKey.RandomReadyItem, RandomReadyItem);
        PlayerData.Inst.SaveWithEncrypt(DataKey.FixedReadyItem, GlobalFunction.IntListToString(FixedReadyItemList));
    }

    //=============扫荡卷=============
    public int GetSweepTicketNum()
    {
        return GetMaterialNum(Global.SweepTicketItemId);
    }

    public void AddSweepTicket(int num)
    {
        AddMaterial(Global.SweepTicketItemId, num);
        SaveMaterialItem();
    }

    /// <summary>
    /// Fails and changes nothing when there is no ticket entry or fewer than num tickets. On
    /// success the materials are saved.
    /// </summary>
    public bool SubSweepTicket(int num)
    {
        bool result = false;
        ItemInfo it = materialItem.Find(s => s.itemId == Global.SweepTicketItemId);
        if (it != null && it.num >= num)
        {
            it.num -= num;
            SaveMaterialItem();
            result = true;
        }
        return result;
    }

    //物品存储
    public void SaveMaterialItem()
    {
        PlayerData.Inst.SaveWithEncrypt(DataKey.MaterialItemInfo, ItemInfoToString(materialItem));
    }

    //新秘籍存储
    public void SaveNewMark()
    {
        PlayerData.Inst.SaveWithEncrypt(DataKey.NewSkillItemMark, GlobalFunction.IntListToString(newSkillItemList));
    }

    public void LoadSkillAttributePlusByKey(int key)
    {
        // Online mode reads hero key's entry at index key - 1, with key starting at 1. When the
        // entry is missing or null, the previous list contents are kept.
        if (ClientMgr.useNet && ClientMgr.useNetPD)
        {
            CharacterAttributeBack_ get = PlayerData.Inst.GetCharacterAttributeList();
            if (get != null && key <= get.CharacterAttributeList.Count)
            {
                CharacterAttributeYW_ g = get.CharacterAttributeList[key - 1];
                if (g != null)
                {
                    attributePlusList.Clear();
                    attributePlusList.Add(g.SkillAttrPlus_QINGGONG);
                    attributePlusList.Add(g.SkillAttrPlus_JIQIAO);
                    attributePlusList.Add(g.SkillAttrPlus_LILIANG);
                    attributePlusList.Add(g.SkillAttrPlus_YINGGONG);
                    attributePlusList.Add(g.SkillAttrPlus_FAJIN);
                    attributePlusList.Add(g.SkillAttrPlus_NEIGONG);
                }
            }
        }
        else
        {
            attributePlusList = GlobalFunction.StringToIntList(PlayerCharactersInfo.Inst().LoadSkillAttributePlusByKey(key));
        }

        // Any list shorter than six, including one from an empty stored string, is replaced by six
        // zeros so the slot indexing in GetAttributePlus stays in range.
        if (attributePlusList.Count < 6)
        {
            attributePlusList = new List<int>() { 0, 0, 0, 0, 0, 0 };
        }
    }

    /// <summary>
    /// Same as LoadSkillAttributePlusByKey, but for PlayerData.Inst.selectTempId.
    /// </summary>
    public void LoadSkillAttributePlus()
    {
        if (ClientMgr.useNet && ClientMgr.useNetPD)
        {
            CharacterAttributeBack_ get = PlayerData.Inst.GetCharacterAttributeList();
            if (get != null && PlayerData.Inst.selectTempId <= get.CharacterAttributeList.Count)
            {
                CharacterAttributeYW_ g = get.CharacterAttributeList[PlayerData.Inst.selectTempId - 1];
                if (g != null)
                {
                    attributePlusList.Clear();
                    attributePlusList.Add(g.SkillAttrPlus_QINGGONG);
                    attributePlusList.Add(g.SkillAttrPlus_JIQIAO);
                    attributePlusList.Add(g.SkillAttrPlus_LILIANG);
                    attributePlusList.Add(g.SkillAttrPlus_YINGGONG);
                    attributePlusList.Add(g.SkillAttrPlus_FAJIN);
                    attributePlusList.Add(g.SkillAttrPlus_NEIGONG);
                }
            }
        }
        else
        {
            attributePlusList = GlobalFunction.StringToIntList(PlayerCharactersInfo.Inst().LoadSkillAttributePlus());
        }

        if (attributePlusList.Count < 6)
        {
            attributePlusList = new List<int>() { 0, 0, 0, 0, 0, 0 };
        }
    }
    public void LoadinitiativeItemByKey(int Key)
    {
        // Re-points both aliases at hero Key, which is 1-based. Nothing is copied.
        initiativeItem = CharacterinitiativeItem[Key - 1];
        initiativeItemBook = CharacterinitiativeItemBook[Key - 1];
    }
    public void RecoverinitiativeItemList()
    {
        // Restores the aliases to selectTempId, which is not necessarily the NowSkillID captured
        // at Init.
        initiativeItem = CharacterinitiativeItem[PlayerData.Inst.selectTempId - 1];
        initiativeItemBook = CharacterinitiativeItemBook[PlayerData.Inst.selectTempId - 1];
    }

    public void SaveData()
    {
        // Stores whatever initiativeItem currently aliases into the slot for NowSkillID, in both
        // modes.
        CharacterinitiativeItem[NowSkillID - 1] = initiativeItem;
        // Online mode writes nothing further here.
        if (!ClientMgr.useNet)
        {
            PlayerData.Inst.SaveWithEncrypt(DataKey.MaterialItemInfo, ItemInfoToString(materialItem));
            PlayerData.Inst.SaveWithEncrypt(DataKey.NormalItemInfo, ItemInfoToString(normalItem));

            for (int i = 0; i < CharacterinitiativeItem.Count; i++)
            {
                // Each hero's active items are saved under a 1-based hero id through
                // PlayerCharactersInfo rather than a DataKey.
                PlayerCharactersInfo.Inst().SaveInitiativeItemInfo(
                    ItemInfoToString(CharacterinitiativeItem[i]), (i + 1));
            }
            PlayerData.Inst.SaveWithEncrypt(DataKey.PasstiveItemInfo, ItemInfoToString(passtiveItem));
            PlayerData.Inst.SaveWithEncrypt(DataKey.NewSkillItemMark, GlobalFunction.IntListToString(newSkillItemList));
            PlayerCharactersInfo.Inst().SaveSkillAttributePlus(GlobalFunction.IntListToString(attributePlusList));

            PlayerData.Inst.SaveWithEncrypt(DataKey.RandomReadyItem, RandomReadyItem);
            PlayerData.Inst.SaveWithEncrypt(DataKey.FixedReadyItem, GlobalFunction.IntListToString(FixedReadyItemList));
        }

    }

    public void LoadData()
    {
        if (ClientMgr.useNet && ClientMgr.useNetPD)
        {
            ItemInfoFromList(ItemInfoType.MaterialItem, materialItem);
            ItemInfoFromList(ItemInfoType.NormalItem, normalItem);
        }
        else
        {
            ItemInfoFromString(PlayerData.Inst.GetWithDecrypt(DataKey.MaterialItemInfo), materialItem);
            ItemInfoFromString(PlayerData.Inst.GetWithDecrypt(DataKey.NormalItemInfo), normalItem);
        }

        CharacterinitiativeItem.Clear();
        initiativeItem.Clear();
        // Creates one list per table row. This count sets the valid range of every hero id used as
        // an index elsewhere.
        for (int i = 0; i < TableManager.GetPlayerUnitAttributeCount(); i++)
        {
            CharacterinitiativeItem.Add(new List<ItemInfo>());
            if (ClientMgr.useNet && ClientMgr.useNetPD)
            {
                ItemInfoFromList(ItemInfoType.InitiativeItem, CharacterinitiativeItem[i]);
            }
            else
            {
                ItemInfoFromString(PlayerCharactersInfo.Inst().LoadInitiativeItemInfo(i + 1), CharacterinitiativeItem[i]);
            }

        }

        // Must follow the loop, since the per-hero lists only exist after it runs.
        initiativeItem = CharacterinitiativeItem[NowSkillID - 1];



        passtiveItem.Clear();
        if (ClientMgr.useNet && ClientMgr.useNetPD)
        {
            ItemInfoFromList(ItemInfoType.PasstiveItem, passtiveItem);
            newSkillItemList = PlayerData.Inst.GetNewSkillItemMarkList().NewSkillItemList;
            // When the server has no random ready item, RandomReadyItem keeps its previous value.
            if (PlayerData.Inst.GetRandomReadyItem().RandomReadyItem != null)
            {
                RandomReadyItem = PlayerData.Inst.GetRandomReadyItem().RandomReadyItem.ItemId;
            }
            FixedReadyItemList = GlobalFunction.ItemInfoListToIntList(PlayerData.Inst.GetFixedReadyItem().FixedReadyItem);
        }
        else
        {
            ItemInfoFromString(PlayerData.Inst.GetWithDecrypt(DataKey.PasstiveItemInfo), passtiveItem);
            newSkillItemList = GlobalFunction.StringToIntList(PlayerData.Inst.GetWithDecrypt(DataKey.NewSkillItemMark));
            RandomReadyItem = PlayerData.Inst.GetIntValueWithDecrypt(DataKey.RandomReadyItem, 0);
            FixedReadyItemList = GlobalFunction.StringToIntList(PlayerData.Inst.GetWithDecrypt(DataKey.FixedReadyItem));
        }
        // Loaded last, so attributePlusList is for the hero selected now.
        LoadSkillAttributePlus();
    }

    //============UI解锁提示============
    public void CheckISUnlockTip()
    {
        CheckUnlockTip(initiativeItemBook, true);
    }

    public void CheckPSUnlockTip()
    {
        // Both tip lists are emptied before the passive check. CheckISUnlockTip does not clear
        // them.
        ResetNewUnlockTip();
        newSkillTemp.Clear();

        CheckUnlockTip(passtiveItemBook, false);
    }

    //重置新解锁
    public void ResetNewUnlockTip()
    {
        initiativeAndPasstiveItemBookUnlockTemp.Clear();
    }

    //酒馆系统 一键解锁初始化
    public void ConfirmNewInitiativeSkill()
    {
        // Keeps only passive entries, so afterwards IsShowNewInitiativeSkill returns false while
        // the passive entries remain for IsShowNewPasstiveSkill.
        List<ItemBookInfo> tem = new List<ItemBookInfo>();
        for (int i = 0; i < newSkillTemp.Count; i++)
        {
            if (newSkillTemp[i].IsPasstiveSkill())        //被动
            {
                tem.Add(newSkillTemp[i]);
            }
        }
        newSkillTemp = tem;
    }

    //居所系统 一键解锁初始化
    public void ConfirmNewPasstiveSkill()
    {
        // The converse of ConfirmNewInitiativeSkill. Only active entries are kept.
        List<ItemBookInfo> tem = new List<ItemBookInfo>();
        for (int i = 0; i < newSkillTemp.Count; i++)
        {
            if (newSkillTemp[i].IsInitiativeSkill())      //主动
            {
                tem.Add(newSkillTemp[i]);
            }
        }
        newSkillTemp = tem;
    }

    //酒馆系统显示新解锁主动
    public bool IsShowNewInitiativeSkill()
    {
        for (int i = 0; i < newSkillTemp.Count; i++)
        {
            if (newSkillTemp[i].IsInitiativeSkill())      //主动
            {
                return true;
            }
        }
        return false;
    }
    //居所系统显示新解锁被动
    public bool IsShowNewPasstiveSkill()
    {
        for (int i = 0; i < newSkillTemp.Count; i++)
        {
            if (newSkillTemp[i].IsPasstiveSkill())      //被动
            {
                return true;
            }
        }
        return false;
    }

    //TempEquiptedPSList必须准备好,调用前确保检查好是为当前的heroID刷新的TempEquiptedPSList
    private void RefreshTempEquiptedPSList(int heroID)
    {
        //临时讲方法指向主页面调用方法 先使用静态方法读技能数据
        PlayerData.Inst.playerSkill.loadSkillByKey(heroID);
        // Keeps the reference playerSkill holds for hero heroID, then RecoverSkillBookInfo
        // restores playerSkill's own selection.
        TempEquiptedPSList = PlayerData.Inst.playerSkill.passiveSkillBookInfo;
        PlayerData.Inst.playerSkill.RecoverSkillBookInfo();
    }



    //遍历临时装备的被动技能列表，取出所需的总属性
    public float GetTempEquiptedPSValueByAtt(Actor.ActorAttribute att)
    {
        // Sums, over the list from the last RefreshTempEquiptedPSList call, the first parameter of
        // each item matching att. Entries with a null item are skipped.
        float result = 0f;

        int count = TempEquiptedPSList.Count;
        for (int i = 0; i < count; ++i)
        {
            var itemInfo = TempEquiptedPSList[i].itemInfo;
            if (itemInfo != null)
            {
                result += GetValueInItemDataByAtt(itemInfo.itemData, att);
            }
        }

        return result;
    }




    public List<UI_PSAtts> GetExchangedPSThisNextAtts(int itemID)
    {
        // Finds the passive book whose table ID equals itemID and builds one row per parameter of
        // its current level. Returns an empty list when nothing matches.
        List<UI_PSAtts> lst = new List<UI_PSAtts>();

        int count = passtiveItemBook.Count;
        for (int i = 0; i < count; ++i)
        {
            var bookInfo = passtiveItemBook[i].itembookInfo;
            if (bookInfo != null && bookInfo.ID == itemID)
            {

                var thisItemData = passtiveItemBook[i].itemInfo.itemData;

                Tab_Item nextItemData = new Tab_Item();
                bool hasNextItem = false;
                // Without a next level, NextV is left unset on each row.
                if (thisItemData.NextLvItem > 0)
                {
                    nextItemData = TableManager.GetItemByID(thisItemData.NextLvItem);
                    hasNextItem = true;
                }

                if (thisItemData != null)
                {
                    int thisItemDataParaCount = thisItemData.GetPasstiveSkillParams().Count;
                    for (int j = 0; j < thisItemDataParaCount; ++j)
                    {
                        var detail = new UI_PSAtts();
                        // The title string id is the attribute's enum value plus 34000. For
                        // example, an attribute value of 3 reads Global.GetString(34003).
                        detail.Title = Global.GetString(34000 + (int)thisItemData.GetPasstiveSkillParams()[j].attID);
                        detail.ThisV = thisItemData.GetPasstiveSkillParams()[j].attV.ToString();
                        if (hasNextItem)
                            detail.NextV = nextItemData.GetPasstiveSkillParams()[j].attV.ToString();

                        lst.Add(detail);
                    }
                }
                break;
            }
        }

        return lst;
    }


    //从技能实体类TabItem中取出所需指定属性及其数值
    float GetValueInItemDataByAtt(Tab_Item ti, Actor.ActorAttribute actorAttribute)
    {
        // Only the first matching parameter counts, because of the break. For example, LILIANG 5
        // followed by LILIANG 3 gives 5.
        float value = 0f;

        List<PSAttStr> attStr = ti.GetPasstiveSkillParams();

        foreach (PSAttStr p in attStr)
        {
            if (p.attID == actorAttribute)
            {
                value += p.attV;
                break;
            }
        }

        return value;
    }


    //获取保存过的技能被动
    public Dictionary<Actor.ActorAttribute, float> GetEquipedPasstiveSkillParamValueDicAtBattle()
    {
        Dictionary<Actor.ActorAttribute, float> resultDic2 = new Dictionary<Actor.ActorAttribute, float>();
        // Sums the passives that playerSkill currently has in passiveSkillBookInfo.
        resultDic2 = IBIListToPSValuesDic(PlayerData.Inst.playerSkill.passiveSkillBookInfo);
        return resultDic2;
    }



    //IBIListToPSValuesDic  
    private Dictionary<Actor.ActorAttribute, float> IBIListToPSValuesDic(List<ItemBookInfo> IBIListSrc)
    {
        // Adds every parameter of every item per attribute, repeats included, unlike
        // GetValueInItemDataByAtt. For example, two items with LILIANG 5 and 3 give LILIANG 8.
        Dictionary<Actor.ActorAttribute, float> resultDic2 = new Dictionary<Actor.ActorAttribute, float>();

        var srcListInfos = IBIListSrc;

        for (int z = 0; z < srcListInfos.Count; ++z)
        {
            ItemInfo ifo = srcListInfos[z].itemInfo;

            if (ifo != null)         //有此等被动才取属性
            {
                List<PSAttStr> attValue = ifo.itemData.GetPasstiveSkillParams();

                foreach (var at in attValue)
                {
                    if (resultDic2.ContainsKey(at.attID))
                    {
                        resultDic2[at.attID] += at.attV;
                    }
                    else
                    {
                        resultDic2.Add(at.attID, at.attV);
                    }
                }
            }
        }

        return resultDic2;
    }



    public Dictionary<Actor.ActorAttribute, float> GetEquipedPasstiveSkillParamValueDicAtChooseCharactor(int heroID)
    {
        Dictionary<Actor.ActorAttribute, float> resultDic2 = new Dictionary<Actor.ActorAttribute, float>();
        // Loads hero heroID's equipped passives into TempEquiptedPSList first, so
        // GetTempEquiptedPSValueByAtt reads the same hero afterwards.
        RefreshTempEquiptedPSList(heroID);
        resultDic2 = IBIListToPSValuesDic(TempEquiptedPSList);
        return resultDic2;
    }


    public Dictionary<Actor.ActorAttribute, float> GetPasstiveSkillParamValueByAcotrAttList(int curSelectedID, params Actor.ActorAttribute[] attList)
    {
        Dictionary<Actor.ActorAttribute, float> resultDic = new Dictionary<Actor.ActorAttribute, float>();

        return resultDic;
    }



}
