/*
 * Implements one timed status effect on an actor as a Unity component. InitBuffer loads the
 * settings from a table row, spawns a looping effect, subscribes to the accepter's events that can
 * strip layers, and turns shield settings into a point pool. Update then counts down a plain buff,
 * or ticks a periodic effect for the DOT type. Combat code calls the public ProcessBufferCare* and
 * BufferCare* hooks, and each hook acts only when the care type matches. Triggered hooks share one
 * cooldown timer, m_LastBufferEffectTime. Destroy undoes speed changes, unsubscribes the handlers
 * and removes the component.
 */
using UnityEngine;
using VelbeRio.Table;

/// <summary>
/// One instance per applied effect. All state comes from InitBuffer, so every hook and property
/// reads fields that InitBuffer sets.
/// </summary>
public class Buffer : MonoBehaviour
{
    /// <summary>
    /// Cast from the table's BuffType column. BUFF counts down once and then destroys itself, DOT
    /// repeats a timed tick, and NONE is not handled by Update, so no timer runs.
    /// </summary>
    public enum BufferType
    {
        NONE = 0,
        BUFF = 1,
        DOT = 2
    }
    public BufferType BUFFER_TYPE
    {
        get { return m_BufferType;}
    }
    /// <summary>
    /// Cast directly from the table's IsBuff column; in this class it is only exposed through
    /// BUFFER_SUB_TYPE.
    /// </summary>
    public enum BufferSubType
    {
        NONE = 0,
        GOOD_BUFFER = 1,
        BAD_BUFFER = 2,
        OTHER = 3,
    }

    public BufferSubType BUFFER_SUB_TYPE
    {
        get { return m_BufferSubType; }
    }

    /// <summary>
    /// Read from m_param2 by ProcessBufferCareAttribute to choose how m_param3 becomes a bonus;
    /// NONE, or any value not listed, gives a bonus of 0.
    /// </summary>
    public enum BufferFixMode
    {
        NONE,
        PERCENT,
        ABS,
        PERCENT_ABS,
    }

    /// <summary>
    /// Cast from the table's BuffEffectType column. Each hook method checks for one of these
    /// values, so a given buffer reacts to the hooks for its own care type and returns the neutral
    /// result from all the others.
    /// </summary>
    public enum BufferCareType
    {
        NONE = 0,
        ATTRIBUTE = 1,
        SHIELD = 2,
        GOD = 3,
        AVOID_STATUS = 4,
        OFFSET_DAMAGE = 5,
        ImmuneGroupIdBuff = 6,
        SkillCostSp = 7,
        Num8 = 8,
        Num9 = 9,
        Num10 = 10,
        Num11 = 11,
        Num12 = 12,
        Num13 = 13,
        Num14 = 14,
        Num15 = 15,
        Num16 = 16,
        Num17 = 17,
        Num18 = 18,
        Num19 = 19,
        Num20 = 20,
        CMOMOND_SKILL_TRIGGER = 21,
        MELEE_HIT_TRIGGER = 22,
        MELEE_DAMAGE_TRIGGER = 23,
        CRIT_TRIGGER = 24,
        BE_CRIT_TRIGGER = 25,
        EntryHurtManager = 26,
        UnitCreate = 27,
        UnitDead = 28,
        AddGroupIdBuff = 29,
        DoFunction = 30,
        HpChange = 31,
        BE_DEAD_HIT = 32,
        Combo = 33,
    };

    public enum BufferHurtManagerCard
    {
        NONE,
        STUN,
        Dread,
        KnockUp,
        KnockFlyOrBack,
    }

    public enum DestroyType
    {
        NONE = 0,
        USE_SKILL = 1,//有一个参数 DestroyTypePar
        BE_DAMAGE  = 2,
        FINISHED_SKILL = 3,
        COMBO_INTERRUPT = 4,
        BUFFER_TRIGGER = 5,
    }
    /// <summary>
    /// Stays -1 when InitBuffer returns early; otherwise it is the table group id passed to the
    /// accepter in AddBufferSuceefull.
    /// </summary>
    int m_BufferGroupId = -1;
    public int BUFFER_GROUP_ID
    {
        get { return m_BufferGroupId; }
    }

    public int PRIORITY
    {
        get { return m_Priority; }
    }

    /// <summary>
    /// Reads through the table row, so using it before a successful InitBuffer dereferences null.
    /// </summary>
    public int BUFFER_ID{ get{ return m_BufferData.ID;}}
    public float BUFFER_MAX_TIME{get { return  m_BufferData.BuffTime; }}
    /// <summary>
    /// No InitBuffer path clamps LAYER_COUNT to MAX_LAYER_COUNT; only AddLayerCount clamps.
    /// </summary>
    public int LAYER_COUNT {get {return m_layerCount;}}
    public int MAX_LAYER_COUNT { get { return m_maxLayerCount; } }

    /// <summary>
    /// Starts as BUFF, so Update runs BufferUpdate even before InitBuffer has filled the fields.
    /// </summary>
    BufferType m_BufferType = BufferType.BUFF;
    BufferSubType m_BufferSubType;
    /// <summary>
    /// For BUFF this is the total duration; for DOT it is the interval between ticks, and
    /// m_BufferLifeTime is the countdown to the next tick.
    /// </summary>
    float m_BufferMaxLifeTime;
    float m_BufferLifeTime;
    /// <summary>
    /// Remaining DOT ticks; reset only by RefreshBuffer.
    /// </summary>
    int m_DotCount;
    int m_Priority;
    int m_loopEffectId;
    int m_BufferAddSuceefullEffectId;
    int m_BufferAddSuceefullDymicTextEffectId;
    int m_BuffDestroySuceefullEffectId;
    int m_BufferAddSuceefullAnimationId;
    int m_BuffDestroySuceefullAnimationId;
    int m_layerCount;
    /// <summary>
    /// A value of 0 or less makes AddLayerCount do nothing, which turns off stacking and the
    /// refresh that goes with it.
    /// </summary>
    int m_maxLayerCount;
    int m_DOTEffectId;
    int m_DotDetonateEffect;
    /// <summary>
    /// The meaning of the five params depends on the care type. For ATTRIBUTE: attribute id, fix
    /// mode, amount. For most triggers: chance in percent, cooldown seconds, skill behaviour id,
    /// filter. For SHIELD, m_param1 becomes the remaining shield points.
    /// </summary>
    BufferCareType m_BuffCareType;
    int m_param1;
    int m_param2;
    int m_param3;
    int m_param4;
    int m_param5;
    Tab_Buffer m_BufferData;
    /// <summary>
    /// Bit mask built by CountDestroyCare: 2 use skill, 4 damage, 8 finished skill, 16 combo
    /// interrupt, 32 buff trigger; each handler checks its own bit.
    /// </summary>
    int m_BufferDestroyCare;
    /// <summary>
    /// Shared trigger cooldown. Triggers need it below zero, and only BufferUpdate lowers it.
    /// Starting at 0, it allows the first trigger after one BUFF frame has passed.
    /// </summary>
    float m_LastBufferEffectTime;
    Actor m_accepter;
    GameObject m_sender;
    ActorData m_ActorData;
    GameObject m_bufferNode;
    GameObject m_loopEffect;

