/*
 * Builds an actor's skills from item ids, lets at most one skill run at a time, and ticks
 * cooldowns, raising SkillReady when a skill comes off cooldown. InitSkillManager clears the old
 * set, then looks up each item in the table and keeps those whose EquipEffectType is 1. Each kept
 * item becomes a Skill, which goes either to the passive list or to the active list; for players
 * it also goes to the command list, and the skill is registered with the actor's AI manager.
 * UseSkill and UseCommandSkill refuse while a skill is active; on success they start the skill and
 * can put the other skills on public cooldown. Update frees the active slot once the skill reaches
 * OVER, but the owner must call SkillUpdate to drive the running skill. A separate elapsed-time
 * timer is controlled through DoSkillTimer.
 */
using UnityEngine;
using System.Collections.Generic;
using VelbeRio.Table;

public class SkillManager : MonoBehaviour
{
    /// <summary>
    /// Start logs an error when this is unassigned; InitSkillManager passes it to every Skill it
    /// creates, and ClearSkillList reads its AI manager.
    /// </summary>
    public Actor m_actor;

    /// <summary>
    /// The one skill now executing; while it is non-null, UseSkill, UseCommandSkill and CanUseSkill
    /// return OTHER_SKILL_ACTIVE. It is cleared by Update when the skill reaches OVER, and by
    /// StopCurrentSkill and Reset.
    /// </summary>
    public Skill m_CurActiveSkill;

    /// <summary>
    /// Non-passive skills; every lookup by id, the cooldown queries and Update's cooldown ticking
    /// search only this list.
    /// </summary>
    public List<Skill> m_SkillList = new List<Skill>();
    /// <summary>
    /// Holds the same Skill instances as m_SkillList, filled only for players; UseCommandSkill
    /// searches this list.
    /// </summary>
    public List<Skill> m_CommandSkillList = new List<Skill>();
    /// <summary>
    /// Passive skills are only stored here; nothing else in this class reads this list.
    /// </summary>
    public List<Skill> m_PassiveSkillList = new List<Skill>();

    // skill timer, used to measure elapsed skill time
    private SkillTimer skillTimer = new SkillTimer();

    /// <summary>
    /// SKILL_CAN_USE comes from Skill.CanUseSkill, and the manager turns it into SKILL_USE_OK;
    /// OTHER_SKILL_ACTIVE and SKILL_CAN_NOT_FIND are produced here, and the other values pass
    /// through from the skill.
    /// </summary>
    public enum UseSkillResult
    {        
        SKILL_CAN_USE,
        SKILL_CD,
        SKILL_EXECUTING,
        SKILL_DISABLE,
        SKILL_CONDITION_FAILED,
        SKILL_CAN_NOT_FIND,      
        OTHER_SKILL_ACTIVE,
        SKILL_USE_OK,
        SKILL_SP_NOT_ENOUGH,
    }

    /// <summary>
    /// Raised with the skill id when a skill's SkillUpdateCd returns true in Update, or when
    /// StopSkill returns true in StopCurrentSkill.
    /// </summary>
    public event System.Action<int> SkillReady;

    // Use this for initialization
    void Start()
    {
        if (m_actor == null )
        {
            Debug.LogError("Can not find a actor !!!" + gameObject.name);
        }

        m_CurActiveSkill = null;
    }

    // reset
    public void Reset()
    {
        m_CurActiveSkill = null;
    }

    // Update is called once per frame
    void Update()
    {
        skillTimer.Update();

        for (int i = 0; i < m_SkillList.Count; i++)
        {
            // Skills reporting themselves passive are skipped, so they neither tick cooldowns here
            // nor raise SkillReady.
            if (!m_SkillList[i].IsPassiveSkill() && m_SkillList[i].SkillUpdateCd())
            {
                if (SkillReady != null)
                {
                    SkillReady(m_SkillList[i].GetSkillId());
                }
            }
        }

        // A skill that ends during this frame keeps blocking new uses until this check runs.
        if (m_CurActiveSkill != null)
        {
            if (m_CurActiveSkill.getSkillState() == Skill.STATE.OVER)
            {
                m_CurActiveSkill = null;
            }
        }
    }


    /// <summary>
    /// Update does not call this, so the running skill only advances when the owner calls it.
    /// </summary>
    public void SkillUpdate()
    {
        if (m_CurActiveSkill != null)
        {
            m_CurActiveSkill.SkillUpdate();
        }
    }

