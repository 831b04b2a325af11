/*
 * Keeps the current character's level, experience, gold and HC in one lazily created shared
 * instance, and computes a combat power score from item and skill-book levels. Server replies are
 * stored in static message fields through the SetPD_ setters and read back through the instance
 * getters. When ClientMgr.useNet and ClientMgr.useNetPD are both set, loading takes level,
 * experience, gold, HC and recharge totals from those messages; otherwise it reads local storage
 * written through WalnutTools encoding. Init rereads the saved character id, then the portrait and
 * stats, and only then initialises the item, skill, shop and teach parts with this instance. Gift
 * records are always kept locally as encoded comma-separated id strings.
 */
using ProtoMsg;
using System.Collections.Generic;
using VelbeRio.Table;
using UnityEngine;

public class PlayerData
{
    /// <summary>
    /// Backing field of Inst. It is public, so code that assigns it directly skips the Init call
    /// that Inst performs.
    /// </summary>
    public static PlayerData m_Inst;
    private float tt = 0;
    /// <summary>
    /// Id of the current character, reloaded from PlayerCharactersInfo by Init and GetCharacterID.
    /// In network mode it is used as a 1-based index into the server's character attribute list.
    /// </summary>
    public int selectTempId = 0;
    /// <summary>
    /// Start values are level 1 and 0 for the rest until LoadPlayerData overwrites them. Outside
    /// code reaches them only through the properties below.
    /// </summary>
    EncodeIntValue m_level = new EncodeIntValue(1);
    EncodeIntValue m_exp = new EncodeIntValue(0);
    EncodeIntValue m_gold = new EncodeIntValue(0);
    EncodeIntValue m_hc = new EncodeIntValue(0);
    
    /// <summary>
    /// Each part is created once with the instance, and every Init call passes this instance to it
    /// again.
    /// </summary>
    public PlayerItem playerItem = new PlayerItem();
    public PlayerSkill playerSkill = new PlayerSkill();
    public PlayerShop playerShop = new PlayerShop();
    public PlayerTeach playerTeach = new PlayerTeach();

    public int portraitId = 0;

    public bool isRunningSpecialGate = false;

    /// <summary>
    /// Private, so the only instance comes from Inst.
    /// </summary>
    private PlayerData()
    {
    }

    public static PlayerData Inst
    {
        get
        {
            if (m_Inst == null)
            {
                // m_Inst is assigned before Init runs because LoadPlayerData reads
                // PlayerData.Inst. Assigning it afterwards would make that read build another
                // instance and recurse.
                m_Inst = new PlayerData();
                m_Inst.Init();
            }
            return m_Inst;
        }
    }

    /// <summary>
    /// Static holders for server replies, shared by whatever instance exists. Each SetPD_ setter
    /// replaces its holder whole, and the getters below return what is stored at the time of the
    /// call.
    /// </summary>
    static PlayerDataBack_ m_PlayerData = new PlayerDataBack_();
    public static GateDataBack_ m_GateData = new GateDataBack_();
    static GateProgressBack_ m_GateProgress = new GateProgressBack_();
    static SepcialGateBack_ m_SepcialGate = new SepcialGateBack_();
    static MaterialItemInfoBack_ m_MaterialItemInfo = new MaterialItemInfoBack_();
    static NormalItemInfoBack_ m_NormalItemInfo = new NormalItemInfoBack_();
    static InitiativeItemInfoBack_ m_InitiativeItemInfo = new InitiativeItemInfoBack_();
    static PasstiveItemInfoBack_ m_PasstiveItemInfo = new PasstiveItemInfoBack_();
    static NewSkillItemMark_ m_NewSkillItemMark = new NewSkillItemMark_();
    static RandomReadyItemBack_ m_RandomReadyItem = new RandomReadyItemBack_();
    static FixedReadyItemBack_ m_FixedReadyItem = new FixedReadyItemBack_();
    static ShopItemCD_ m_ShopItemCD = new ShopItemCD_();
    static AlreadyBuyGift_ m_AlreadyBuyGift = new AlreadyBuyGift_();
    static AlreadyGetGift_ m_AlreadyGetGift = new AlreadyGetGift_();
    static CharacterAttributeBack_ m_CharacterAttribute = new CharacterAttributeBack_();

    //设置当前的主角
    public void SetCharacterID(int id)
    {
        // The id is saved before Init because Init reloads selectTempId from PlayerCharactersInfo,
        // so the new id then drives the portrait, the stats and all parts.
        PlayerCharactersInfo.Inst().SaveSelectTempId(id);
        Init();
    }

