using VelbeRio.Table;
using UnityEngine;

/// <summary>
/// Plain stat holder with no logic. The extra attributes below all start at zero until something
/// assigns them.
/// </summary>
public class ActorData
{
    public int m_layer;
    public string m_tag;
    public float m_attack;
    public float m_curHp;
    public float m_MaxHp;
    public int m_skillId;
    public int m_skillLv;
    public int m_skillRank;
    public Actor m_curTarget;//当前角色锁定的目标
    public Actor m_ownerActor;//角色属于的阵营
    public int m_lastHurtDamage;

    //橙武新属性
    public float shieldEffect = 0;//物理免伤
    public int canReboundDamage = 0;//反弹伤害
    public int level = 0;//等级
    public float Critical = 0; //暴击率
    public float CriticalDamage = 0;//暴击伤害
    public float CriticalDodge = 0;//暴击抵抗
    public float CriticalDamageReduce = 0;//暴击伤害减免
    public float HitFreeze = 0; //控制概率
    public float FreezeResistance = 0 ;//控制抵抗
    public float BreakDefend = 0;//破防
    public float Defend = 0;//防御
    public float SpRecovery = 0;//怒气回复
    public float SpGet = 0;//受击获得的怒气
    public float CdReduction = 0;//技能CD
    public float HpRecovery = 0;//Hp 百分比
    public float QingGong = 0;//轻功
    public float JiQiao = 0;//机巧
    public float LiLiang = 0;//力量
    public float YingGong= 0;//硬功
    public float FaJin = 0;//发劲
    public float NeiGong= 0;//内功
    public Actor stealedActor;
}