    /// <summary>
    /// Loads the row for BufferId; on a missing row or null node it logs and returns, leaving
    /// defaults. Otherwise it copies the row into fields and keeps the actor references. It then
    /// spawns the loop effect, hooks the destroy events and prepares shield points. layerNum is
    /// stored as given, without clamping.
    /// </summary>
    public void InitBuffer(int BufferId, int layerNum,Actor accepter,GameObject sender,ActorData data, GameObject node)
    {
        m_BufferData = DataTables.GetBufferData(BufferId);
        if (this.m_BufferData == null || node == null)
        {
            Debug.Log(BufferId);
            Debug.Log(this.m_BufferData);
            Debug.Log(node);
            return;
        }
        this.m_BufferType = (BufferType)this.m_BufferData.BuffType;
        this.m_BufferSubType = (BufferSubType)this.m_BufferData.IsBuff;
        this.m_BufferMaxLifeTime = this.m_BufferData.BuffTime;
        this.m_BufferLifeTime = this.m_BufferMaxLifeTime;
        this.m_DotCount = this.m_BufferData.OtCount;
        this.m_BufferGroupId = this.m_BufferData.BuffGroupID;
        this.m_Priority = this.m_BufferData.Priority;
        this.m_loopEffectId = this.m_BufferData.LoopEffectId;
        this.m_BufferAddSuceefullEffectId = this.m_BufferData.BuffAddSuceefullEffect;
        this.m_BufferAddSuceefullDymicTextEffectId = this.m_BufferData.BuffAddSuceefullDymicText;
        this.m_BuffDestroySuceefullEffectId = this.m_BufferData.BuffDestroySuceefullEffect;
        // Taken from the caller and not clamped here, so a value above MaxLayers is kept until
        // AddLayerCount next runs.
        this.m_layerCount = layerNum;
        this.m_maxLayerCount = this.m_BufferData.MaxLayers;
        this.m_BufferAddSuceefullAnimationId = this.m_BufferData.BuffAddSuceefullAnimation;
        this.m_BuffDestroySuceefullAnimationId = this.m_BufferData.BuffDestroySuceefullAnimation;
        this.m_DOTEffectId = this.m_BufferData.DOTEffect;
        this.m_DotDetonateEffect = this.m_BufferData.DOTDetonateEffect;

        this.m_BuffCareType = (BufferCareType)this.m_BufferData.BuffEffectType;
        this.m_param1 = this.m_BufferData.GetParambyIndex(0);
        this.m_param2 = this.m_BufferData.GetParambyIndex(1);
        this.m_param3 = this.m_BufferData.GetParambyIndex(2);
        this.m_param4 = this.m_BufferData.GetParambyIndex(3);
        this.m_param5 = this.m_BufferData.GetParambyIndex(4);

        this.m_accepter = accepter;
        this.m_sender = sender;
        this.m_ActorData = data;
        this.m_bufferNode = node;

        // Held so that Destroy can remove exactly this effect instance.
        this.m_loopEffect = GlobalFunction.ProductAnimEffectToObj(accepter.gameObject, this.m_loopEffectId);
        // Must come after m_accepter is assigned, because it subscribes to that actor's event
        // manager.
        this.CountDestroyCare(this.m_BufferData.DestroyType);
        // Must come after the params and m_accepter are loaded, because for shields it overwrites
        // m_param1 using m_param2 and the accepter's stats.
        this.InitBufferCare(this.m_BuffCareType);
    }