    public int GetCharacterID()
    {
        // The id is reread from storage on each call, so a value set only through SetSelectTempID
        // is overwritten here.
        selectTempId = PlayerCharactersInfo.Inst().LoadSelectTempId();
        return selectTempId;
    }

    public void SetSelectTempID(int var)
    {
        // Only the field changes. Nothing is saved and Init is not rerun, so the portrait and
        // stats stay those of the previously loaded character.
        selectTempId = var;
    }

    /// <summary>
    /// The setters are private. Level and Exp change only through LoadPlayerData and AddExp, and
    /// Gold and HC only through their load, add, subtract and set methods.
    /// </summary>
    public int Level
    {
        get { return m_level.IntValue; }
        private set { m_level.IntValue = value; }
    }
    public int Exp
    {
        get { return m_exp.IntValue; }
        private set { m_exp.IntValue = value; }
    }
    public int Gold
    {
        get { return m_gold.IntValue; }
        private set { m_gold.IntValue = value; }
    }
    public int HC
    {
        get { return m_hc.IntValue; }
        private set { m_hc.IntValue = value; }
    }

    /// <summary>
    /// Replaced by a new PlayerGate on every Init, so references taken earlier still point at the
    /// old object.
    /// </summary>
    public PlayerGate playerGate { get; set; }
    /// <summary>
    /// Order matters here. The id is loaded first because the table lookup and LoadPlayerData both
    /// use it, and the stats are loaded before the parts receive this instance.
    /// </summary>
    public void Init()
    {
        playerGate = new PlayerGate();
        selectTempId = PlayerCharactersInfo.Inst().LoadSelectTempId();
        Tab_PlayerUnitAttribute unitTemp = TableManager.GetPlayerUnitAttributeByID(selectTempId);
        portraitId = unitTemp.Portrait;
        LoadPlayerData();
        playerItem.Init(this);
        playerSkill.Init(this);
        playerShop.Init(this);
        playerTeach.Init(this);

        PlayerStrength.Inst().Init();
        
    }

    public static void SetPD_PlayerData(PlayerDataBack_ value) { m_PlayerData = value; }
    /// <summary>
    /// Unlike SetPD_PlayerData, this keeps the existing holder and swaps only its inner message.
    /// </summary>
    public static void SetPlayerData(PlayerData_ value) { m_PlayerData.PlayerData = value; }
    public static void SetPD_GateData(GateDataBack_ value) { m_GateData = value; }
    public static void SetPD_GateProgress(GateProgressBack_ value) { m_GateProgress = value; }
    public static void SetPD_SepcialGate(SepcialGateBack_ value) { m_SepcialGate = value; }
    public static void SetPD_MaterialItemInfo(MaterialItemInfoBack_ value) { m_MaterialItemInfo = value; }
    public static void SetPD_NormalItemInfo(NormalItemInfoBack_ value) { m_NormalItemInfo = value; }
    public static void SetPD_InitiativeItemInfo(InitiativeItemInfoBack_ value) { m_InitiativeItemInfo = value; }
    public static void SetPD_PasstiveItemInfo(PasstiveItemInfoBack_ value) { m_PasstiveItemInfo = value; }
    public static void SetPD_NewSkillItemMark(NewSkillItemMark_ value) { m_NewSkillItemMark = value; }
    public static void SetPD_RandomReadyItem(RandomReadyItemBack_ value) { m_RandomReadyItem = value; }
    public static void SetPD_FixedReadyItem(FixedReadyItemBack_ value) { m_FixedReadyItem = value; }
    public static void SetPD_ShopItemCD(ShopItemCD_ value) { m_ShopItemCD = value; }
    public static void SetPD_AlreadyBuyGift(AlreadyBuyGift_ value) { m_AlreadyBuyGift = value; }
    public static void SetPD_AlreadyGetGift(AlreadyGetGift_ value) { m_AlreadyGetGift = value; }
    public static void SetPD_CharacterAttribute(CharacterAttributeBack_ value) { m_CharacterAttribute = value; }

