/*
 * Holds one ScriptableObject of tunable game settings: colours for names, flashes, ranks, boss
 * health and combos, slow-motion timings, touch thresholds, cooldowns, battle and alliance-war
 * timers, and ladder numbers. It declares one enum and plain fields but no methods, so it runs no
 * logic and needs no call order. The field initializers are only the defaults a newly created
 * asset starts with. Once an asset is saved, its serialized values take over, so changing a number
 * here does not change an existing asset.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GlobalConst : ScriptableObject
{
    /// <summary>
    /// The values 0 and 1 are set explicitly, so if a DampType is stored as an integer, reordering
    /// the members keeps what each stored number means.
    /// </summary>
    public enum DampType
    {
        SlashDamp = 0,
        SmashDamp = 1,
    }

    public Color Color_Name_Myself = Color.yellow;
    public Color Color_Name_Other = Color.red;
    public Color Color_Name_NvNMySide = Color.green;

    public Color HitFlashColor = Color.white;
    public float HitFlashTime = 0.12f;

    public Color FireFlashColor = Color.red;
    public Color PoisionFlashColor = Color.green;
    public Color BleedFlashColor = Color.grey;
    public Color FreezeFlashColor = Color.blue;
    public Color CriticalFlashColor = Color.red;
    public Color RaidMsgOutlineColor = Color.yellow;

    public Color Color_Red_Negative = Color.red;
    public Color Color_Grey_Negative = Color.grey;
    public Color Color_Black_Negative = Color.black;
    public Color Color_Green_Positive = Color.green;
    public Color Color_Gloden_Positive = Color.yellow;
    public Color Color_White_Neutral = Color.white;

    public Color Color_Skill_Rank1 = Color.yellow;
    public Color Color_Skill_Rank2 = Color.green;
    public Color Color_Skill_Rank3 = Color.blue;

    public Color Color_Relic_Upgrade = Color.white;
    public Color Color_Relic_Nochange = Color.red;

    /// <summary>
    /// Each channel is a hex byte divided by 255f to fit Unity's 0–1 range. For example, 0x22 is
    /// 34, and 34 / 255 is about 0.133, which makes Rank1 a dark grey. The three-argument
    /// constructor leaves alpha at 1.
    /// </summary>
    public Color Color_Equipment_Rank1 = new Color(0x22 / 255f, 0x22 / 255f, 0x22 / 255f);
    public Color Color_Equipment_Rank2 = new Color(0x14 / 255f, 0x45 / 255f, 0x4B / 255f);
    public Color Color_Equipment_Rank3 = new Color(0x14 / 255f, 0x1A / 255f, 0x4B / 255f);
    /// <summary>
    /// A bare 0 here is a channel value, not a byte, so this colour has no green at all.
    /// </summary>
    public Color Color_Equipment_Rank4 = new Color(0x1B / 255f, 0, 0x4B / 255f);
    public Color Color_Equipment_Rank5 = new Color(0x4D / 255f, 0x0E / 255f, 0);

    /// <summary>
    /// These are six-digit hex strings with no leading '#'. They do not match the Color fields
    /// above: Rank1 here is FFFFFF, while Color_Equipment_Rank1 is a dark grey.
    /// </summary>
    public string Color_Hex_Equipment_Rank1 = "FFFFFF";
    public string Color_Hex_Equipment_Rank2 = "48E742";
    public string Color_Hex_Equipment_Rank3 = "4291FF";
    public string Color_Hex_Equipment_Rank4 = "CD6FFF";
    public string Color_Hex_Equipment_Rank5 = "FF8D35";

    /// <summary>
    /// The 0 and 1 are already in the 0–1 range, so blue is at full strength and only green is
    /// scaled from a byte.
    /// </summary>
    public Color Color_Equipment_StrengthenLvAfterRefine = new Color(0, 0x84 / 255f, 1);

    public Color Color_HeroCompositeAttribute_More = new Color(0x12 / 255f, 0x98 / 255f, 0);
    public Color Color_HeroCompositeAttribute_Equal = new Color(0x7C / 255f, 0x7C / 255f, 0x7C / 255f);
    public Color Color_HeroCompositeAttribute_Less = new Color(0xD4 / 255f, 0x1C / 255f, 0x1C / 255f);
    public Color Color_CostResOrItem = new Color(251 / 255f, 255 / 255f, 146 / 255f);

    public Color Color_NvnPalm_MyForce = new Color(112 / 255f, 255 / 255f, 112 / 255f);
    public Color Color_NvnPalm_EnemyForce = new Color(255 / 255f, 112 / 255f, 112 / 255f);

    /// <summary>
    /// The f sits on the numerator, which still gives float division. Without an f on either side,
    /// 252 / 255 would be integer division and give 0.
    /// </summary>
    public Color Color_BossBlood_High = new Color(252f / 255, 4f / 255, 255f / 255);
    public Color Color_BossBlood_Middle = new Color(4f / 255, 109f / 255, 255f / 255);
    public Color Color_BossBlood_Low = new Color(255f / 255, 164f / 255, 0f / 255);
    public Color Color_BossBlood_Last = new Color(255f / 255, 4f / 255, 4f / 255);
    public Color Color_BossBlood_Background = new Color(53f / 255, 22f / 255, 1f / 255);

    public Color PowerEnoughColor = new Color(0, 0x78 / 255f, 0);

    public float DwarfApertureScale = 1.0f;
    public float MageApertureScale = 1.0f;
    public float ShadowApertureScale = 1.0f;
    public float GunLanceApertureScale = 1.0f;
    public float CatapultApertureScale = 1.0f;
    public float KnightApertureScale = 1.0f;
    public float DragonApertureScale = 1.0f;

    //点击与滑动检测的时候用
    public float BPts_Start_Wait = 1.0f;		//此时间范围内滑动结束，才算作点击
    public float Bpts_Change_Use = 2.0f;		//此距离超过一个值的时候就算作滑动
    public float Bpts_Change_Close = 1.0f;	//此距离超过一个值的时候就错了一定不是滑动

    [HideInInspector]
    public bool IsSlashUiShowFlag = true;
    /// <summary>
    /// These are written as hundredths: 3f / 100f is 0.03 and 2f / 100f is 0.02. The smash set
    /// below differs only in its last-time value, 0.02 against 0.05 here.
    /// </summary>
    public float SlashSlowDownTime = 3f / 100f;
    public float SlashSlowScale = 2f / 100f;
    public float SlashSlowLastTime = 5f / 100f;
    public float SlashSlowUpTime = 3f / 100f;

    [HideInInspector]
    public bool IsSmashUiShowFlag = true;
    public float SmashSlowDownTime = 3f / 100f;
    public float SmashSlowScale = 2f / 100f;
    public float SmashSlowLastTime = 2f / 100f;
    public float SmashSlowUpTime = 3f / 100f;

    //战斗中用来显示技能连招的,后面在ui上显示连招数量
    public float ComboValidTime = 5f;
    public int ComboShowNum = 10;
    public Color Combo1Color = Color.white;
    /// <summary>
    /// The end values rise 20, 50, 100. combo4End is Int32.MaxValue, which no int count can pass,
    /// so the fourth band has no practical upper limit.
    /// </summary>
    public int combo1End = 20;
    public Color Combo2Color = Color.green;
    public int combo2End = 50;
    public Color Combo3Color = Color.blue;
    public int combo3End = 100;
    public Color Combo4Color = Color.yellow;
    public int combo4End = Int32.MaxValue;

    //防止按手指的时候把角色点飞了
    public float HeroInputClearTime = 0.5f;

    public float publicCoolDownTime = 1f;
    public float publicCommandSkillCD = 5f;
    public float publicAssistantSkillCD = 4f;
    public float publicAssistantSkillAnimationDelay = 1f;

    //SLG的一些延时时间设定
    public float SLG_ActionForceRevertTime = 1.0f;
    public float SLG_HurtRevertTime = 1.0f;
    public float SLG_ResouceRevertTime = 5.0f;

    //广播的时候可能会float上来，时间要长一点
    public List<float> WarningTimeList = new List<float>();

    //BOSS战战斗时间
    public float BossBattleTime = 80f;
    public float AncientTowerBattleTime = 120f;
    public float AncientTowerBossBattleTime = 120f;
    //新出现有未知怪物时位移时间
    public float NewUnitMoveLag = 1f;
    //闪屏特效延迟消失时间
    public float AnimLoopEffectOutTime = 0.2f;

    //技能释放最大卡壳时间
    public float CommandSkillMaxDelay = 2f;

    //联盟战，城池重组时间
    public float SlgReoganizeTime = 30f;

    //联盟战，各种因素影响对资源图标动画显示时间
    public float SlgResIconAnimTime = 2f;

    //战斗结束后因为sever不返回end包而主动发end包的时间
    public float BattleEndTimeOut = 40f;

    //联盟战战招募英雄倒计时数字改变的间隔上限
    public float RecruitAddNumIntervalMax = 0.5f;
    //联盟战战招募英雄倒计时数字改变的间隔下限
    public float RecruitAddNumIntervalMin = 0.1f;

    // 24荒芜大乱斗遭遇战的截止时间，在上一个截止时间内mathcing的，如果没匹配到，到下一个戒指时间也没匹配到，匹配直接失败
    public float RaidSearchCountDownTime = 30f;
    // 24荒芜大乱斗，大地图模型的比例
    public float RaidResModelScale = 1.5f;

    //BOSS战boss待机秒数
    public float BossIdleTime = 3f;

    //主将说话的间隔时间
    public float CD_BattleLord_Dialog = 5f;
    //主将说话时，检查到的距离大于此值，就不说话了
    public float CD_BattleLord_Dialog_Dis = 3f;

    //战斗中对白，胜利比例
    public float Rate_Dialog_Good = 0.8f;
    //战斗中对白，失败比例
    public float Rate_Dialog_Bad = 0.8f;
    //战斗中对白，均衡比例
    public float Rate_Dialog_Balance = 0.6f;

    //自战斗开始过去x秒后判优势、均衡、劣势
    public float BattleRateGood = 0.6f;
    public float BattleRateBad = 0.4f;

    //战斗中说话的，播放声音的延迟
    public float BattleLord_Play_Sound_Delay = 3f;

    // 战斗结束摄像机移动速度
    public float BattleEndCameraSpeed = 10f;
    public float BattleEndWaitingLastTime = 1f;
    public float BattleEndShowLastTime = 2f;

    public int MaxExtraEnemyFriendNum = 3;
    //敌军魂可招募的比例，90%
    public float needRecruitRate = 0.9f;

    //停服时间,倒数N秒警告一次
    public List<int> WarningServerStopTimeList = new List<int>();

    /// <summary>
    /// This field is declared float but given an int literal, which converts implicitly, so 10
    /// becomes 10f.
    /// </summary>
    public float LadderHpFixedNum = 10;
    public float LadderAttackFixedNum = 3;
    public float LadderSpGotFixedNum = 5;
    public float LadderGodDamageFixedNum = 5;
    public float RetreatStartTime = 30f;
    public float EliteHpStartShowTime = 1.5f;
}