    /// <summary>
    /// Adds layers, clamps them to the maximum, and restores the full duration. Example: max 3,
    /// current 2, num 2 gives 4, clamped to 3.
    /// </summary>
    public void AddLayerCount(int num)
    {
        if (this.m_maxLayerCount > 0)
        {
            this.m_layerCount += num;
            if (this.m_layerCount > this.m_maxLayerCount)
            {
                this.m_layerCount = this.m_maxLayerCount;
            }
            this.BufferRefreshTime();
        }
    }
    /// <summary>
    /// num 0 means remove every layer. The count floors at 0, and reaching 0 destroys the buffer
    /// unless needDestory is false. Example: 3 layers, num 5 gives -2, set to 0, then Destroy. A
    /// negative num increases the count.
    /// </summary>
    public void RemoveLayerCount(int num, bool needDestory = true)
    {
        if (num == 0)
        {
            num = this.LAYER_COUNT;
        }
        this.m_layerCount -= num;
        if (this.m_layerCount < 0)
        {
            this.m_layerCount = 0;
        }

        // Passing needDestory false keeps the component alive with zero layers;
        // ProcessBufferCareAttribute then applies its unmultiplied value.
        if (needDestory && this.m_layerCount == 0)
        {
            this.Destroy();
        }
    }
    /// <summary>
    /// For a DOT this restarts only the current tick interval, not the tick count.
    /// </summary>
    public void BufferRefreshTime()
    {
        m_BufferLifeTime = m_BufferMaxLifeTime;
    }
    public BufferCareType GetBufferCareType()
    {
        return this.m_BuffCareType;
    }
    /// <summary>
    /// Maps the table's destroy type to a mask bit and subscribes the matching handler. Example: 3
    /// sets 6 (2|4) and hooks both use-skill and damage. A value not listed leaves the mask at 0
    /// and subscribes nothing, so only time or explicit calls remove the buffer.
    /// </summary>
    void CountDestroyCare(int careType)
    {
        switch (careType)
        {
                case 0:
                    m_BufferDestroyCare = 0;
                    break;
                case 1:
                    m_BufferDestroyCare = 2;
                    m_accepter.m_eventManager.ActorOnUseSkill += ActorUseSkill;
                    break;
                case 2:
                    m_BufferDestroyCare = 4;
                    m_accepter.m_eventManager.ActorOnApplyDamage += ActorOnDamage;
                    break;
                case 3:
                    m_BufferDestroyCare = 6;
                    m_accepter.m_eventManager.ActorOnUseSkill += ActorUseSkill;
                    m_accepter.m_eventManager.ActorOnApplyDamage += ActorOnDamage;
                    break;
                case 4:
                    m_BufferDestroyCare = 8;
                    m_accepter.m_eventManager.ActorOnFinishedSkill += ActorFinishedSkill;
                    break;
                case 5:
                    m_BufferDestroyCare = 16;
                    m_accepter.m_eventManager.ActorOnComboInterrupt += ActorOnComboInterrupt;
                    break;
                case 6:
                    m_BufferDestroyCare = 32;
                    m_accepter.m_eventManager.ActorOnBuffTrigger += ActorOnBuffTrigger;
                    break;
        }
    }
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Returning before any subtraction of Time.deltaTime freezes durations, DOT intervals and
        // cooldowns while the battle is paused.
        if (BattleScene.Active != null && BattleScene.Active.IsGamePause())
        {
            return;
        }
        switch (this.m_BufferType)
        {
            case BufferType.BUFF:
                BufferUpdate();
                break;
            case BufferType.DOT:
                DotUpdate();
                break;
        }
    }

    /// <summary>
    /// Restarts the duration and DOT count from the table and rebinds sender and node. Layers,
    /// cooldown and the m_param values, including a used-up shield pool, stay as they are.
    /// </summary>
    public void RefreshBuffer(GameObject sender, GameObject node)
    {
        this.m_BufferLifeTime = this.m_BufferData.BuffTime;
        this.m_DotCount = this.m_BufferData.OtCount;
        this.m_sender = sender;
        this.m_bufferNode = node;
    }
    /// <summary>
    /// Lowers the cooldown and the remaining life each frame; the buffer destroys itself once life
    /// is 0 or less. Example: BuffTime 5 lasts about 5 seconds, and BuffTime 0 ends on the first
    /// unpaused frame.
    /// </summary>
    void BufferUpdate()
    {
        this.m_LastBufferEffectTime -= Time.deltaTime;
        this.m_BufferLifeTime -= Time.deltaTime;
        if (m_BufferLifeTime <= 0)
        {
            this.Destroy();
        }
    }

    /// <summary>
    /// Fires a tick each time the interval runs out. Example: OtCount 3 and BuffTime 2 tick at
    /// about 2, 4 and 6 seconds, and the component is destroyed after the third tick. The effect
    /// runs before the count check, so the last tick still applies. Overshoot past zero is dropped
    /// when the interval resets.
    /// </summary>
    void DotUpdate()
    {
        this.m_BufferLifeTime -= Time.deltaTime;
        if (this.m_BufferLifeTime < 0)
        {
            this.m_DotCount--;
            this.DoDotEffect();
            if (this.m_DotCount <= 0)
            {
                this.Destroy();
            }
            else
            {
                this.m_BufferLifeTime = this.m_BufferMaxLifeTime;
            }
        }
    }

    /// <summary>
    /// Has an effect only on DOT buffers: it plays the detonate behaviour on the accepter and then
    /// strips layers. A removeNum of 0 strips all layers and destroys the buffer.
    /// </summary>
    public void DotDetonateEffect(int removeNum)
    {
        if (this.m_BufferType == BufferType.DOT)
        {
            GlobalFunction.DoSkillBehavior(this.m_ActorData.m_ownerActor, this.m_bufferNode, this.m_ActorData, this.m_DotDetonateEffect, this.m_accepter.gameObject);
            this.RemoveLayerCount(removeNum);
        }
    }
    /// <summary>
    /// Runs the on-add reactions in order: it tells the accepter about this group id, runs the add
    /// behaviour from the owner onto the accepter, and spawns the add animation. It then applies
    /// the accepter's skill action speed when the attribute matches, and shows the info text if one
    /// is set.
    /// </summary>
    public void AddBufferSuceefull()
    {
        this.m_accepter.BufferCareAddGroupIdBuffer(this.BUFFER_GROUP_ID, this.m_ActorData.m_ownerActor);

        GlobalFunction.DoSkillBehavior(this.m_ActorData.m_ownerActor, this.m_bufferNode, this.m_ActorData, this.m_BufferAddSuceefullEffectId, this.m_accepter.gameObject);

        GlobalFunction.ProductAnimEffectToObj(this.m_accepter.gameObject, this.m_BufferAddSuceefullAnimationId);

        if (BufferCareSkillSpeed())
        {
            this.m_accepter.m_actionManager.SetAnimationSpeed(ActionData.Type.Skill, this.m_accepter.SKILL_ACTION_SPEED);
        }

        if (this.m_BufferAddSuceefullDymicTextEffectId > 0)
        {
            GlobalFunction.CreateAndShowBattleInfoText(this.m_accepter, string.Empty, this.m_BufferAddSuceefullDymicTextEffectId, this.m_ActorData.m_layer);
        }
    }
    /// <summary>
    /// Compares the attribute id in m_param1; Destroy uses the result to recover the Normal action
    /// speed.
    /// </summary>
    public bool BufferCareMoveSpeed()
    {
        return (this.m_BuffCareType == BufferCareType.ATTRIBUTE)&&(m_param1 == 17);
    }
    /// <summary>
    /// Paired with AddBufferSuceefull, which sets the Skill animation speed, and with Destroy,
    /// which recovers it.
    /// </summary>
    public bool BufferCareSkillSpeed()
    {
        return (this.m_BuffCareType == BufferCareType.ATTRIBUTE) && (m_param1 == 18);
    }
    /// <summary>
    /// The owner is the caster and the accepter is the target; m_bufferNode and m_ActorData are
    /// passed through as the behaviour context.
    /// </summary>
    public void DoDotEffect()
    {

        GlobalFunction.DoSkillBehavior(this.m_ActorData.m_ownerActor, this.m_bufferNode, this.m_ActorData, this.m_DOTEffectId,this.m_accepter.gameObject);
    }
    /// <summary>
    /// Plays the destroy animation and behaviour and recovers the animation speeds this buffer
    /// changed. It then removes all five event handlers, whichever ones CountDestroyCare added, and
    /// destroys the loop effect and this component, not its GameObject.
    /// </summary>
    public void Destroy()
    {
        GlobalFunction.ProductAnimEffectToObj(this.m_accepter.gameObject, this.m_BuffDestroySuceefullAnimationId);
        GlobalFunction.DoSkillBehavior(this.m_ActorData.m_ownerActor, this.m_bufferNode, this.m_ActorData, this.m_BuffDestroySuceefullEffectId, this.m_accepter.gameObject);
        if (this.BufferCareMoveSpeed())
        {
            this.m_accepter.m_actionManager.RecoverAnimationSpeed(ActionData.Type.Normal);
        }
        if (this.BufferCareSkillSpeed())
        {
            this.m_accepter.m_actionManager.RecoverAnimationSpeed(ActionData.Type.Skill);
        }
        m_accepter.m_eventManager.ActorOnUseSkill -= ActorUseSkill;
        m_accepter.m_eventManager.ActorOnApplyDamage -= ActorOnDamage;
        m_accepter.m_eventManager.ActorOnFinishedSkill -= ActorFinishedSkill;
        m_accepter.m_eventManager.ActorOnComboInterrupt -= ActorOnComboInterrupt;
        m_accepter.m_eventManager.ActorOnBuffTrigger -= ActorOnBuffTrigger;
        GameObject.Destroy(this.m_loopEffect);
        GameObject.Destroy(this);
    }

    /// <summary>
    /// param is the boxed id of the skill used. Layers are removed only when that skill's SkillMark
    /// equals the row's DestroyTypePar; DestroyBuffLayer 0 removes all layers.
    /// </summary>
    public void ActorUseSkill(object param)
    {
        int skillId = (int)param;
        Tab_Skill skill = TableManager.GetSkillByID(skillId);
        if ((m_BufferData.DestroyTypePar == skill.SkillMark) && ((m_BufferDestroyCare & 2) != 0))
        {
            RemoveLayerCount(m_BufferData.DestroyBuffLayer);
        }
    }

    /// <summary>
    /// Same test as ActorUseSkill, but it responds to a finished skill and checks mask bit 8.
    /// </summary>
    public void ActorFinishedSkill(object param)
    {
        int skillId = (int)param;
        Tab_Skill skill = TableManager.GetSkillByID(skillId);
        if ((m_BufferData.DestroyTypePar == skill.SkillMark) && ((m_BufferDestroyCare & 8) != 0))
        {
            RemoveLayerCount(m_BufferData.DestroyBuffLayer);
        }
    }

    /// <summary>
    /// Any combo interrupt removes DestroyBuffLayer layers; param is not read.
    /// </summary>
    public void ActorOnComboInterrupt(object param)
    {
        if ((m_BufferDestroyCare & 16) != 0)
        {
            RemoveLayerCount(m_BufferData.DestroyBuffLayer);
        }
    }

    /// <summary>
    /// Any buff trigger event removes layers when bit 32 is set; param is not read.
    /// </summary>
    public void ActorOnBuffTrigger(object param)
    {
        if ((m_BufferDestroyCare & 32) != 0)
        {
            RemoveLayerCount(m_BufferData.DestroyBuffLayer);
        }
    }

    /// <summary>
    /// Every damage event removes layers while bit 4 is set, regardless of the damage amount in
    /// param.
    /// </summary>
    public void ActorOnDamage(object param)
    {
        if ((m_BufferDestroyCare & 4) != 0)
        {
            RemoveLayerCount(m_BufferData.DestroyBuffLayer);
        }
    }

    /// <summary>
    /// Returns a bonus to add, not a new total, and 0 unless the buffer is an ATTRIBUTE buff for
    /// this attribute. Example: PERCENT with m_param3 20 and base 150 gives 30, and 2 layers give
    /// 60. ABS returns m_param3 as is; PERCENT_ABS returns m_param3/100, so 15 becomes 0.15.
    /// </summary>
    public float ProcessBufferCareAttribute(float baseValue, Actor.ActorAttribute type)
    {
        float value = 0f;
        if ((this.m_BufferType == BufferType.BUFF) && (this.m_BuffCareType == BufferCareType.ATTRIBUTE) && (this.m_param1 == (int)type))
        {
            // The local named param2 holds m_param3, the amount, while m_param2 holds the fix
            // mode.
            int param2 = this.m_param3;
            BufferFixMode fixMode = (BufferFixMode)this.m_param2;
            switch (fixMode)
            {
                case BufferFixMode.ABS:
                    value = param2;
                    break;
                case BufferFixMode.PERCENT:
                    // Float arithmetic, so nothing is truncated: base 150 with 15 gives 22.5.
                    value = (baseValue*param2)/100;
                    break;
                case BufferFixMode.PERCENT_ABS:
                    value = param2;
                    value /= 100f;
                    break;
            }

            // With zero layers the value is returned unscaled rather than zeroed.
            if (this.LAYER_COUNT > 0)
            {
                value *= this.LAYER_COUNT;
            }
            return value;
        }
        return value;
    }

    /// <summary>
    /// effect is the share of damage routed into the shield, and m_param1 holds the remaining
    /// points. Example: damage 100, effect 0.6, shield 40 gives 40 + (60-40) = 60 through; the
    /// shield drops to 0 and the buffer is destroyed. With shield 100 the result is 40 through and
    /// 40 points left.
    /// </summary>
    public float ProcessBufferCareShield(float damage,float effect)
    {
        float newDamage = damage;
        if ((this.m_BufferType == BufferType.BUFF) && (this.m_BuffCareType == BufferCareType.SHIELD))
        {
            float value = this.m_param1;
            //的伤害会化为一部分自己破盾
            newDamage = damage*(1- Mathf.Min(effect,1)) + Mathf.Max(damage*effect-value,0);
            value -= (damage - newDamage);
            // The remaining shield is stored truncated to int, so fractional absorption is lost on
            // each hit.
            this.m_param1 = (int)value;
            if (this.m_param1 <= 0)
            {
                this.Destroy();
            }
            return newDamage;
        }
        return newDamage;
    }

    /// <summary>
    /// Fires only for a matching skill mark (m_param4 0 matches any), an expired cooldown and a
    /// roll below m_param1 percent. It then starts a cooldown of m_param2 seconds. The behaviour
    /// m_param3 runs from actor at hitActor only when m_param2 is positive, and an
    /// ActorOnBufferTrigger event with the skill id follows.
    /// </summary>
    public void ProcessBufferCareMeleeHit(Actor actor, Actor hitActor, int skillMark)
    {
        if ((this.m_BufferType == BufferType.BUFF) && (this.m_BuffCareType == BufferCareType.MELEE_HIT_TRIGGER))
        {
            if ((this.m_param4 == skillMark) || (this.m_param4== 0))
            {
                if (m_LastBufferEffectTime < 0)
                {

                    float dis = UnityEngine.Random.Range(0f, 1f);
                    //赋值为百分比
                    float triggerPro = this.m_param1 / 100f;
                    // Example: m_param1 25 gives a 0.25 threshold, so about one roll in four
                    // passes; 0 never passes.
                    if (dis < triggerPro)
                    {
                        this.m_LastBufferEffectTime = this.m_param2;
                        if (this.m_param2 > 0)
                        {
                            ActorData data = GlobalFunction.CreateActorData(actor, actor, m_ActorData.m_skillId, m_ActorData.m_skillLv, m_ActorData.m_skillRank);
                            GlobalFunction.DoSkillBehavior(actor, actor.gameObject, data, this.m_param3, hitActor.gameObject);
                            this.m_accepter.m_eventManager.RespondEvent(EventManager.Event_Type.ActorOnBufferTrigger, this.m_ActorData.m_skillId);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same flow as ProcessBufferCareMeleeHit for MELEE_DAMAGE_TRIGGER, with the behaviour aimed at
    /// attackActor.
    /// </summary>
    public void ProcessBufferCareMeleeDamage(Actor actor, Actor attackActor, int skillMark)
    {
        if ((this.m_BufferType == BufferType.BUFF) && (this.m_BuffCareType == BufferCareType.MELEE_DAMAGE_TRIGGER))
        {
            if ((this.m_param4 == skillMark) || (this.m_param4 == 0))
            {
                if (this.m_LastBufferEffectTime < 0)
                {
                    float dis = UnityEngine.Random.Range(0f, 1f);
                    //赋值为百分比
                    float triggerPro = this.m_param1 / 100f;
                    if (dis < triggerPro)
                    {
                        this.m_LastBufferEffectTime = this.m_param2;
                        if (this.m_param2 > 0)
                        {
                            ActorData data = GlobalFunction.CreateActorData(actor, actor, this.m_ActorData.m_skillId, m_ActorData.m_skillLv, m_ActorData.m_skillRank);
                            GlobalFunction.DoSkillBehavior(actor, actor.gameObject, data, this.m_param3, attackActor.gameObject);
                            this.m_accepter.m_eventManager.RespondEvent(EventManager.Event_Type.ActorOnBufferTrigger, this.m_ActorData.m_skillId);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same flow as ProcessBufferCareMeleeHit for BE_CRIT_TRIGGER, aimed at attackActor, and
    /// likewise gated on m_param2 being positive.
    /// </summary>
    public void ProcessBufferCareBeCrit(Actor actor, Actor attackActor, int skillMark)
    {
        if ((this.m_BufferType == BufferType.BUFF) && (this.m_BuffCareType == BufferCareType.BE_CRIT_TRIGGER))
        {
            if ((this.m_param4 == skillMark) || (this.m_param4 == 0))
            {
                if (this.m_LastBufferEffectTime < 0)
                {
                    float dis = UnityEngine.Random.Range(0f, 1f);
                    //赋值为百分比
                    float triggerPro = this.m_param1 / 100f;
                    if (dis < triggerPro)
                    {
                        this.m_LastBufferEffectTime = this.m_param2;
                        if (this.m_param2 > 0)
                        {

                            ActorData data = GlobalFunction.CreateActorData(actor, actor, this.m_ActorData.m_skillId, m_ActorData.m_skillLv, m_ActorData.m_skillRank);
                            GlobalFunction.DoSkillBehavior(actor, actor.gameObject, data, this.m_param3, attackActor.gameObject);
                            this.m_accepter.m_eventManager.RespondEvent(EventManager.Event_Type.ActorOnBufferTrigger, this.m_ActorData.m_skillId);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Same flow as ProcessBufferCareMeleeHit for CRIT_TRIGGER, aimed at hitActor.
    /// </summary>
    public void ProcessBufferCareCrit(Actor actor, Actor hitActor, int skillMark)
    {
        if ((this.m_BufferType == BufferType.BUFF) && (this.m_BuffCareType == BufferCareType.CRIT_TRIGGER))
        {
            if ((this.m_param4 == skillMark) || (this.m_param4 == 0))
            {
                if (this.m_LastBufferEffectTime < 0)
                {
                    float dis = UnityEngine.Random.Range(0f, 1f);
                    //赋值为百分比
                    float triggerPro = this.m_param1 / 100f;
                    if (dis < triggerPro)
                    {
                        this.m_LastBufferEffectTime = this.m_param2;
                        if (this.m_param2 > 0)
                        {
                            ActorData data = GlobalFunction.CreateActorData(actor,actor,this.m_ActorData.m_skillId,m_ActorData.m_skillLv,m_ActorData.m_skillRank);
                            GlobalFunction.DoSkillBehavior(actor, actor.gameObject,data,this.m_param3, hitActor.gameObject);
                            this.m_accepter.m_eventManager.RespondEvent(EventManager.Event_Type.ActorOnBufferTrigger, this.m_ActorData.m_skillId);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Like the other skill-mark triggers, but it uses &lt;= for the roll and gates the behaviour
    /// on m_param3. The behaviour targets actor itself.
    /// </summary>
    public void ProcessBufferCareActorUseCommondSkill(Actor actor ,int skillMark)
    {
        if ((this.m_BufferType == BufferType.BUFF) && (this.m_BuffCareType == BufferCareType.CMOMOND_SKILL_TRIGGER))
        {
            if ((this.m_param4 == skillMark) || (this.m_param4 == 0))
            {
                if (this.m_LastBufferEffectTime < 0)
                {
                    float dis = UnityEngine.Random.Range(0f, 1f);
                    //赋值为百分比
                    float triggerPro = this.m_param1 / 100f;
                    if (dis <= triggerPro)
                    {
                        this.m_LastBufferEffectTime = this.m_param2;
                        if (this.m_param3 > 0)
                        {
                            ActorData data = GlobalFunction.CreateActorData(actor, actor, this.m_ActorData.m_skillId, m_ActorData.m_skillLv, m_ActorData.m_skillRank);
                            GlobalFunction.DoSkillBehavior(actor, actor.gameObject, data, this.m_param3, actor.gameObject);
                            this.m_accepter.m_eventManager.RespondEvent(EventManager.Event_Type.ActorOnBufferTrigger, this.m_ActorData.m_skillId);
                        }
                    }
                }
            }
        }
    }
    //m_param_p1 => 小怪出现时触发几率系数
    //m_param_p2 => 冷却时间
    //m_param_p3 => 触发效果(技能表id)
    //m_param_p4 => 阵营类型（无界为0   1->友方  2->敌方）
    //m_param_p5 => 小怪类型（无界为0   1-> 小怪  2-> boss）
    public void ProcessBufferCareActorCreate(Actor createActor)
    {
        if ((this.m_BufferType == BufferType.BUFF) && (this.m_BuffCareType == BufferCareType.UnitCreate))
        {
            if (m_LastBufferEffectTime < 0)
            {
                if ((this.m_param4 == 0) || (this.m_param4 == createActor.m_unitCamp))
                {
                    if ((this.m_param5 == 0) || (this.m_param5 == createActor.m_unitType))
                    {
                        // The int overload of Random.Range excludes 100 and returns 0 to 99, so
                        // dis < m_param1 passes exactly m_param1 percent of the time; 100 always
                        // passes.
                        float dis = UnityEngine.Random.Range(0,100);
                        if (dis < this.m_param1)
                        {
                            this.m_LastBufferEffectTime = this.m_param2;
                            if (this.m_param3 > 0)
                            {
                                // The accepter is both caster and target, whatever actor was
                                // created.
                                ActorData data = GlobalFunction.CreateActorData(this.m_accepter, this.m_accepter, this.m_ActorData.m_skillId, m_ActorData.m_skillLv, m_ActorData.m_skillRank);
                                GlobalFunction.DoSkillBehavior(this.m_accepter, this.m_accepter.gameObject, data, this.m_param3, this.m_accepter.gameObject);
                                this.m_accepter.m_eventManager.RespondEvent(EventManager.Event_Type.ActorOnBufferTrigger, this.m_ActorData.m_skillId);
                            }
                        }
                    }
                }
            }
        }
    }
    //m_param_p1 => 小怪出现时触发几率系数
    //m_param_p2 => 冷却时间
    //m_param_p3 => 触发效果(技能表id)
    //m_param_p4 => 阵营类型（无界为0   1->友方  2->敌方）
    //m_param_p5 => 小怪类型（无界为0   1-> 小怪  2-> boss）
    public void ProcessBufferCareActorDead(Actor deadActor)
    {
        if ((this.m_BufferType == BufferType.BUFF) && (this.m_BuffCareType == BufferCareType.UnitDead))
        {
            if (m_LastBufferEffectTime < 0)
            {
                if ((this.m_param4 == 0) || (this.m_param4 == deadActor.m_unitCamp))
                {
                    if ((this.m_param5 == 0) || (this.m_param5 == deadActor.m_unitType))
                    {
                        // Same integer roll as ProcessBufferCareActorCreate, so m_param1 is an
                        // exact percentage.
                        float dis = UnityEngine.Random.Range(0, 100);
                        if (dis < this.m_param1)
                        {
                            this.m_LastBufferEffectTime = this.m_param2;
                            if (this.m_param3 > 0)
                            {
                                ActorData data = GlobalFunction.CreateActorData(this.m_accepter, this.m_accepter, this.m_ActorData.m_skillId, m_ActorData.m_skillLv, m_ActorData.m_skillRank);
                                GlobalFunction.DoSkillBehavior(this.m_accepter, this.m_accepter.gameObject, data, this.m_param3, this.m_accepter.gameObject);
                                this.m_accepter.m_eventManager.RespondEvent(EventManager.Event_Type.ActorOnBufferTrigger, this.m_ActorData.m_skillId);
                            }
                        }
                    }
                }
            }
        }
    }
 
    /// <summary>
    /// Returns true when a roll passes and groupId equals one of m_param2 to m_param5; slots of 0
    /// or less are ignored, so groupId 0 never matches. Example: m_param3 7, groupId 7, chance 100
    /// gives true. The roll runs before the group test, and there is no cooldown.
    /// </summary>
    public bool BufferCareImmuneGroupIdBuff(int groupId)
    {
        if ((m_BufferType == BufferType.BUFF) && (this.m_BuffCareType == BufferCareType.ImmuneGroupIdBuff))
        {
            float triPro = UnityEngine.Random.Range(0, 1f);
            //触发机率
            float dis = m_param1 / 100f;
            if (triPro <= dis)
            {
                if ( ((groupId == this.m_param2) && (this.m_param2 > 0)) ||
                    ((groupId == this.m_param3) && (m_param3 > 0)) ||
                    ((groupId == this.m_param4) && (m_param4 > 0)) ||
                    ((groupId == this.m_param5) && (m_param5 > 0)) )
                {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// 消耗效果
    /// </summary>
    public bool BufferCareSkillCostSp(ref int fixCostSp,int skillMark)
    {
        if ((m_BufferType == BufferType.BUFF) && (this.m_BuffCareType == BufferCareType.SkillCostSp))
        {
            float triPro = UnityEngine.Random.Range(0, 1f);
            float dis = m_param1 / 100f;
            if (triPro <= dis)
            {
                if ( (this.m_param2 == skillMark) || (this.m_param2==0) )
                {
                    fixCostSp = (int)(fixCostSp * (this.m_param3/100f));
                }
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Fires when the hurt type matches the m_param4 code, as HurtManager.CheckHurtTypeMatch
    /// decides, after the cooldown and a percent roll. The accepter then casts m_param3 at the
    /// attacker.
    /// </summary>
    public void BufferCareEntryHurtManager(HurtManager.HurtType type, Actor AttackActor)
    {
        if ((this.m_BufferType == BufferType.BUFF) && 
            (this.m_BuffCareType == BufferCareType.EntryHurtManager) && 
            (HurtManager.CheckHurtTypeMatch(this.m_param4,type)) && 
            (this.m_LastBufferEffectTime < 0))
        {
            float dis = UnityEngine.Random.Range(0f, 1f);
            float triggerPro = this.m_param1 / 100f;
            if (dis <= triggerPro)
            {
                this.m_LastBufferEffectTime = this.m_param2;
                if (this.m_param3 > 0)
                {
                    ActorData data = GlobalFunction.CreateActorData(m_accepter, AttackActor, this.m_ActorData.m_skillId, m_ActorData.m_skillLv, m_ActorData.m_skillRank);
                    GlobalFunction.DoSkillBehavior(m_accepter, m_accepter.gameObject, data, this.m_param3, AttackActor.gameObject);
                    m_accepter.m_eventManager.RespondEvent(EventManager.Event_Type.ActorOnBufferTrigger, this.m_ActorData.m_skillId);
                }
            }
        }
    }

    /// <summary>
    /// Returns true when the cooldown has expired and the roll passes, even if m_param3 is 0 and no
    /// behaviour runs; it returns false while cooling down.
    /// </summary>
    public bool BufferCareDeadHit(Actor AttackActor)
    {
        if ((this.m_BufferType == BufferType.BUFF) && 
            (this.m_BuffCareType == BufferCareType.BE_DEAD_HIT) && 
            (this.m_LastBufferEffectTime < 0))
        {
            float dis = UnityEngine.Random.Range(0f, 1f);
            float triggerPro = this.m_param1 / 100f;
            if (dis <= triggerPro)
            {
                this.m_LastBufferEffectTime = this.m_param2;
                if (this.m_param3 > 0)
                {
                    ActorData data = GlobalFunction.CreateActorData(m_accepter, AttackActor, this.m_ActorData.m_skillId, m_ActorData.m_skillLv, m_ActorData.m_skillRank);
                    GlobalFunction.DoSkillBehavior(m_accepter, m_accepter.gameObject, data, this.m_param3, AttackActor.gameObject);
                    m_accepter.m_eventManager.RespondEvent(EventManager.Event_Type.ActorOnBufferTrigger, this.m_ActorData.m_skillId);
                }
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Matches the added group id against m_param4. Unlike most triggers, the cooldown starts only
    /// when a behaviour in m_param3 actually runs.
    /// </summary>
    public void BufferCareAddGroupIdBuffer(int groupId, Actor sender)
    {
        if ((this.m_BufferType == BufferType.BUFF) && (this.m_BuffCareType == BufferCareType.AddGroupIdBuff)
            && (this.m_LastBufferEffectTime < 0) && (this.m_param4 == groupId))
        {
            float dis = UnityEngine.Random.Range(0f, 1f);
            float triggerPro = this.m_param1/100f;
            if (dis <= triggerPro)
            {
                if (this.m_param3 > 0)
                {
                    this.m_LastBufferEffectTime = this.m_param2;
                    ActorData data = GlobalFunction.CreateActorData(m_accepter, sender, this.m_ActorData.m_skillId, m_ActorData.m_skillLv, m_ActorData.m_skillRank);
                    GlobalFunction.DoSkillBehavior(m_accepter, m_accepter.gameObject, data, this.m_param3, sender.gameObject);
                    m_accepter.m_eventManager.RespondEvent(EventManager.Event_Type.ActorOnBufferTrigger, this.m_ActorData.m_skillId);
                }
            }
        }
    }

    /// <summary>
    /// Fires when HP crosses below the m_param4 percent threshold going down. Example: MAX_HP 1000,
    /// threshold 50, HP 520 to 480 gives 52 then 48, so it fires; 490 to 400 gives 49 then 40 and
    /// does not. Percents are truncated, and the roll happens before the crossing test.
    /// </summary>
    public void BufferCareHpChangeBuffer(float lastHp, float curHp)
    {
         if ((this.m_BufferType == BufferType.BUFF) && (this.m_BuffCareType == BufferCareType.HpChange))
         {
             float dis = UnityEngine.Random.Range(0f, 1f);
             float triggerPro = this.m_param1 / 100f;
             if (dis <= triggerPro)
             {
                 int beforeHpPercent = (int)(lastHp / this.m_accepter.MAX_HP * 100);
                 int curHpPercent = (int)(curHp / this.m_accepter.MAX_HP * 100);
                 if (( curHpPercent<m_param4) && (beforeHpPercent >=m_param4) && (this.m_LastBufferEffectTime < 0) )
                 {
                     this.m_LastBufferEffectTime = this.m_param2;
                     if (this.m_param3 > 0)
                     {
                         ActorData data = GlobalFunction.CreateActorData(m_accepter, m_accepter, this.m_ActorData.m_skillId, 
                             m_ActorData.m_skillLv, m_ActorData.m_skillRank);
                         GlobalFunction.DoSkillBehavior(m_accepter, m_accepter.gameObject, data, this.m_param3, m_accepter.gameObject);
                         m_accepter.m_eventManager.RespondEvent(EventManager.Event_Type.ActorOnBufferTrigger, this.m_ActorData.m_skillId);
                     }
                 }
             }
         }
    }

    /// <summary>
    /// Compares FunctionId with m_param4, after the roll and within the cooldown; the accepter
    /// casts m_param3 on itself.
    /// </summary>
    public void BufferCareDoFunction(int FunctionId)
    {
        if ((this.m_BufferType == BufferType.BUFF) && (this.m_BuffCareType == BufferCareType.DoFunction))
        {
            float dis = UnityEngine.Random.Range(0f, 1f);
            float triggerPro = this.m_param1 / 100f;
            if (dis <= triggerPro)
            {
                if ((FunctionId == this.m_param4) && (this.m_LastBufferEffectTime < 0))
                {
                    this.m_LastBufferEffectTime = this.m_param2;
                    if (this.m_param3 > 0)
                    {
                        ActorData data = GlobalFunction.CreateActorData(m_accepter, m_accepter, this.m_ActorData.m_skillId,
                            m_ActorData.m_skillLv, m_ActorData.m_skillRank);
                        GlobalFunction.DoSkillBehavior(m_accepter, m_accepter.gameObject, data, this.m_param3, m_accepter.gameObject);
                        m_accepter.m_eventManager.RespondEvent(EventManager.Event_Type.ActorOnBufferTrigger, this.m_ActorData.m_skillId);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fires for any combo count at or above m_param4, once per cooldown. With m_param2 0 it can
    /// fire again from the next BufferUpdate frame on.
    /// </summary>
    public void BufferCareCombo(int comboNum)
    {
        if ((this.m_BufferType == BufferType.BUFF) && (this.m_BuffCareType == BufferCareType.Combo))
        {
            float dis = UnityEngine.Random.Range(0f, 1f);
            float triggerPro = this.m_param1 / 100f;
            if (dis <= triggerPro)
            {
                if ((comboNum>=m_param4) && (this.m_LastBufferEffectTime < 0))
                {
                    this.m_LastBufferEffectTime = this.m_param2;
                    if (this.m_param3 > 0)
                    {
                        ActorData data = GlobalFunction.CreateActorData(m_accepter, m_accepter, this.m_ActorData.m_skillId,
                            m_ActorData.m_skillLv, m_ActorData.m_skillRank);
                        GlobalFunction.DoSkillBehavior(m_accepter, m_accepter.gameObject, data, this.m_param3, m_accepter.gameObject);
                        m_accepter.m_eventManager.RespondEvent(EventManager.Event_Type.ActorOnBufferTrigger, this.m_ActorData.m_skillId);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Only reports the flag; what invulnerability means is up to the caller.
    /// </summary>
    public bool IsBufferCareGod()
    {
        if ((this.m_BufferType == BufferType.BUFF) && (this.m_BuffCareType == BufferCareType.GOD))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// m_param2 is the hurt type code for CheckHurtTypeMatch. The strict &lt; means a chance of 100
    /// fails only on a roll of exactly 1.
    /// </summary>
    public bool IsBufferCareAvoidStatus(HurtManager.HurtType type)
    {
        if ((m_BufferType == BufferType.BUFF) && (this.m_BuffCareType == BufferCareType.AVOID_STATUS) &&
            (HurtManager.CheckHurtTypeMatch(this.m_param2, type)))
        {
            float tempPro = m_param1 / 100f;
            if (UnityEngine.Random.Range(0f, 1f) < tempPro)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns an amount to offset, not the new damage. Mode 1 gives m_param3 flat; mode 2 gives
    /// m_param3 percent, so damage 200 with 15 gives 30. Any other mode, or a failed roll, gives 0.
    /// </summary>
    public float BufferOffsetDamage(float damage)
    {
        float offset = 0f;
        if ((m_BufferType == BufferType.BUFF) && (this.m_BuffCareType == BufferCareType.OFFSET_DAMAGE))
        {
            float ranPro = m_param1 / 100f;
            if (UnityEngine.Random.Range(0f, 1f) < ranPro)
            {
                switch (this.m_param2)
                {
                    case 1:
                        offset = this.m_param3;
                        break;
                    case 2:
                        offset = this.m_param3/100f * damage;
                        break;
                }
            }
        }
        return offset;
    }

    /// <summary>
    /// For SHIELD buffers, turns the mode in m_param1 into shield points. Mode 1 uses m_param2
    /// flat, mode 2 uses m_param2 percent of MAX_HP (2000 at 25 gives 500), and mode 3 uses a
    /// percent of ATTACK. Any other mode leaves the number in m_param1 as the shield amount. The
    /// check reads the field, not careType.
    /// </summary>
    public void InitBufferCare(BufferCareType careType)
    {
        if ((this.m_accepter != null) && (this.m_BuffCareType == BufferCareType.SHIELD))
        {
            switch (this.m_param1)
            {
                case 1:
                    this.m_param1 = this.m_param2;
                    break;
                case 2:
                    this.m_param1 = (int)(this.m_param2 / 100f * this.m_accepter.MAX_HP);
                    break;
                case 3:
                    this.m_param1 = (int) (this.m_param2/100f*this.m_accepter.ATTACK);
                    break;
                default:
                    break;
            }
        }
    }
}