    public PlayerData_ GetPlayerData()
    {
        return m_PlayerData.PlayerData;
    }
    public List<GateData_> GetGateDataList()
    {
        return m_GateData.GateDataList;
    }
    public List<GateProgress_> GetGateProgressList()
    {
        return m_GateProgress.GateProgressList;
    }
    public List<SepcialGate_> GetSepcialGateList()
    {
        return m_SepcialGate.SepcialGateList;
    }
    /// <summary>
    /// These getters return the whole holder rather than a list.
    /// </summary>
    public MaterialItemInfoBack_ GetMaterialItemInfoList()
    {
        return m_MaterialItemInfo;
    }
    public NormalItemInfoBack_ GetNormalItemInfoList()
    {
        return m_NormalItemInfo;
    }
    public InitiativeItemInfoBack_ GetInitiativeItemInfoList()
    {
        return m_InitiativeItemInfo;
    }
    public PasstiveItemInfoBack_ GetPasstiveItemInfoList()
    {
        return m_PasstiveItemInfo;
    }
    public NewSkillItemMark_ GetNewSkillItemMarkList()
    {
        return m_NewSkillItemMark;
    }
    public RandomReadyItemBack_ GetRandomReadyItem()
    {
        return m_RandomReadyItem;
    }
    public FixedReadyItemBack_ GetFixedReadyItem()
    {
        return m_FixedReadyItem;
    }
    public ShopItemCD_ GetShopItemCDList()
    {
        return m_ShopItemCD;
    }
    public AlreadyBuyGift_ GetAlreadyBuyGiftList()
    {
        return m_AlreadyBuyGift;
    }
    public AlreadyGetGift_ GetAlreadyGetGiftList()
    {
        return m_AlreadyGetGift;
    }
    public CharacterAttributeBack_ GetCharacterAttributeList()
    {
        return m_CharacterAttribute;
    }



    /// <summary>
    /// Snapshot of Level and Exp, taken at the start of the latest AddExp call made below the
    /// maximum level.
    /// </summary>
    int lastLevel = 0;
    int lastExp = 0;

    public int LastLevel
    {
        get { return lastLevel; }
    }

    public int LastExp
    {
        get { return lastExp; }
    }
    // 升级
    public bool IsLevelUp()
    {
        // lastLevel starts at 0, so before any AddExp this is true for any positive Level. An
        // AddExp call at max level returns before taking a snapshot, so the previous comparison
        // stays in place.
        return Level > lastLevel;
    }
    public int LastPowerTemp { get; set; }
    #region 战力公式


