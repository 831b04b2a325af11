/*
 * Collects shared constants: layers, tags, action and node names, object names and battle values,
 * plus enums whose values mirror table rows or columns. CurrLanguage chooses which Languages
 * column GetString returns; any value without its own case falls back to ZhHans. The GameConfig
 * readers all go through GetGameConfigParam. It fetches the row whose id is the enum value and
 * returns an empty string when the row or parameter is missing. The typed readers parse that text
 * with the invariant culture and return zero when parsing fails.
 */
using UnityEngine;
using System.Globalization;
using VelbeRio.Table;

/// <summary>
/// 全局常量、枚举，以及多语言文本和游戏配置的查询
/// </summary>
public static class Global
{
    #region 层
    /// <summary>
    /// These are layer indexes; a physics mask needs 1 &lt;&lt; layer, e.g. LAYER_GROUND 12 gives
    /// 4096.
    /// </summary>
    public const int LAYER_MYSELF = 8;
    public const int LAYER_ENEMY = 9;
    public const int LAYER_MYSELF_SPECIAL = 10;
    public const int LAYER_ENEMY_SPECIAL = 11;
    public const int LAYER_GROUND = 12;
    public const int LAYER_WALL = 13;
    public const int LAYER_EDGE = 14;
    public const int LAYER_AERA = 15;
    public const int LAYER_POWERUPBOX = 16;
    public const int LAYER_UI_FRONT = 17;
    #endregion

    #region 标签
    public const string TAG_MYSELF = "Myself";
    public const string TAG_ENEMY = "Enemy";
    #endregion

    #region 动作名
    public const string ActionIdle = "Idle";
    public const string ActionMove = "Move";
    public const string ActionMoveBack = "MoveBack";
    public const string ActionRun = "Run";
    public const string ActionBreath = "Breath";
    public const string ActionJumpStart = "JumpStart";
    public const string ActionJump = "Jump";
    public const string ActionJumpEnd = "JumpEnd";
    public const string ActionDie = "Die";
    public const string ActionTaunt = "Taunt";
    public const string ActionPrepare1 = "Prepare1";
    public const string ActionPrepare2 = "Prepare2";
    public const string ActionWinStart = "WinStart";
    public const string ActionWinLoop = "WinLoop";
    public const string ActionLoseStart = "LoseStart";
    public const string ActionLoseLoop = "LoseLoop";
    #endregion

    #region 挂点名
    public const string NodeRoot = "root";
    public const string NodeHit = "hit";
    public const string NodeHeadName = "head";
    #endregion

    #region 物体、场景、资源名
    public const string SpawnerObjName = "Spawner";
    public const string SencesAreaObjName = "Areas";
    public const string CameraObjName = "Camera";
    public const string PowerUpBoxObjName = "PowerUpBox";
    public const string PowerUpBoxEffectObjName = "PowerUpBoxEffect";
    //图集预设：Resources/SpritePath/SpriteObjName，子物体名即图标名
    public const string SpritePath = "UI/Atlas";
    public const string SpriteObjName = "Sprites";
    public const string LoadingScene = "LoadingScene";
    public const string LoginScene = "SelectChapterTest";
    #endregion

    #region 战斗
    //无效技能
    public const int INVALID_SKILL_ID = -1;
    //普通攻击的指令序号
    public const int NormalAttackSkillIndex = 0;
    //阵营：玩家、演出
    public const int PlayerUnitCamp = 1;
    public const int PerformUnitCamp = 3;
    //部队默认最大SP
    public const float ArmyDefaultMaxSp = 100f;
    //闪烁特效（变色）的特效id范围
    public const int MinFlashEffectId = 9000;
    public const int MaxFlashEffectId = 9999;
    //无效坐标
    public static readonly Vector3 InvalidPosition = new Vector3(-99999f, -99999f, -99999f);
    #endregion

    #region 道具
    //扫荡券
    public const int SweepTicketItemId = 8000;
    #endregion

    #region 防内存修改
    public const int CHEAT_CODE_LEFT = 1;
    public const int CHEAT_CODE_RIGHT = 2;
    public const int UnCheatCode = 370037;
    public const float UnCheatCodeFloat = 2048f;
    #endregion

    #region 枚举
    //游戏难度，值即难度按钮和进度字符串的序号
    public enum GameDifficulty
    {
        Normal = 0,
        Hard = 1,
        Master = 2,
    }

    //值即GameConfig表的行id
    public enum GameConfigType
    {
        /// <summary>
        /// Each value is passed as the row id to TableManager.GetGameConfigByID, so renumbering a
        /// member reads a different row.
        /// </summary>
        Damage_Param = 1,
        FixedReadyItem = 2,
        GameDifficultyText = 3,
        GateAppraiseResource_Buff = 4,
        GateAppraiseScore_Weight = 5,
        GateHCReward = 6,
        GateStarText = 7,
        InitiativeSkillSlotUnlockLevel = 8,
        KnockFly = 9,
        KnockLittleFly = 10,
        KnockUp = 11,
        LoadEffectRange = 12,
        MaterialPrice = 13,
        PasstiveSkillSlotUnlockLevel = 14,
        PlayerMaxLevel = 15,
        RadarParam = 16,
        RandomReadyItem = 17,
        ResurrectionConfig = 18,
        SlotPrice = 19,
        SpecialGate_DifficultyWeight = 20,
        SpecialGate_ExistTime = 21,
        SpecialGate_TriggerTime = 22,
        StrengthExpendPerGate = 23,
        StrengthRestorePoint = 24,
        StrengthRestoreTime = 25,
        StrengthUpperLimit = 26,
        StrengthUpperLimitAddByLevel = 27,
        SweepTicketDropRate = 28,
        UpgradePasstiveSkillFixedParam = 29,
    }