    // initialized skill manager.
    // skillInfoList holds the skill item ids
    public void InitSkillManager(List<int> skillInfoList, bool isPlayer)
    {
        // Clearing first makes a repeated call replace the skill set instead of appending to it.
        ClearSkillManager();

        int skillId = -1;
        Skill newSkill = null;
        foreach (int i in skillInfoList)
        {
            Tab_Item itemData = TableManager.GetItemByID(i);
            // Items missing from the table, or whose EquipEffectType is not 1, are skipped
            // silently.
            if (itemData == null || itemData.EquipEffectType != 1)
                continue;

            newSkill = new Skill();
            // The item id doubles as the skill id, so GetSkillById and GetSkillBySkillItemId match
            // the same skill.
            skillId = i;

            // If SkillInit fails, the skill is dropped and appears in no list.
            if (newSkill.SkillInit(m_actor, skillId))
            {
                // The item type decides the list: P_SKILL items become passive, all others active.
                if (itemData.Type != (int)EquipItemType.P_SKILL)
                {
                    AddSkill(newSkill);
                    if (isPlayer)
                    {
                        AddCommandSkill(newSkill);
                    }
                }
                else
                {

                    AddPassiveSkill(newSkill);
                }
            }
        }
    }

    private void AddPassiveSkill(Skill skill)
    {
        m_PassiveSkillList.Add(skill);
    }


    /// <summary>
    /// Also registers the skill with the AI manager as a command skill, when the actor has one.
    /// </summary>
    private void AddCommandSkill(Skill skill)
    {
        m_CommandSkillList.Add(skill);

        // Pass to the role of the AI module
        if (m_actor != null && m_actor.m_aiManager != null)
        {
            m_actor.m_aiManager.RegisterCommandSkill(skill);
        }
    }

    /// <summary>
    /// The skill is registered with the AI manager too, so the AI sees the same instance this list
    /// holds.
    /// </summary>
    private void AddSkill(Skill skill)
    {
        m_SkillList.Add(skill);

        // Pass to the role of the AI module
        if (m_actor != null && m_actor.m_aiManager != null)
        {
            m_actor.m_aiManager.RegisterSkill(skill);
        }
    }

    /// <summary>
    /// Calls SkillDestroy on each entry of m_SkillList, then empties all three lists and
    /// unregisters every skill from the AI manager.
    /// </summary>
    public void ClearSkillManager()
    {
        // Release of skill pipeline
        for (int i = 0; i < m_SkillList.Count; i++)
        {
            m_SkillList[i].SkillDestroy();
        }

        // Release the skill pipeline
        ClearSkillList();
    }

    private void ClearSkillList()
    {
        m_SkillList.Clear();
        m_CommandSkillList.Clear();
        m_PassiveSkillList.Clear();

	    if ( m_actor.m_aiManager )
            m_actor.m_aiManager.UnregisterAllSkills();
    }

    /// <summary>
    /// Returns the first match's remaining cooldown; an unknown id also gives 0, the same value as
    /// a ready skill.
    /// </summary>
    public float GetSkillCdTime(int Id)
    {
        foreach (Skill skill in m_SkillList)
        {
            if (skill != null && skill.GetSkillId() == Id)
            {
                return skill.GetSkillCdTime();
            }
        }

        return 0.0f;
    }

    public float GetSkillTotalCdTime(int Id)
    {
        foreach (Skill skill in m_SkillList)
        {
            if (skill != null && skill.GetSkillId() == Id)
            {
                return skill.GetSkillTotalCdTime();
            }
        }

        return 0.0f;
    }

    /// <summary>
    /// Matches on the skill's item data ID rather than GetSkillId.
    /// </summary>
    public Skill GetSkillBySkillItemId(int itemId)
    {
        foreach (Skill skill in m_SkillList)
        {
            if (skill != null && skill.GetSkillItemData().ID == itemId)
            {
                return skill;
            }
        }
        return null;
    }

    /// <summary>
    /// Unlike UseSkill, this searches only the command list, always respects the cooldown, and
    /// leaves the skill's public-cooldown flag alone when isNeedPublicCd is false.
    /// </summary>
    public UseSkillResult UseCommandSkill(int Id, Actor skillTarget, bool isNeedPublicCd)
    {
        if (m_CurActiveSkill != null)
        {
            return UseSkillResult.OTHER_SKILL_ACTIVE;
        }

        foreach (Skill skill in m_CommandSkillList)
        {
            if (skill != null && skill.GetSkillId() == Id)
            {
                UseSkillResult Result = skill.CanUseSkill(false);
                if (Result == UseSkillResult.SKILL_CAN_USE)
                {
                    skill.StartUseSkill(skillTarget);
                    // Must be set before ProcessPublicCd, which uses the active skill to exclude
                    // it from the public cooldown.
                    m_CurActiveSkill = skill;

                    if (isNeedPublicCd == true)
                    {
                        ProcessPublicCd();
                    }

                    // Record the skill trigger caused by the user's command
                    m_actor.BufferUserCommondSkillTrigger(skill.skillMark);

                    return UseSkillResult.SKILL_USE_OK;
                }
                else
                {
                    // The first skill with a matching id decides the result; later duplicates are
                    // never tried.
                    return Result;
                }
            }
        }

        return UseSkillResult.SKILL_CAN_NOT_FIND;
    }

