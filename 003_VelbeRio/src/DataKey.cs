using UnityEngine;

/// <summary>
/// 数据跟踪字段
/// </summary>
public enum DataKey
{
    //关卡等级     dk_gate_level
    GateAppraise,
    //关卡星级     dk_gate_star
    GateStar,
    //关卡进度     dk_gate_progress
    GateProgress,
    //关卡总星级     dk_all_gate_star
    GateTotalStar,
    //特殊关卡次数     dk_special_gate
    SepcialGate,

    //材料收集情况 _dk_item_material_info
    MaterialItemInfo,
    //道具收集情况      dk_item_normal_info
    NormalItemInfo,
    //主动技能收集情况      dk_item_initiative_info
    InitiativeItemInfo,
    //被动技能收集情况      dk_item_passtive_info
    PasstiveItemInfo,
    //已掌握主动技能等级情况      dk_skill_initiative
    InitiativeSkill,
    //已掌握被动技能等级情况      dk_skill_passtive
    PasstiveSkill,
    //是否获取新技能      dk_new_skill_item_mark
    NewSkillItemMark,
    //携带的ビ主动技能      dk_ready_random_item
    RandomReadyItem,
    //固定携带的主动技能      dk_ready_fixed_item
    FixedReadyItem,
    //玩家等级     dk_player_level
    PlayerLevel,
    //玩家经验     dk_player_exp
    PlayerExp,
    //金币     dk_player_gold
    PlayerGold,
    //钻石     dk_player_hc
    PlayerHC,
    //技能属性点     dk_skillattributeplus
    SkillAttributePlus,
    //关卡星数a_b_c_d...     dk_iteminfo
    GateStarInfo,
    //体力     dk_player_strength
    PlayerStrength,
    //体力剩余恢复时间     dk_strength_savesecond
    PlayerStrengthSaveSeconds,
    //是否RMB玩家     dk_isrmb
    IsRmbPlayer,
    //商店限购时间a_b_c_d     dk_shopitem_cd
    ShopItemCD,
    //免费复活次数     dk_resurrectionfree_cd
    ResurrectionFreeCD,
    //购买的主动技能栏位     dk_buymain_skill
    BuyInitiativeSkillSlot,
    //购买的自动技能栏位     dk_buysecond_skill
    BuyPasstiveSkillSlot,
    //教程类型     dk_teach
    TeachType,
    //创角对白ID     dk_selecttempid
    SelectTempId,
    //暂时没有     dk_isbuy
    IsBuy,
    //该玩家已领取过的福利或者礼包id     gift_had_buy
    AlreadyBuyGift,
    //该玩家已购买过的福利或者礼包id     Gift_had_receive
    AlreadyGetGift,
    //累计首充TB金额     djl_first_pay
    FirstRechargeRMB,
    //累计充值TB金额     total_pay
    AlreadyRechargeRMB,
    //游戏版本      Versions
    Versions,
}