    //关卡模式，值即Chapter表的ChapterMode
    public enum GateMode
    {
        Normal = 0,
        Challenge = 1,
        Endless = 2,
        PVP = 3,
    }

    //关卡进度状态
    public enum GateState
    {
        Default,
        BeforeFirstClearGate,
        ChapterFinish,
    }

    //服务器关卡数据的状态
    public enum ServersGateStatus
    {
        Pass = 0,
        Unlock = 1,
    }

    //关卡评价，从低到高
    public enum GateAppraise
    {
        /// <summary>
        /// Values run from None 0 up to S 6 by declaration order, so grades compare numerically and
        /// any real grade is above zero.
        /// </summary>
        None = 0,
        E,
        D,
        C,
        B,
        A,
        S,
    }

    //界面返回到哪里
    public enum BackUIType
    {
        MainUI,
        ReadyUI,
        SkillUI,
    }

    //支付类型，值即ExchangeRate表的id
    public enum AndroidPayType
    {
        None = 0,
        Gold = 1,
        Strength = 2,
        SweepTicket = 3,
        Resurrection1st = 4,
        Resurrection2nd = 5,
        Resurrection3rd = 6,
    }

    //战前准备固定道具的效果类型，值即Item表EquipEffectPro的第一个参数
    public enum BattleReadyFixedType
    {
        Attack = 1,
        HP = 2,
        BattleTime = 3,
        Exp = 4,
    }

    //语言，顺序同Languages表的列
    public enum Language
    {
        /// <summary>
        /// Every member except ZhHans has its own case in GetString; ZhHans is read by the default
        /// branch.
        /// </summary>
        En = 0,
        ZhHans = 1,
        ZhHant = 2,
        Ja = 3,
        Ko = 4,
        Fr = 5,
        De = 6,
        Pt = 7,
    }

    //单位类型，值即NpcUnitAttribute表的UnitType
    public enum UnitType
    {
        Player = 0,
        Normal = 1,
        Elite = 2,
        Boss = 3,
    }

    //对话类型，值即Dialogue表的Type
    public enum DialogueType
    {
        UI = 1,
        TASK = 2,
    }

    //弹出位置，值即UIItem的布局模式
    public enum ClickPosition
    {
        MidleCenter = 2,
    }

    //触发类型（作为等待秒数使用）
    public static class TouchType
    {
        public const int Bubble = 2;
    }
    #endregion

    //当前语言
    public static Language CurrLanguage = Language.ZhHans;

    /// <summary>
    /// 多语言文本，按当前语言取Languages表的列；没有这一行时返回空串
    /// </summary>
    public static string GetString(int id)
    {
        // A missing row only logs a warning, so an unknown text id shows as blank without stopping
        // the caller.
        Tab_Languages tab = TableManager.GetLanguagesByID(id);
        if (tab == null)
        {
            Debug.LogWarning("Languages id not found: " + id);
            return string.Empty;
        }
        string text;
        switch (CurrLanguage)
        {
            case Language.En:
                text = tab.En;
                break;
            case Language.ZhHant:
                text = tab.ZhHant;
                break;
            case Language.Ja:
                text = tab.Ja;
                break;
            case Language.Ko:
                text = tab.Ko;
                break;
            case Language.Fr:
                text = tab.Fr;
                break;
            case Language.De:
                text = tab.De;
                break;
            case Language.Pt:
                text = tab.Pt;
                break;
            // Covers ZhHans and any value outside the enum, e.g. a cast (Language)9.
            default:
                text = tab.ZhHans;
                break;
        }
        // A null cell becomes an empty string, so the result is never null.
        return text ?? string.Empty;
    }

    /// <summary>
    /// GameConfig表中该类型一行的第index个参数（原始字符串）；没有时返回空串
    /// </summary>
    static string GetGameConfigParam(GameConfigType type, int index)
    {
        // The enum value is the row id, e.g. PlayerMaxLevel looks up row 15.
        Tab_GameConfig tab = TableManager.GetGameConfigByID((int)type);
        if (tab == null)
        {
            // A missing config row is logged as an error, while a missing text row is only a
            // warning.
            Debug.LogError("GameConfig not found: " + type);
            return string.Empty;
        }
        // A null parameter also becomes an empty string, which each typed reader below turns into
        // zero.
        return tab.GetParambyIndex(index) ?? string.Empty;
    }

    /// <summary>
    /// Same result as GetGameConfigFloat with the same default index of 0.
    /// </summary>
    public static float GetGameConfig(GameConfigType type, int index = 0)
    {
        return GetGameConfigFloat(type, index);
    }

    public static float GetGameConfigFloat(GameConfigType type, int index = 0)
    {
        float value;
        string param = GetGameConfigParam(type, index);
        // The invariant culture makes "1.5" parse the same on devices whose locale uses a comma as
        // the decimal separator.
        if (float.TryParse(param, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
        {
            return value;
        }
        // Empty or non-numeric text gives 0, which looks the same as a configured 0.
        return 0f;
    }

    public static int GetGameConfigInt(GameConfigType type, int index = 0)
    {
        int value;
        float floatValue;
        string param = GetGameConfigParam(type, index);
        // Integer parsing comes first; text such as "3.7" fails here and falls through to the
        // float parse.
        if (int.TryParse(param, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
        {
            return value;
        }
        //写成小数的整数参数取整数部分
        if (float.TryParse(param, NumberStyles.Float, CultureInfo.InvariantCulture, out floatValue))
        {
            // The cast truncates toward zero: "3.7" gives 3 and "-2.5" gives -2.
            return (int)floatValue;
        }
        return 0;
    }
}