    public UseSkillResult UseSkill(int Id, Actor skillTarget, bool isNeedPublicCd, bool ignoreCurCD)
    {
        if (m_CurActiveSkill != null)
        {
            return UseSkillResult.OTHER_SKILL_ACTIVE;
        }

        foreach (Skill skill in m_SkillList)
        {
            if (skill != null && skill.GetSkillId() == Id)
            {
                // ignoreCurCD lets a caller start a skill that is still cooling down.
                UseSkillResult Result = skill.CanUseSkill(ignoreCurCD);
                if (Result == UseSkillResult.SKILL_CAN_USE)
                {
                    skill.StartUseSkill(skillTarget);
                    m_CurActiveSkill = skill;

                    if (isNeedPublicCd == true)
                    {
                        ProcessPublicCd();
                    }
                    else
                    {
                        // Without a public cooldown, the used skill's own public-cooldown flag is
                        // cleared.
                        skill.SetNeedPublicCd(false);
                    }

                    // Record the skill trigger caused by the user's command
                    m_actor.BufferUserCommondSkillTrigger(skill.skillMark);
                    return UseSkillResult.SKILL_USE_OK;
                }
                else
                {
                    return Result;
                }
            }
        }

        return UseSkillResult.SKILL_CAN_NOT_FIND;
    }

    /// <summary>
    /// Runs the same checks as UseSkill without starting anything, mapping SKILL_CAN_USE to
    /// SKILL_USE_OK.
    /// </summary>
    public UseSkillResult CanUseSkill(int Id)
    {
        if (m_CurActiveSkill != null)
        {
            return UseSkillResult.OTHER_SKILL_ACTIVE;
        }

        foreach (Skill skill in m_SkillList)
        {
            if (skill != null && skill.GetSkillId() == Id)
            {
                UseSkillResult Result = skill.CanUseSkill(false);
                if (Result == UseSkillResult.SKILL_CAN_USE)
                {
                    return UseSkillResult.SKILL_USE_OK;
                }
                else
                {
                    return Result;
                }
            }
        }

        return UseSkillResult.SKILL_CAN_NOT_FIND;
    }

    /// <summary>
    /// A skillMark of 0 matches every skill. A time of 0 resets the cooldown by subtracting the
    /// remaining time: with 3.5 remaining, ModifySkilCD(-3.5) is called. Any other time is passed
    /// on unchanged.
    /// </summary>
    public void ModifySkillCD(int skillMark, float time)
    {
        foreach (Skill skill in m_SkillList)
        {
            if (skill != null)
            {
                if (skill.skillMark == skillMark || skillMark == 0)
                {
                    float curCdTime = skill.GetSkillCdTime();
                    if (time == 0)
                        skill.ModifySkilCD(-curCdTime);
                    else
                        skill.ModifySkilCD(time);
                }
            }
        }
    }