    /// <summary>
    /// Computes the power of character key at level leve, using that character's own skill books
    /// instead of the ones currently loaded.
    /// </summary>
    public int GetPowerByKey(int key, int leve)
    {

        // 副将
        Tab_PlayerUnitAttribute unitTemp = TableManager.GetPlayerUnitAttributeByID(key);
        // pr1 is the level of the first normal item and feeds only s2.
        float pr1 = playerItem.normalItem[0].itemData.LV;
        float pr2 = 0;
        float pr3 = 0;
        float pr4 = 0;
        // loadSkillByKey swaps playerSkill's book lists to those of key, and RecoverSkillBookInfo
        // at the end restores them. The two calls must stay paired around every read of the book
        // lists.
        playerSkill.loadSkillByKey(key);
        for (int i = 0; i < playerSkill.initiativeSkillBookInfo.Count; i++)
        {
            ItemBookInfo bookInfo = playerSkill.initiativeSkillBookInfo[i];
            // Empty slots (id ≤ 0 or no item) leave the level at 0. Only slots 0 to 2 count, and
            // any later slot is ignored.
            if (bookInfo.itemBookId <= 0 || null == bookInfo.itemInfo) continue;
            if (0 == i)
            {
                pr2 = bookInfo.itemInfo.itemData.LV;
            }
            else if (1 == i)
            {
                pr3 = bookInfo.itemInfo.itemData.LV;
            }
            else if (2 == i)
            {
                pr4 = bookInfo.itemInfo.itemData.LV;
            }
        }
        //副武技
        float s2 = pr1 * 0.05f + 1;
        // Each active slot adds 0.08 per level plus 0.4 per full 5 levels, on a base of 2. For
        // example, level 12 gives 0.96 + 2 × 0.4 + 2 = 3.76, and an empty slot gives 2.
        float s3 = pr2 * 0.08f + (int)(pr2 / 5) * 0.4f + 2;
        float s4 = pr3 * 0.08f + (int)(pr3 / 5) * 0.4f + 2;
        float s5 = pr4 * 0.08f + (int)(pr4 / 5) * 0.4f + 2;
        int a1 = 0;
        int a2 = 0;
        int a3 = 0;
        int a4 = 0;
        int a5 = 0;
        int a6 = 0;
        int a7 = 0;
        int a8 = 0;
        int a9 = 0;
        int a10 = 0;
        int a11 = 0;
        int a12 = 0;
        for (int i = 0; i < playerSkill.passiveSkillBookInfo.Count; i++)
        {
            ItemBookInfo bookInfo = playerSkill.passiveSkillBookInfo[i];
            if (bookInfo.itemBookId <= 0 || null == bookInfo.itemInfo) continue;
            // A passive book counts only if it is owned (num > 0) and unlocked. Slots 0 to 5 fill
            // the level/rank pairs a1 to a12, and any later slot is ignored.
            bool isHave = bookInfo.itemInfo.num > 0;
            bool isUnlock = isHave && bookInfo.itemInfo.isUnlock;
            if (!isUnlock) continue;
            if (0 == i)
            {
                a1 = bookInfo.itemInfo.itemData.LV;
                a2 = bookInfo.itemInfo.itemData.Rank;
            }
            else if (1 == i)
            {
                a3 = bookInfo.itemInfo.itemData.LV;
                a4 = bookInfo.itemInfo.itemData.Rank;
            }
            else if (2 == i)
            {
                a5 = bookInfo.itemInfo.itemData.LV;
                a6 = bookInfo.itemInfo.itemData.Rank;
            }
            else if (3 == i)
            {
                a7 = bookInfo.itemInfo.itemData.LV;
                a8 = bookInfo.itemInfo.itemData.Rank;
            }
            else if (4 == i)
            {
                a9 = bookInfo.itemInfo.itemData.LV;
                a10 = bookInfo.itemInfo.itemData.Rank;
            }
            else if (5 == i)
            {
                a11 = bookInfo.itemInfo.itemData.LV;
                a12 = bookInfo.itemInfo.itemData.Rank;
            }
        }

        // Per passive slot: 0.0125 per level, plus 0.02 per level above 20, plus another 0.02 per
        // level above 30, all times 0.2 × (Rank + 1). For example, level 35 at rank 2 gives
        // (0.4375 + 0.3 + 0.1) × 0.6 = 0.5025. A skipped slot gives 0.
        float a13 = (a1 * 0.0125f + Mathf.Max(a1 - 20, 0) * 0.02f + Mathf.Max(a1 - 30, 0) * 0.02f) * (a2 * 0.2f + 0.2f);
        float a14 = (a3 * 0.0125f + Mathf.Max(a3 - 20, 0) * 0.02f + Mathf.Max(a3 - 30, 0) * 0.02f) * (a4 * 0.2f + 0.2f);
        float a15 = (a5 * 0.0125f + Mathf.Max(a5 - 20, 0) * 0.02f + Mathf.Max(a5 - 30, 0) * 0.02f) * (a6 * 0.2f + 0.2f);
        float a16 = (a7 * 0.0125f + Mathf.Max(a7 - 20, 0) * 0.02f + Mathf.Max(a7 - 30, 0) * 0.02f) * (a8 * 0.2f + 0.2f);
        float a17 = (a9 * 0.0125f + Mathf.Max(a9 - 20, 0) * 0.02f + Mathf.Max(a9 - 30, 0) * 0.02f) * (a10 * 0.2f + 0.2f);
        float a18 = (a11 * 0.0125f + Mathf.Max(a11 - 20, 0) * 0.02f + Mathf.Max(a11 - 30, 0) * 0.02f) * (a12 * 0.2f + 0.2f);

        float a19 = Actor.GetBaseAttributeValue(Actor.ActorAttribute.MAX_HP, unitTemp.UnitTemplate, leve);
        float a20 = Actor.GetBaseAttributeValue(Actor.ActorAttribute.ATTACK, unitTemp.UnitTemplate, leve);
        // The six secondary attributes go through GetBaseAttributeValueByKey with key, while HP
        // and attack use the plain template lookup at leve.
        float a21 = Actor.GetBaseAttributeValueByKey(Actor.ActorAttribute.QINGGONG, unitTemp.UnitTemplate, leve, 0, true, key);
        float a22 = Actor.GetBaseAttributeValueByKey(Actor.ActorAttribute.JIQIAO, unitTemp.UnitTemplate, leve, 0, true, key);
        float a23 = Actor.GetBaseAttributeValueByKey(Actor.ActorAttribute.YINGGONG, unitTemp.UnitTemplate, leve, 0, true, key);
        float a24 = Actor.GetBaseAttributeValueByKey(Actor.ActorAttribute.NEIGONG, unitTemp.UnitTemplate, leve, 0, true, key);
        float a25 = Actor.GetBaseAttributeValueByKey(Actor.ActorAttribute.FAJIN, unitTemp.UnitTemplate, leve, 0, true, key);
        float a26 = Actor.GetBaseAttributeValueByKey(Actor.ActorAttribute.LILIANG, unitTemp.UnitTemplate, leve, 0, true, key);

        // Power = (HP + attack × (s2 + s3 + s4 + s5)) × (1 + passive sum) × (1 + 0.003 × attribute
        // sum). For example, take HP 1000, attack 100, first item level 10 (s2 1.5) and three
        // empty active slots (6 in total). That gives s7 = 1750, one passive at 0.5025 gives s8 =
        // 1.5025, and attributes summing to 100 give s9 = 1.3, so the product 3418.19 rounds to
        // 3418.
        float s7 = a19 + a20 * s2 + a20 * (s3 + s4 + s5);
        float s8 = a13 + a14 + a15 + a16 + a17 + a18 + 1;
        float s9 = (a21 + a22 + a23 + a24 + a25 + a26) * 0.003f + 1;

        //总战力
        int _powerValue = Mathf.RoundToInt(s7 * s8 * s9);
        // Puts back the current character's books that loadSkillByKey replaced.
        playerSkill.RecoverSkillBookInfo();
        return _powerValue;
    }


