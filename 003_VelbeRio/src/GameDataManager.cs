/*
 * Keeps one shared save snapshot and copies player progress between local encrypted storage in
 * PlayerData and the server. SetGameData raises the locally stored version number, gathers every
 * stored key plus per-character data into the snapshot, and sends it through MsgSaveDataHundler.
 * In the other direction, SetGameDataByServersData takes a server snapshot, and SaveGameData
 * writes it back key by key, reinitializes player and item data, then loads the SelectChapterTest
 * scene. The single instance is created on the first GetInstance call, and its constructor reads
 * the stored client version.
 */
using UnityEngine;
using ProtoMsg;
using System.Collections.Generic;

public class GameDataManager 
{
    /// <summary>
    /// Created lazily by GetInstance; the private constructor makes that the only way to get an
    /// instance.
    /// </summary>
    static GameDataManager instance;

    /// <summary>
    /// Holds the version stored under DataKey.Versions once Init or SetGameData has run.
    /// m_VersionsServers is written only through the VersionServers setter.
    /// </summary>
    int m_VersionsClient;
    int m_VersionsServers;
    /// <summary>
    /// Reused across SetGameData calls and replaced outright by SetGameDataByServersData, after
    /// which it is the very object that caller passed in.
    /// </summary>
    SaveData_ m_SaveData = new SaveData_();

    NullData_ nullData = new NullData_();

    /// <summary>
    /// Private, so nothing outside this class can construct it; Init runs once, on the first
    /// GetInstance call.
    /// </summary>
    GameDataManager()
    {
        Init();
    }

    /// <summary>
    /// 获取GameDataManager实例
    /// </summary>
    /// <returns></returns>
    public static GameDataManager GetInstance()
    {
        if (instance==null)
        {
            instance = new GameDataManager();
        }
        return instance;
    }

    public int VersionsClient
    {
        get { return m_VersionsClient; }
        set { m_VersionsClient = value; }
    }


    public int VersionServers
    {
        get { return m_VersionsServers; }
        set { m_VersionsServers = value; }
    }


    /// <summary>
    /// 初始化游戏数据
    /// </summary>
    void Init()
    {
        //获取版本号
        string versionsStr = PlayerData.Inst.GetWithDecrypt(DataKey.Versions);

        // An empty or missing version leaves m_VersionsClient at 0. A non-numeric stored value
        // makes int.Parse throw FormatException out of the constructor.
        if (!string.IsNullOrEmpty(versionsStr))
        {
            m_VersionsClient = int.Parse(versionsStr);
        }
    }

    /// <summary>
    /// Returns the same shared object on every call, with data reset to 1, so a caller that changes
    /// it affects later callers until the next reset.
    /// </summary>
    public NullData_ GetNullData()
    {
        nullData.data = 1;
        return nullData;
    }