    public bool HasActiveSkill()
    {
        if (m_CurActiveSkill != null)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Does nothing without an active skill; otherwise it flags every skill whose id differs from
    /// the active skill's, so skills sharing that id are also spared.
    /// </summary>
    public void ProcessPublicCd()
    {
        if (m_CurActiveSkill != null)
        {
            foreach (Skill skill in m_SkillList)
            {
                if (skill != null && skill.GetSkillId() != m_CurActiveSkill.GetSkillId())
                {
                    skill.SetNeedPublicCd(true);
                }
            }
        }
    }

    /// <summary>
    /// stop cast
    /// </summary>
    public void StopCurrentSkill()
    {
        if(DebugController.Inst.skillDebug && m_actor.IsPlayer())
            UnityEngine.Debug.Log("StopCurrentSkill:" + Time.frameCount);

        if (m_CurActiveSkill != null)
        {
            // SkillReady fires only when StopSkill reports true, but the active slot is freed
            // either way.
            if (m_CurActiveSkill.StopSkill() && SkillReady != null)
            {
                SkillReady(m_CurActiveSkill.GetSkillId());
            }

            m_CurActiveSkill = null;
        }
    }

    /// <summary>
    /// Get the current skill ID
    /// </summary>
    /// <returns></returns>
    public int GetCurrentSkillId()
    {
        if (m_CurActiveSkill != null)
        {
            return m_CurActiveSkill.GetSkillId();
        }

        // -1 means no skill is active.
        return -1;
    }

    public Skill GetCurrentSkill()
    {
        if (m_CurActiveSkill != null)
        {
            return m_CurActiveSkill;
        }

        return null;
    }

    public Skill GetSkillById(int id)
    {
        foreach (Skill skill in m_SkillList)
        {
            if (skill != null && skill.GetSkillId() == id)
            {
                return skill;
            }
        }

        return null;
    }

    /// <summary>
    /// Change the target of the current skill
    /// </summary>
    public void ChangeCurrentSkillTarget(Actor actor)
    {
        if (m_CurActiveSkill != null)
        {
            m_CurActiveSkill.ChangeTarget(actor);
        }
    }
    /// <summary>
    /// Returns the live list itself, so changes made by callers alter the manager's skills.
    /// </summary>
    public List<Skill> GetSkillList()
    {
        return m_SkillList;
    }

    public bool IsCurSkillIsRigidBody()
    {
        if (m_CurActiveSkill != null)
        {
            return m_CurActiveSkill.IsRigidBody();
        }

        return false;
    }

    public void SetCommandTrigger(bool isOpen)
    {
        if (m_CurActiveSkill != null)
        {
            m_CurActiveSkill.SetCommandTrigger(isOpen);
        }
    }

    public bool GetCommandTriggerOpen()
    {
        if (m_CurActiveSkill != null)
        {
            return m_CurActiveSkill.GetCommandTriggerOpen();
        }
        return false;
    }

    #region Skill click events triggered

    /// <summary>
    /// Forwarded only while a skill is active; otherwise the hit is ignored.
    /// </summary>
    public void HandleBeHit()
    {
        if (m_CurActiveSkill != null)
        {
            m_CurActiveSkill.HandleHitEvent(2);
        }
    }

    /// <summary>
    /// Press and release events reach the skill only when the id matches the active skill;
    /// otherwise they are dropped.
    /// </summary>
    public void SkillPress(int id)
    {
        if (m_CurActiveSkill != null && m_CurActiveSkill.GetSkillId() == id)
        {
            m_CurActiveSkill.HandleSkillEvent((int)SkillHitType.SHT_BEPRESSED);
        }
    }

    public void SkillRelease(int id)
    {
        if (m_CurActiveSkill != null && m_CurActiveSkill.GetSkillId() == id)
        {
            m_CurActiveSkill.HandleSkillEvent((int)SkillHitType.SHT_BERELEASED);
        }
    }
    #endregion

    // Skill Timer
    public void DoSkillTimer(int type, int num)
    {
        // End and Stop both pause, which keeps the elapsed time readable through GetSkillTime.
        // Start with num 0 or below runs for 5 seconds; after that, Die resets the elapsed time to
        // 0.
        switch (type)
        {
            case (int)SkillTimerType.End:
                skillTimer.Pause();
                break;
            case (int)SkillTimerType.Start:
                if (num <= 0)
                {
                    num = 5;
                }
                skillTimer.Start(num);
                break;
            case (int)SkillTimerType.Stop:
                skillTimer.Pause();
                break;
            default:
                break;
        }
    }

    public float GetSkillTime()
    {
        return skillTimer.GetTime();
    }

    // Skill Timer
    private class SkillTimer
    {
        private float passTime = 0;  // Time has lapsed
        private float dieTime = 0;  // Timer survival time
        private bool isRun = false;     // Run it

        /// <summary>
        /// Restarting zeroes the elapsed time, even when the timer was only paused.
        /// </summary>
        public void Start(float _dieTime)
        {
            passTime = 0;
            isRun = true;
            dieTime = _dieTime;
        }

        public void Update()
        {
            if (isRun)
            {
                passTime += Time.deltaTime;
                // Strictly greater: with dieTime 5, the timer dies on the first frame where the
                // elapsed time exceeds 5. After that GetTime returns 0, unlike after Pause, which
                // keeps the elapsed time.
                if (passTime > dieTime)
                {
                    Die();
                }
            }
        }

        public void Pause()
        {
            isRun = false;
        }

        public void Die()
        {
            passTime = 0;
            dieTime = 0;
            isRun = false;
        }

        public float GetTime()
        {
            return passTime;
        }
    }
}


/// <summary>
/// Values are cast to int before being passed to Skill.HandleSkillEvent.
/// </summary>
public enum SkillHitType
{
    // cast
    SHT_BEUSED = 0,

    // Cast is pressed
    SHT_BEPRESSED,

    // The release key cast
    SHT_BERELEASED,

    // hit
    SHT_HIT,

    //be hit
    SHT_BEHIT,

    RETURN_CODE,

}

/// <summary>
/// Matched by DoSkillTimer's type argument after an int cast; End and Stop both pause the timer.
/// </summary>
public enum SkillTimerType
{
    End = 0,    // End of the timer
    Start,  // start
    Stop,   // Pauses
}