    /// <summary>
    /// Same formula as GetPowerByKey, but for selectTempId at the current Level and with whatever
    /// books playerSkill already holds. Nothing is reloaded or restored here.
    /// </summary>
    public int GetPower()
    {
        int id = selectTempId;
        Tab_PlayerUnitAttribute unitTemp = TableManager.GetPlayerUnitAttributeByID(id);
        float pr1 = playerItem.normalItem[0].itemData.LV;
        float pr2 = 0;
        float pr3 = 0;
        float pr4 = 0;
        for (int i = 0; i < playerSkill.initiativeSkillBookInfo.Count; i++)
        {
            ItemBookInfo bookInfo = playerSkill.initiativeSkillBookInfo[i];
            if (bookInfo.itemBookId <= 0 || null == bookInfo.itemInfo) continue;
            if (0 == i)
            {
                pr2 = bookInfo.itemInfo.itemData.LV;
            }
            else if (1 == i)
            {
                pr3 = bookInfo.itemInfo.itemData.LV;
            }
            else if (2 == i)
            {
                pr4 = bookInfo.itemInfo.itemData.LV;
            }
        }
        //副武技
        float s2 = pr1 * 0.05f + 1;
        float s3 = pr2 * 0.08f + (int)(pr2 / 5) * 0.4f + 2;
        float s4 = pr3 * 0.08f + (int)(pr3 / 5) * 0.4f + 2;
        float s5 = pr4 * 0.08f + (int)(pr4 / 5) * 0.4f + 2;
        int a1 = 0;
        int a2 = 0;
        int a3 = 0;
        int a4 = 0;
        int a5 = 0;
        int a6 = 0;
        int a7 = 0;
        int a8 = 0;
        int a9 = 0;
        int a10 = 0;
        int a11 = 0;
        int a12 = 0;
        for (int i = 0; i < playerSkill.passiveSkillBookInfo.Count; i++)
        {
            ItemBookInfo bookInfo = playerSkill.passiveSkillBookInfo[i];
            if (bookInfo.itemBookId <= 0 || null == bookInfo.itemInfo) continue;
            bool isHave = bookInfo.itemInfo.num > 0;
            bool isUnlock = isHave && bookInfo.itemInfo.isUnlock;
            if (!isUnlock) continue;
            if (0 == i)
            {
                a1 = bookInfo.itemInfo.itemData.LV;
                a2 = bookInfo.itemInfo.itemData.Rank;
            }
            else if (1 == i)
            {
                a3 = bookInfo.itemInfo.itemData.LV;
                a4 = bookInfo.itemInfo.itemData.Rank;
            }
            else if (2 == i)
            {
                a5 = bookInfo.itemInfo.itemData.LV;
                a6 = bookInfo.itemInfo.itemData.Rank;
            }
            else if (3 == i)
            {
                a7 = bookInfo.itemInfo.itemData.LV;
                a8 = bookInfo.itemInfo.itemData.Rank;
            }
            else if (4 == i)
            {
                a9 = bookInfo.itemInfo.itemData.LV;
                a10 = bookInfo.itemInfo.itemData.Rank;
            }
            else if (5 == i)
            {
                a11 = bookInfo.itemInfo.itemData.LV;
                a12 = bookInfo.itemInfo.itemData.Rank;
            }
        }

        float a13 = (a1 * 0.0125f + Mathf.Max(a1 - 20, 0) * 0.02f + Mathf.Max(a1 - 30, 0) * 0.02f) * (a2 * 0.2f + 0.2f);
        float a14 = (a3 * 0.0125f + Mathf.Max(a3 - 20, 0) * 0.02f + Mathf.Max(a3 - 30, 0) * 0.02f) * (a4 * 0.2f + 0.2f);
        float a15 = (a5 * 0.0125f + Mathf.Max(a5 - 20, 0) * 0.02f + Mathf.Max(a5 - 30, 0) * 0.02f) * (a6 * 0.2f + 0.2f);
        float a16 = (a7 * 0.0125f + Mathf.Max(a7 - 20, 0) * 0.02f + Mathf.Max(a7 - 30, 0) * 0.02f) * (a8 * 0.2f + 0.2f);
        float a17 = (a9 * 0.0125f + Mathf.Max(a9 - 20, 0) * 0.02f + Mathf.Max(a9 - 30, 0) * 0.02f) * (a10 * 0.2f + 0.2f);
        float a18 = (a11 * 0.0125f + Mathf.Max(a11 - 20, 0) * 0.02f + Mathf.Max(a11 - 30, 0) * 0.02f) * (a12 * 0.2f + 0.2f);

        // Unlike GetPowerByKey, all eight attributes come from GetBaseAttributeValue at Level,
        // with no key-specific lookup.
        float a19 = Actor.GetBaseAttributeValue(Actor.ActorAttribute.MAX_HP, unitTemp.UnitTemplate, Level);
        float a20 = Actor.GetBaseAttributeValue(Actor.ActorAttribute.ATTACK, unitTemp.UnitTemplate, Level);
        float a21 = Actor.GetBaseAttributeValue(Actor.ActorAttribute.QINGGONG, unitTemp.UnitTemplate, Level);
        float a22 = Actor.GetBaseAttributeValue(Actor.ActorAttribute.JIQIAO, unitTemp.UnitTemplate, Level);
        float a23 = Actor.GetBaseAttributeValue(Actor.ActorAttribute.YINGGONG, unitTemp.UnitTemplate, Level);
        float a24 = Actor.GetBaseAttributeValue(Actor.ActorAttribute.NEIGONG, unitTemp.UnitTemplate, Level);
        float a25 = Actor.GetBaseAttributeValue(Actor.ActorAttribute.FAJIN, unitTemp.UnitTemplate, Level);
        float a26 = Actor.GetBaseAttributeValue(Actor.ActorAttribute.LILIANG, unitTemp.UnitTemplate, Level);

        float s7 = a19 + a20 * s2 + a20 * (s3 + s4 + s5);
        float s8 = a13 + a14 + a15 + a16 + a17 + a18 + 1;
        float s9 = (a21 + a22 + a23 + a24 + a25 + a26) * 0.003f + 1;

        //总战力
        int _powerValue = Mathf.RoundToInt(s7 * s8 * s9);
        return _powerValue;
    }
    #endregion