    /// <summary>
    /// Builds and sends a save snapshot, but only when ClientMgr.UseSFNet is true; otherwise
    /// nothing changes, not even the version.
    /// </summary>
    public  void SetGameData(bool isSaveDataFroce = false)
    {
        if (!ClientMgr.UseSFNet)
        {
            return;
        }

        //版本号
        string versionsStr = PlayerData.Inst.GetWithDecrypt(DataKey.Versions);

        
        // The local version advances before anything is sent: a stored "7" becomes "8", and an
        // empty value starts at "1". The new value is written to storage at once, so each call
        // moves the version forward whether or not the send later goes through.
        if (!string.IsNullOrEmpty(versionsStr))
        {
            int ver = int.Parse(versionsStr) + 1;
            versionsStr = ver.ToString();
        }
        else
        {
            versionsStr = "1";
        }

        PlayerData.Inst.SaveWithEncrypt(DataKey.Versions, versionsStr);
       
        // Parsing the stored string again keeps the in-memory version equal to what was just
        // written.
        m_VersionsClient = int.Parse(versionsStr);


        m_SaveData.Data_Versions = versionsStr;
        //关卡评分数据
        string appraiseStr = PlayerData.Inst.GetWithDecrypt(DataKey.GateAppraise);
        m_SaveData.Player_GateAppraise = appraiseStr;
        //关卡星星数据
        string gateStarStr = PlayerData.Inst.GetWithDecrypt(DataKey.GateStar);
        m_SaveData.Player_GateStar = gateStarStr;
        //进度
        string gateProgressStr = PlayerData.Inst.GetWithDecrypt(DataKey.GateProgress);
        m_SaveData.Player_GateProgress = gateProgressStr;
        //总星级
        string gateTotalStarStr = PlayerData.Inst.GetWithDecrypt(DataKey.GateTotalStar);
        m_SaveData.Player_GateTotalStar = gateTotalStarStr;
        //特殊关
        string specialGateStr = PlayerData.Inst.GetWithDecrypt(DataKey.SepcialGate);
        m_SaveData.Player_SepcialGate = specialGateStr;
        //万能副武器
        string randomReadyItemStr = PlayerData.Inst.GetWithDecrypt(DataKey.RandomReadyItem);
        m_SaveData.Player_RandomReadyItem = randomReadyItemStr;
        //固定副武器
        string fixedReadyItemStr = PlayerData.Inst.GetWithDecrypt(DataKey.FixedReadyItem);
        m_SaveData.Player_FixedReadyItem = fixedReadyItemStr;
        //关卡的三格星
        string gateStarInfo = PlayerData.Inst.GetWithDecrypt(DataKey.GateStarInfo);
        m_SaveData.Player_GateStarInfo = gateStarInfo;
        //金钱
        string goldStr = PlayerData.Inst.GetWithDecrypt(DataKey.PlayerGold);
        m_SaveData.Player_Gold =  goldStr;
        //钻石
        string hcStr = PlayerData.Inst.GetWithDecrypt(DataKey.PlayerHC);
        m_SaveData.Player_HC = hcStr;
        //当前体力
        string strengthStr = PlayerData.Inst.GetWithDecrypt(DataKey.PlayerStrength);
        m_SaveData.Player_Strength = strengthStr;
        //体力回复时间
        string strengthSavedSecondsStr = PlayerData.Inst.GetWithDecrypt(DataKey.PlayerStrengthSaveSeconds);
        m_SaveData.Player_StrengthSeconds = strengthSavedSecondsStr;
        //是否是RMB玩家
        string isRmbPlayerStr = PlayerData.Inst.GetWithDecrypt(DataKey.IsRmbPlayer);
        m_SaveData.Player_IsRmb = isRmbPlayerStr;
        //商店道具cd
        string shopItemCDStr = PlayerData.Inst.GetWithDecrypt(DataKey.ShopItemCD);
        m_SaveData.Player_ShopItemCD = shopItemCDStr;
        //复活免费cd
        string resurrectionFreeStr = PlayerData.Inst.GetWithDecrypt(DataKey.ResurrectionFreeCD);
        m_SaveData.Player_ResurrectionFreeCD = resurrectionFreeStr;
        //是否显示新手教程
        string teachTypeStr = PlayerData.Inst.GetWithDecrypt(DataKey.TeachType);
        m_SaveData.Player_TeachType = teachTypeStr;
        //当前的角色ID
        string selectTempIdStr = PlayerData.Inst.GetWithDecrypt(DataKey.SelectTempId);
        m_SaveData.Player_SelectTempId = selectTempIdStr;
        //首次充值
        string firstRechargeRMBStr = PlayerData.Inst.GetWithDecrypt(DataKey.FirstRechargeRMB);
        m_SaveData.Player_FirstRechargeRMB = firstRechargeRMBStr;
        // 累计充值
        string alreadyRechargeRMBStr = PlayerData.Inst.GetWithDecrypt(DataKey.AlreadyRechargeRMB);
        m_SaveData.Player_AlreadyRechargeRMB = alreadyRechargeRMBStr;
        //材料
        string materialItemStr = PlayerData.Inst.GetWithDecrypt(DataKey.MaterialItemInfo);
        m_SaveData.Player_MaterialItem = materialItemStr;
        //副武器
        string normalItemStr = PlayerData.Inst.GetWithDecrypt(DataKey.NormalItemInfo);
        m_SaveData.Player_NormalItem = normalItemStr;

        // The pass-item key is read here like the others, but when data is restored it is written
        // last, after PlayerData.Inst.Init().
        string passtiveItemInfoStr = PlayerData.Inst.GetWithDecrypt(DataKey.PasstiveItemInfo);
        m_SaveData.Player_PasstiveItem = passtiveItemInfoStr;
        //角色信息
        List<CharacterAttribute_> characters = GetCharacterAttribute();
        // Cleared first because m_SaveData is reused between calls; without the clear, every save
        // would append the characters again.
        m_SaveData.Characters.Clear();
        foreach (var item in characters)
        {
            m_SaveData.Characters.Add(item);
        }
        //礼包信息
        string alreadyBuyGiftStr = PlayerData.Inst.GetWithDecrypt(DataKey.AlreadyBuyGift);
        m_SaveData.Player_AlreadyBuyGift = alreadyBuyGiftStr;
        string alreadyGetGiftStr = PlayerData.Inst.GetWithDecrypt(DataKey.AlreadyGetGift);
        m_SaveData.Player_AlreadyGetGift = alreadyGetGiftStr;

        // A forced send goes through CG_MsgSaveDataFroce and then opens the loading tips; the
        // plain path only calls CG_MsgSaveData.
        if (isSaveDataFroce)
        {
            MsgSaveDataHundler.CG_MsgSaveDataFroce(m_SaveData);
            //进入游戏关闭提示
            UI_VersionUpdateTips.Active.OpenLoadingTips();
        }
        else
        {
            MsgSaveDataHundler.CG_MsgSaveData(m_SaveData);
        }
    }

