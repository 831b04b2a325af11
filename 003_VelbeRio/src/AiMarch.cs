/*
 * Runs a march loop as a small state machine whose current step lives in manager.MarchState, while
 * firing highest-priority skills no more often than a set interval. ChangeState subscribes the
 * manager's movement or skill handlers on entering March, Attack or Face, and starts the stay
 * timer on entering Stay. BehaviourUpdate reads the flags those handlers set, unsubscribes, and
 * moves to the next step. The behaviour ends when manager.MarchEnd is set, and BehaviourEnd
 * removes every handler before calling FinishFirstMarch.
 */
using UnityEngine;
/// <summary>
/// 一骑绝尘
/// </summary>
public class AiMarch : AiBehaviour
{
    public enum State { Init, March, Attack, Stay, Face }
    public float m_marchCriticalValue = 10f;

    /// <summary>
    /// Seconds to wait after a successful highest-priority skill before detection may cast again.
    /// </summary>
    public float m_highestPrioritySkillDetectInteval = 2;

    public AiMarch()
    { 
        
    }

    /// <summary>
    /// Subscribes handlers but never removes them. Callers must unsubscribe before re-entering a
    /// state, or each event would reach the handler twice.
    /// </summary>
    private void ChangeState(State state, AiManager manager)
    {
        switch (state)
        {
            case State.March:
                manager.m_actor.m_eventManager.MovementCompleted += manager.TriggerMoveCompleted;
                manager.m_actor.m_eventManager.MovementInterrupted += manager.TriggerMoveCompleted;
                break;
            case State.Attack:
                manager.m_actor.m_eventManager.SkillOver += manager.MarchSkillOver;
                manager.m_actor.m_eventManager.SkillStop += manager.MarchSkillOver;
                break;
            case State.Stay:
                //停滞普攻冷却时间再加0.5s
                manager.StayTimer = manager.m_actor.m_SkillManager.GetSkillCdTime(manager.m_actor.NORMAL_ATTACK_ID)
                    + 0.5f;
                manager.m_actor.m_movementManager.StayIdle(manager.StayTimer);
                break;
            case State.Face:
                manager.m_actor.m_eventManager.MovementCompleted += manager.TriggerMoveCompleted;
                manager.m_actor.m_eventManager.MovementInterrupted += manager.TriggerMoveCompleted;
                break;
            default: break;
        }
        manager.MarchState = state;
    }
    
    public override void BehaviourInit(AiManager manager, AiState m_aiState)
    {
        if (manager.m_actor.InitiativeSkillList.Count > 0)
        {
            // The first initiative skill becomes the normal attack. With an empty list, the
            // existing NORMAL_ATTACK_ID is kept.
            manager.m_actor.NORMAL_ATTACK_ID = manager.m_actor.InitiativeSkillList[0].GetSkillId();
        }
        manager.ClearWatchActors();
        manager.ClearThreatList();
        ChangeState(State.March, manager);
    }

    public override AiManager.StateExecutionResult BehaviourUpdate(AiManager manager
        , AiState m_aiState)
    {
        //最高优先级技能检测
        if (manager.DetectTimer > 0)
        {
            // The countdown is clamped to exactly 0 because the check below tests DetectTimer ==
            // 0.
            manager.DetectTimer -= Time.deltaTime;
            if (manager.DetectTimer <= 0)
            {
                manager.DetectTimer = 0;
            }
        }

        if(manager.DetectTimer == 0 && manager.CheckHasAvailableSkillViaStategy(SkillAiData.StategyType.HighestPriority))
        {
            // The interval restarts only when the skill is used successfully, so a failed use is
            // retried on the next frame.
            if(manager.m_actor.UseSkill(manager.ChooseFirstAvailableHighestPrioritySkill(), manager.CurrentSkillTarget) == SkillManager.UseSkillResult.SKILL_USE_OK)
	        {
		        manager.DetectTimer = m_highestPrioritySkillDetectInteval;
	        }
        }

        // The end flag is checked after skill detection, so a skill can still be fired on the
        // frame the march ends.
        if (manager.MarchEnd)
        {
            manager.MarchEnd = false;
            return AiManager.StateExecutionResult.State_End;
        }

        manager.UpdateMarchTimer();

        switch (manager.MarchState)
        {
            case State.March:
                {
                    DoAction(manager);
                    // The handlers are removed before ChangeState adds them again, so March keeps
                    // exactly one subscription per event across repeats.
                    if (manager.MoveEnded)
                    {
                        manager.MoveEnded = false;

                        Actor actor = manager.m_actor;
                        actor.m_eventManager.MovementCompleted -= manager.TriggerMoveCompleted;
                        actor.m_eventManager.MovementInterrupted -= manager.TriggerMoveCompleted;

                        ChangeState(State.March, manager);
                    }
                    break;
                }
            case State.Attack:
                {
                    // Only the normal attack finishing leads to Stay. Any other skill id leaves
                    // the actor in Attack and keeps the handlers subscribed.
                    if (manager.SkillOverId == manager.m_actor.NORMAL_ATTACK_ID)
                    {
                        manager.SkillOverId = Global.INVALID_SKILL_ID;
                        Actor actor = manager.m_actor;
                        actor.m_eventManager.SkillOver -= manager.MarchSkillOver;
                        actor.m_eventManager.SkillStop -= manager.MarchSkillOver;
                        ChangeState(State.Stay, manager);
                    }
                    break;
                }
            case State.Stay:
                {
                    // Stay counts down by frame time and returns to March at or below zero.
                    manager.StayTimer -= Time.deltaTime;
                    if (manager.StayTimer <= 0)
                    {
                        manager.StayTimer = 0;
                        ChangeState(State.March, manager);
                    }
                    break;
                }
            case State.Face:
                {
                    DoAction(manager);
                    if (manager.RotateEnded)
                    {
                        manager.RotateEnded = false;
                        Actor actor = manager.m_actor;
                        actor.m_eventManager.MovementCompleted -= manager.TriggerMoveCompleted;
                        actor.m_eventManager.MovementInterrupted -= manager.TriggerMoveCompleted;
                        ChangeState(State.Stay, manager);
                    }
                    break;
                }
            default: break;
        }
        
   
        return AiManager.StateExecutionResult.State_Normal;
    }

    public override void BehaviourEnd(AiManager manager, AiState m_aiState)
    {
        manager.m_actor.m_eventManager.MovementCompleted -= manager.TriggerMoveCompleted;
        manager.m_actor.m_eventManager.MovementInterrupted -= manager.TriggerMoveCompleted;
        manager.m_actor.m_eventManager.SkillOver -= manager.MarchSkillOver;
        manager.m_actor.m_eventManager.SkillStop -= manager.MarchSkillOver;

        manager.FinishFirstMarch();

    }

    /// <summary>
    /// Maps the kind of finished movement to a flag: MoveToBase or MoveToObject sets MoveEnded, and
    /// RotateTo sets RotateEnded. Any other kind is consumed with no flag set.
    /// </summary>
    private void DoAction(AiManager manager)
    {
        if (manager.MoveCompleted)
        {
            manager.MoveCompleted = false;
            if(manager.LastMovement == MovementManager.Movement.MoveToBase
                || manager.LastMovement == MovementManager.Movement.MoveToObject)
            {
                manager.MoveEnded = true;
                return;
            }
            if (manager.LastMovement == MovementManager.Movement.RotateTo)
            {
                manager.RotateEnded = true;
                return;
            }
        }
    }
}