    public void AddExp(int exp)
    {
        int maxLevel = Global.GetGameConfigInt(Global.GameConfigType.PlayerMaxLevel);
        // At max level the gained exp is dropped, and lastLevel and lastExp are not updated.
        if (this.Level >= maxLevel)
            return;
        lastLevel = Level;
        lastExp = Exp;

        // The row is fetched for the level before the gain and refetched after each level-up, so
        // each step pays its own level's cost. For example, Level 3 with Exp 40 gaining 250, at
        // costs 100 for level 3 and 150 for level 4, ends at level 5 with 40 exp if level 5 costs
        // more than 40.
        Tab_PowerLevelData tabData = TableManager.GetPowerLevelDataByID(this.Level);
        Exp += exp;
        // The level check stops the loop at maxLevel, and any exp left over stays in Exp.
        while (Exp >= tabData.PlayerLvUpCost && Level < maxLevel)
        {
            Exp -= tabData.PlayerLvUpCost;
            Level++;
            tabData = TableManager.GetPowerLevelDataByID(this.Level);
        }
        // Saves locally only when offline. In network mode the new values stay in memory only.
        if(!ClientMgr.useNet)
        {
            SavePlayerData();
        }
    }

    public void AddGold(int num)
    {
        // No bound is applied, and a negative num lowers the total without the zero floor that
        // SubGold applies.
        this.Gold += num;
    }

