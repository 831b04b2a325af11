/*
 * Plain data holders for a player's saved state: SaveData for account-wide values and
 * CharacterAttribute for each character. Every list field starts empty, so a new instance has no
 * null lists.
 */
using System.Collections.Generic;

/// <summary>
/// 玩家关卡数据
/// </summary>
public class CharacterAttribute
{
    public int id;
    public int Level;
    public int Exp;
    /// <summary>
    /// Defaults to false for a new character record.
    /// </summary>
    public bool isbuy = false;
    public List<ItemBookInfo> EquPassiveSkill = new List<ItemBookInfo>();
    public List<ItemBookInfo> EquInitiativeSkill = new List<ItemBookInfo>();
    public List<ItemInfo> InitiativeSkillUnlockInfo = new List<ItemInfo>();
    public List<ItemInfo> SkillAttributePlus = new List<ItemInfo>();
    public List<int> buyInitiativeSlot = new List<int>();
    public List<int> buyPasstiveSlot = new List<int>();

    public CharacterAttribute() { }
}

public class SaveData
{
    public string user_id;
    public int    Data_Versions;
    
    public string Player_GateAppraise;
    public int Player_GateStar;
    public string Player_GateProgress;
    public int Player_GateTotalStar;
    public string Player_SepcialGate;
    public int Player_RandomReadyItem;
    public string Player_FixedReadyItem;
    public string Player_GateStarInfo;
    public int Player_Gold;
    public int Player_HC;
    public int Player_Strength;
    public int Player_StrengthSeconds;
    public List<ItemInfo> Player_MaterialItem = new List<ItemInfo>();
    public List<ItemInfo> Player_NormalItem = new List<ItemInfo>();
    public List<ItemInfo> Player_PasstiveItem = new List<ItemInfo>();
    public List<CharacterAttribute> Characters = new List<CharacterAttribute>();
    public int Player_IsRmb;
    public string Player_ShopItemCD;

    public string Player_ResurrectionFreeCD;
    /// <summary>
    /// The last completed tutorial stage as a PlayerTeach.Type int; PlayerTeach reads it when
    /// network player data is in use.
    /// </summary>
    public int Player_TeachType;

    /// <summary>
    /// These counters default to 0 and the gift lists start empty for a new save.
    /// </summary>
    public int Player_SelectTempId = 0;
    public int Player_FirstRechargeRMB = 0;
    public int Player_AlreadyRechargeRMB = 0;
    public List<int> Player_AlreadyBuyGift = new List<int>();
    public List<int> Player_AlreadyGetGift = new List<int>();
}