    /// <summary>
    /// Builds one record per character for keys 1 to CharacterNumber and turns the numbers into
    /// strings, so level 5 becomes "5" and a bought character gets isbuy "1". A count of 0 gives an
    /// empty list.
    /// </summary>
    List<CharacterAttribute_> GetCharacterAttribute()
    {
        List<CharacterAttribute_> list = new List<CharacterAttribute_>();
        PlayerCharactersInfo infos = PlayerCharactersInfo.Inst();
        //角色数量
        int number = infos.CharacterNumber;
        list.Clear();
        for (int i = 1; i <= number; i++)
        {
            CharacterAttribute_ characterData = new CharacterAttribute_();

            characterData.id = "" + i;
            characterData.Level = "" + infos.LoadLevelByKey(i);
            characterData.Exp = "" + infos.LoadExpByKey(i);
            characterData.isbuy = "" + (infos.Loadisbuy(i) ? 1 : 0);
            characterData.EquPassiveSkill = infos.LoadEquPassiveSkill(i);
            characterData.EquInitiativeSkill = infos.LoadEquInitiativeSkill(i);
            characterData.InitiativeSkillUnlockInfo = infos.LoadInitiativeItemInfo(i);
            characterData.SkillAttributePlus = infos.LoadSkillAttributePlusByKey(i);
            characterData.buyInitiativeSlot = infos.LoadBuyInitiativeSkillSlot(i);
            characterData.buyPasstiveSlot = infos.LoadBuyPasstiveSkillSlot(i);

            list.Add(characterData);
        }
        return list;
    }

    /// <summary>
    /// Reverse of GetCharacterAttribute: the list position picks the character key, so the first
    /// entry goes to key 1, and the record's id field is not read. Level, Exp and isbuy must be
    /// integer strings or int.Parse throws partway, leaving earlier characters already saved. An
    /// isbuy of "1" means bought; any other number means not bought.
    /// </summary>
    void SaveCharacterAttributeData(List<CharacterAttribute_> list)
    {
        PlayerCharactersInfo infos = PlayerCharactersInfo.Inst();
        for (int i = 1; i <= list.Count; i++)
        {
            CharacterAttribute_ data = list[i - 1];
            infos.SaveLevelByKey(int.Parse(data.Level), i);
            infos.SaveExpByKey(int.Parse(data.Exp), i);
            infos.Saveisbuy(i, int.Parse(data.isbuy) == 1 ? true : false);
            infos.SaveEquPassiveSkill(data.EquPassiveSkill, i);
            infos.SaveEquInitiativeSkill(data.EquInitiativeSkill, i);
            infos.SaveInitiativeItemInfo(data.InitiativeSkillUnlockInfo, i);
            infos.SaveSkillAttributePlus(data.SkillAttributePlus, i);
            infos.SaveBuyPasstiveSkillSlot(data.buyPasstiveSlot, i);
            infos.SaveBuyInitiativeSkillSlot(data.buyInitiativeSlot, i);
        }
    }

    /// <summary>
    /// 从服务器获取数据覆盖本地
    /// </summary>
    /// <param name="saveData"></param>
    public void SetGameDataByServersData(SaveData_ saveData)
    {
        // Stores the caller's object itself, so later changes the caller makes to it show up in
        // m_SaveData.
        m_SaveData = saveData;
        SaveGameData();
    }

    #region 取得存档数据

    /// <summary>
    /// Returns the current snapshot, or null when none is set.
    /// </summary>
    public SaveData_ GetGameData()
    {
        if (m_SaveData != null)
        {
            return m_SaveData;
        }
        return null;
    }

    #endregion

    /// <summary>
    /// 存储服务器数据到本地
    /// </summary>