    public void SubGold(int num)
    {
        this.Gold -= num;
        // Gold is floored at 0, so subtracting 50 from 30 leaves 0, not -20.
        if (Gold < 0)
            Gold = 0;
    }

    public void SetGold(int var)
    {
        this.Gold = var;
    }

    public void AddHC(int num)
    {
        this.HC += num;
    }


    public void SubHC(int num)
    {
        this.HC -= num;
        // HC is floored at 0 in the same way as gold.
        if (HC < 0)
            HC = 0;
    }

    public void SetHC(int var)
    {
        this.HC = var;
    }

    private void LoadPlayerData()
    {
        // 角色相关
        if (ClientMgr.useNet && ClientMgr.useNetPD)
        {
            CharacterAttributeBack_ characterAttribute = PlayerData.Inst.GetCharacterAttributeList();
            // selectTempId is 1-based here, so id 3 reads element 2. When the id is above the list
            // count, Level and Exp keep whatever they held before.
            if (null != characterAttribute &&
                PlayerData.Inst.selectTempId <= characterAttribute.CharacterAttributeList.Count)
            {
                CharacterAttributeYW_ characterAttributeYW = characterAttribute.CharacterAttributeList[PlayerData.Inst.selectTempId - 1];
                this.Level = characterAttributeYW.Level;
                this.Exp = characterAttributeYW.Exp;
            }
        }
        else
        {
            this.Level = PlayerCharactersInfo.Inst().LoadLevel();
            this.Exp = PlayerCharactersInfo.Inst().LoadExp();
        }

        // 金币和元宝
        if (ClientMgr.useNet && ClientMgr.useNetPD)
        {
            this.Gold = PlayerData.Inst.GetPlayerData().Player_Gold;
            this.HC = PlayerData.Inst.GetPlayerData().Player_HC;
        }
        else
        {
            // Missing local keys fall back to 0 through the default value.
            this.Gold = GetIntValueWithDecrypt(DataKey.PlayerGold);
            this.HC = GetIntValueWithDecrypt(DataKey.PlayerHC);
        }
    }

    /// <summary>
    /// Writes local storage whichever mode is active: level and exp through PlayerCharactersInfo,
    /// and gold and HC as encoded strings under their DataKey names.
    /// </summary>
    public void SavePlayerData()
    {
        //角色相关
        PlayerCharactersInfo.Inst().SaveLevel(this.Level);
        PlayerCharactersInfo.Inst().SaveExp(Exp);

        // 金币与元宝
        SaveWithEncrypt(DataKey.PlayerGold, Gold.ToString());
        SaveWithEncrypt(DataKey.PlayerHC, HC.ToString());
    }

    // 明文->加密->存
    public void SaveWithEncrypt(DataKey keyType, object value)
    {
        // A null value is skipped, and the previously stored entry stays.
        if (value == null) return;

        string savedata = value.ToString();
        // The storage key is the enum member's name, so renaming a DataKey member loses access to
        // data already saved under the old name.
        string keyName = keyType.ToString();
        PlayerSetting.SavePlayerData(keyName, WalnutTools.EnCodeString(savedata));
    }

    // 读->解密->明文
    public string GetWithDecrypt(DataKey keyType)
    {
        string keyName = keyType.ToString();
        string data = PlayerSetting.GetPlayerData(keyName);
        // Null or empty stored data is returned unchanged, without decoding.
        if (!string.IsNullOrEmpty(data))
        {
            data = WalnutTools.DeCodeString(data);
        }

        return data;
    }

    public int GetIntValueWithDecrypt(DataKey keyType, int defaultValue = 0)
    {
        string str = GetWithDecrypt(keyType);
        // int.Parse throws a FormatException when the decoded text is not an integer.
        if (string.IsNullOrEmpty(str)) return defaultValue;
        else return int.Parse(str);
    }

    /// <summary>
    /// Marks every passive book item as owned and unlocked, which are the two conditions the power
    /// loops test on passive books. Nothing is saved here.
    /// </summary>
    public void GetAllPasstiveSkills()
    {
        int length = playerItem.passtiveItemBook.Count;
        for (int i = 0; i < length; ++i)
        {
            playerItem.passtiveItemBook[i].itemInfo.isUnlock = true;
            playerItem.passtiveItemBook[i].itemInfo.num = 1;
        }
    }

    public void SaveAlreadyBuyGift(int id)
    {
        // There is no duplicate check here, unlike SaveAlreadyGetGift, so buying id 5 twice stores
        // "5,5,".
        List<int> list = LoadAlreadyBuyGift();
        list.Add(id);
        string playdot = ListToString(list);
        SaveWithEncrypt(DataKey.AlreadyBuyGift, playdot);
    }

