/// <summary>
/// Plain data record for a skill's AI settings. It holds a strategy type with one integer
/// parameter, the kind of main target, a distance band from m_minDistance to m_maxDistance, and an
/// angle.
/// </summary>
public class SkillAiData
{
    public enum SkillAvailableTarget
    {
        None,
        Self,
        Ally,
        Enemy,
    }

    public enum StategyType
    {
        None,
        DealDamage,
        Heal,
        Charge,
        Retreat,
        PushAway,
        PullClose,
        Control,
        AntiControl,
        LongTermBuff,
        LongTermDebuff,
        HealTempEnhance,
        HealTempReduce,
        DamageTempEnhance,
        DamageAvoidTempEnhance,
        BuffClear,
        DebuffClear,
        Summon,
        AntiSummon,
        Revive,
        Taunt,
        ShareDamage,
        SelfExplode,
        HighestPriority,
        Number,
    }

    /// <summary>
    /// Number is the last member, so this value counts the strategies from None to HighestPriority,
    /// 24 in all. New strategies must go before Number to keep the count right.
    /// </summary>
    public const int MAX_TYPE_NUM = (int)StategyType.Number;

    public int m_ID;
    public StategyType m_stategy;
    public int m_stategyParam;
    public SkillAvailableTarget m_mainTargetType;
    public float m_maxDistance;
    public float m_minDistance;
    public int m_angle;

    public SkillAiData()
    {
    }
}