    public void SaveGameData()
    {
        // A null snapshot writes nothing and does not change the scene.
        if (m_SaveData == null)
        {
            return;
        }

        // A version of 0 or below, such as "0" or "-3", skips every write and only loads
        // SelectChapterTest. An empty version passes this check and is stored as empty, and a
        // non-numeric one makes int.Parse throw.
        if (!string.IsNullOrEmpty(m_SaveData.Data_Versions) && int.Parse(m_SaveData.Data_Versions) <= 0)
        {
            Application.LoadLevel("SelectChapterTest");
            return;
        }

        // Each key is overwritten with the server value, null or empty strings included, in this
        // order.
        PlayerData.Inst.SaveWithEncrypt(DataKey.Versions, m_SaveData.Data_Versions);
        PlayerData.Inst.SaveWithEncrypt(DataKey.GateAppraise, m_SaveData.Player_GateAppraise);
        PlayerData.Inst.SaveWithEncrypt(DataKey.GateStar, m_SaveData.Player_GateStar);
        PlayerData.Inst.SaveWithEncrypt(DataKey.GateProgress, m_SaveData.Player_GateProgress);
        PlayerData.Inst.SaveWithEncrypt(DataKey.GateTotalStar, m_SaveData.Player_GateTotalStar);
        PlayerData.Inst.SaveWithEncrypt(DataKey.SepcialGate, m_SaveData.Player_SepcialGate);
        PlayerData.Inst.SaveWithEncrypt(DataKey.RandomReadyItem, m_SaveData.Player_RandomReadyItem);
        PlayerData.Inst.SaveWithEncrypt(DataKey.FixedReadyItem, m_SaveData.Player_FixedReadyItem);
        PlayerData.Inst.SaveWithEncrypt(DataKey.GateStarInfo, m_SaveData.Player_GateStarInfo);
        PlayerData.Inst.SaveWithEncrypt(DataKey.PlayerGold, m_SaveData.Player_Gold);
        PlayerData.Inst.SaveWithEncrypt(DataKey.PlayerHC, m_SaveData.Player_HC);
        PlayerData.Inst.SaveWithEncrypt(DataKey.PlayerStrength, m_SaveData.Player_Strength);
        PlayerData.Inst.SaveWithEncrypt(DataKey.PlayerStrengthSaveSeconds, m_SaveData.Player_StrengthSeconds);
        PlayerData.Inst.SaveWithEncrypt(DataKey.IsRmbPlayer, m_SaveData.Player_IsRmb);
        PlayerData.Inst.SaveWithEncrypt(DataKey.ShopItemCD, m_SaveData.Player_ShopItemCD);
        PlayerData.Inst.SaveWithEncrypt(DataKey.ResurrectionFreeCD, m_SaveData.Player_ResurrectionFreeCD);
        PlayerData.Inst.SaveWithEncrypt(DataKey.TeachType, m_SaveData.Player_TeachType);
        PlayerData.Inst.SaveWithEncrypt(DataKey.SelectTempId, m_SaveData.Player_SelectTempId);
        PlayerData.Inst.SaveWithEncrypt(DataKey.FirstRechargeRMB, m_SaveData.Player_FirstRechargeRMB);
        PlayerData.Inst.SaveWithEncrypt(DataKey.AlreadyRechargeRMB, m_SaveData.Player_AlreadyRechargeRMB);
        PlayerData.Inst.SaveWithEncrypt(DataKey.MaterialItemInfo, m_SaveData.Player_MaterialItem);
        PlayerData.Inst.SaveWithEncrypt(DataKey.NormalItemInfo, m_SaveData.Player_NormalItem);
        // Character data is stored through PlayerCharactersInfo, keyed by list position, rather
        // than under PlayerData keys.
        SaveCharacterAttributeData(m_SaveData.Characters);
        PlayerData.Inst.SaveWithEncrypt(DataKey.AlreadyBuyGift, m_SaveData.Player_AlreadyBuyGift);
        PlayerData.Inst.SaveWithEncrypt(DataKey.AlreadyGetGift, m_SaveData.Player_AlreadyGetGift);
        Debug.Log("--服务器版本号高于本地版本,获取服务器数据,存入本地----完成");
        // Init runs after most keys are written, and the pass-item key is written only after it.
        // Moving that write above Init would change what the key holds when Init runs.
        PlayerData.Inst.Init();
        //后存副武器通行证
        PlayerData.Inst.SaveWithEncrypt(DataKey.PasstiveItemInfo, m_SaveData.Player_PasstiveItem);

        //重新加载道具数据
        PlayerData.Inst.playerItem.LoadData();
        PlayerData.Inst.playerItem.InitItemBooks(true);

        // The scene load is requested first; the SDK event is sent afterwards, and only when
        // ClientMgr.useDataEye is set.
        Application.LoadLevel("SelectChapterTest");

        //过检查页,通过打开
        if (ClientMgr.useDataEye)
        {
            SDKManager.GetInstance().Event("服务器检查页面通过");
        }
    }
}