    public List<int> LoadAlreadyBuyGift()
    {
        if (ClientMgr.useNet && ClientMgr.useNetPD)
        {
            AlreadyBuyGift_ alreadyBuyGift = PlayerData.Inst.GetAlreadyBuyGiftList();
        }
        // The returned list is parsed from the locally stored comma string in either mode.
        string playdot = GetWithDecrypt(DataKey.AlreadyBuyGift);
        List<int> list = SplitString(playdot);
        return list;
    }

    public void SaveAlreadyGetGift(int id)
    {
        List<int> list = LoadAlreadyGetGift();
        int len = list.Count;
        // This linear scan returns before writing anything if the id is already recorded, so each
        // id is stored at most once.
        for (int i = 0; i < len; ++i)
        {
            if (list[i] == id)
            {
                return;
            }
        }
        list.Add(id);
        string playdot = ListToString(list);
        SaveWithEncrypt(DataKey.AlreadyGetGift, playdot);
    }

    public List<int> LoadAlreadyGetGift()
    {
        if (ClientMgr.useNet && ClientMgr.useNetPD)
        {
            AlreadyGetGift_ alreadyGetGift = PlayerData.Inst.GetAlreadyGetGiftList();
        }
        // Read from local storage in either mode, in the same format SaveAlreadyGetGift writes.
        string playdot = GetWithDecrypt(DataKey.AlreadyGetGift);
        List<int> list = SplitString(playdot);
        return list;
    }

    public void SaveAlreadyRechargeRMB(int id)
    {
        // id is an amount. The first call with no recorded first recharge stores it as the first
        // amount, and every call adds it to the running total. For example, 6 then 30 gives a
        // first amount of 6 and a total of 36. In network mode both loads read the server message,
        // so the sum starts from the server total.
        int value = LoadFirstRechargeRMB();
        if (value <= 0)
        {
            SaveFirstRechargeRMB(id);
        }
        value = LoadAlreadyRechargeRMB();
        if (value <= 0)
        {
            value = id;
        }
        else
        {
            value += id;
        }

        string playdot = value.ToString();
        SaveWithEncrypt(DataKey.AlreadyRechargeRMB, playdot);
    }

    public int LoadAlreadyRechargeRMB()
    {
        // In network mode the server value is returned, and an empty local entry reads as 0.
        if (ClientMgr.useNet && ClientMgr.useNetPD) { return PlayerData.Inst.GetPlayerData().Player_AlreadyRechargeRMB; }
        string value = GetWithDecrypt(DataKey.AlreadyRechargeRMB);
        int id;
        if (value.Equals(string.Empty))
        {
            id = 0;
        }
        else
        {
            id = int.Parse(value);
        }
        return id;
    }

    public void SaveFirstRechargeRMB(int id)
    {
        string playdot = id.ToString();
        SaveWithEncrypt(DataKey.FirstRechargeRMB, playdot);
    }

    public int LoadFirstRechargeRMB()
    {
        // The server value wins in network mode. Locally, an empty entry means no first recharge
        // has been recorded, so the result is 0.
        if (ClientMgr.useNet && ClientMgr.useNetPD) 
        { return PlayerData.Inst.GetPlayerData().Player_FirstRechargeRMB; }
        string value = GetWithDecrypt(DataKey.FirstRechargeRMB);
        int id;
        if (value.Equals(string.Empty))
        {
            id = 0;
        }
        else
        {
            id = int.Parse(value);
        }
        return id;
    }

    private List<int> SplitString(string playdot)
    {
        // "3,7," splits into "3", "7" and "", which yields [3, 7], and empty input yields an empty
        // list. A non-numeric piece makes int.Parse throw.
        string[] strs = playdot.Split(',');
        List<int> list = new List<int>();
        for (int i = 0; i < strs.Length; ++i)
        {
            if (!strs[i].Equals(string.Empty))
            {
                list.Add(int.Parse(strs[i]));
            }
        }
        return list;
    }

    private string ListToString(List<int> data)
    {
        string playdot = string.Empty;
        for (int i = 0; i < data.Count; ++i)
        {
            // Every id is followed by a comma, so [3, 7] becomes "3,7," and an empty list becomes
            // the empty string. SplitString drops the trailing empty piece when reading it back.
            playdot += data[i] + ",";
        }
        return playdot;
    }
}
