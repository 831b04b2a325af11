/*
 * Serializable AI condition data and the responses tied to it. ConditionRespond.Respond applies
 * one response to an AiManager, and only CHANGE_STATE can report a state change. AiConditionData
 * holds which check to run and its thresholds. AiCondition is a component that holds a list of
 * these entries, and its Logic method is empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable()]
public class ConditionRespond
{
    public enum ConditionRespondType
    {
        CHANGE_STATE = 0,
        SET_TARGET_WITH_FOCUS,
        CHANGE_ACTOR_SPEED,
        CHANGE_ACTOR_ATTACK,
        CHANGE_ACTOR_HP,
        /// <summary>
        /// CHANGE_MAX_NUM counts the real response kinds; Respond has no case for it, so it returns
        /// false.
        /// </summary>
        CHANGE_MAX_NUM
    }

    public ConditionRespondType m_type;
    public string m_respondParam = string.Empty;
    public bool m_isEditorShow = true;
    public List<bool> m_concernedResult = new List<bool>();
    public List<bool> m_checkedResult = new List<bool>();

    /// <summary>
    /// Returns true only when CHANGE_STATE makes manager.ChangeState return non-null for
    /// m_respondParam. A null manager or any other type returns false, and SET_TARGET_WITH_FOCUS
    /// copies the focus into the target without reporting a change.
    /// </summary>
    public bool Respond(AiManager manager)
    {
        bool changedState = false;

        switch (m_type)
        {
            case ConditionRespondType.CHANGE_STATE:
                if (manager != null)
                {
                    if (manager.ChangeState(m_respondParam) != null)
                    {
                        changedState = true;
                    }
                }
                break;
            case ConditionRespondType.SET_TARGET_WITH_FOCUS:
                if (manager != null)
                {
                    manager.CUR_TARGET = manager.CUR_FOCUS;
                }
                break;
            
            // These three kinds do nothing here and return false.
            case ConditionRespondType.CHANGE_ACTOR_SPEED:
            case ConditionRespondType.CHANGE_ACTOR_ATTACK:
            case ConditionRespondType.CHANGE_ACTOR_HP:
                break;
        }

        return changedState;
    }
}

[System.Serializable()]
public class AiConditionData
{
    /// <summary>
    /// Results are grouped per ConditionType in the same order as that enum, for example
    /// CheckTargetExist maps to None, Friendly and Enemy. ConditionResultTypeNumber equals 28, the
    /// number of real results.
    /// </summary>
    public enum ConditionResultType
    {
        CheckHitpointTrue,
        CheckHitpointFalse,
        CheckChangeStateEventTrue,
        CheckChangeStateEventFalse,
        CheckSkillTrue,
        CheckSkillFalse,
        CheckEnemyExistTrue,
        CheckEnemyExistFalse,
        CheckTargetExistNone,
        CheckTargetExistFriendly,
        CheckTargetExistEnemy,
        CheckFocusExistNone,
        CheckFocusExistFriendly,
        CheckFocusExistEnemy,
        CheckHasAllyToHealTrue,
        CheckHasAllyToHealFalse,
        CheckFarFromHomeTrue,
        CheckFarFromHomeFalse,
        CheckDistanceNoTarget,
        CheckDistanceNear,
        CheckDistanceFar,
        CheckDistanceFit,
        CheckCommandSkillEnemy,
        CheckCommandSkillAlly,
        CheckCommandSkillSelf,
        CheckCommandSkillNone,
        CheckRunAwayTrue,
        CheckRunAwayFalse,
        ConditionResultTypeNumber
    }

    public enum ConditionType
    {
        CheckHitpoint,
        CheckChangeStateEvent,
        CheckSkill,
        CheckEnemyExist,
        CheckTargetExist,
        CheckFocusExist,
        CheckHasAllyToHeal,
        CheckFarAwayFromHomePosition,
        CheckDistanceWithTarget,
        CheckCommandSkill,
        CheckRunAway,
        ConditionTypeNumber
    }

    public enum TargetType
    {
        CurrentTarget,
        CurrentFocus,
    }

    public ConditionType CheckConditionType;
    /// <summary>
    /// MinHp and MaxHp bound a hit point range with defaults 0 and 100; the fields below are
    /// thresholds whose use depends on CheckConditionType.
    /// </summary>
    public float MinHp;
    public float MaxHp = 100.0f;
    public TargetType CurrentTargetType;
    public float SkillCheckRatio = 80;
    public float HealAlertPercent = 70;
    public float InDangerAlertPercent = 30;
    public float LowCoolDownBound = 15;
    public float DistanceMin = 5;
    public float DistanceMax = 10;
    public bool IsEditorShowFlag = true;
}
/*---------------------------------------------------AI条件处理部分------------------------------------------------------*/

public class AiCondition : MonoBehaviour
{
    public List<AiConditionData> AiConditionDataList = new List<AiConditionData>();
    public void Logic()
    {
        //do nothing
    }
}
