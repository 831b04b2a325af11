/*
 * AI behaviour that casts the manager's command skill at CurrentSkillTarget, first moving into the
 * skill's table range and turning toward the target if needed. BehaviourInit resets the shared
 * AiManager flags, fetches the skill and subscribes movement events; the check methods then start
 * a move, a rotation or a cast. Each BehaviourUpdate counts down the time limit, turns finished
 * movement into rechecks, and returns State_End once IsEnded is set. BehaviourEnd then clears the
 * skill and unsubscribes the handlers.
 */
using UnityEngine;
using VelbeRio.Table;

public class AiUseCommandSkill : AiBehaviour
{
    /// <summary>
    /// When the time limit runs out, true interrupts movement and casts anyway; false just ends the
    /// behaviour.
    /// </summary>
    public bool m_tryCastingWhenTimeOver = false;
    public bool m_canMove = true;

    public float m_behaviourTime = 15.0f;
    /// <summary>
    /// Number of moves CheckDistanceAndAction may order to get into range; with 0, an out-of-range
    /// target is never approached.
    /// </summary>
    public int m_distanceCheckCount = 1;

    /// <summary>
    /// Every flag is reset here because these AiManager fields are reused from earlier runs. An
    /// invalid skill id sets IsEnded, so the first update returns State_End. A null target, or the
    /// actor itself, casts at once; otherwise m_canMove chooses between checking facing only and
    /// checking distance first.
    /// </summary>
    public override void BehaviourInit(AiManager manager, AiState m_aiState)
    {
        //访问距离修改总计数
        manager.DistanceCheckCounter = m_distanceCheckCount;
        //已修改方向归零
        manager.HasAdjustDirection = false;
        manager.CastStarted = false;
        manager.MoveStarted = false;
        manager.MoveEnded = false;
        manager.RotateStarted = false;
        manager.RotateEnded = false;
        //设置行为时间
        manager.LastTime = m_behaviourTime;
        //注册命令技能消息
        manager.CommandSkillId = manager.GetCommandSkill();
        
        if (manager.CommandSkillId == Global.INVALID_SKILL_ID)
        {
            manager.IsEnded = true;
        }
        else
        {
            // Completion and interruption both go to the same handler; BehaviourEnd removes both
            // subscriptions.
            manager.m_actor.m_eventManager.MovementCompleted += manager.TriggerMoveCompleted;
            manager.m_actor.m_eventManager.MovementInterrupted += manager.TriggerMoveCompleted;
            if (manager.CurrentSkillTarget == null || manager.CurrentSkillTarget == manager.m_actor)
            {
                Cast(manager);
            }
            else
            {
                if (!m_canMove)
                {
                    CheckDirectionAndCast(manager);
                }
                else
                {
                    CheckDistanceAndAction(manager);
                }
            }
        }
    }

    #region Check Method

    /// <summary>
    /// Reads the skill's AI table row, and with no row falls back to the facing check. TacticalType
    /// 5 skips the range test and casts directly. Squared distance is compared with the squared
    /// bounds. Example with MinDistance 2 and MaxDistance 6: squared 16 is in range and goes to the
    /// facing check. Squared 49 spends a DistanceCheckCounter charge on AdjustDistance, or, with no
    /// charges left, ends because 49 &gt; 36. Being too close with no charges still proceeds to the
    /// facing check.
    /// </summary>
    private void CheckDistanceAndAction(AiManager manager)
    {
        //检查距离是否符合，如果符合直接释放技能
        Tab_AIData aiData = TableManager.GetAIDataByID(TableManager.GetSkillByID(manager.CommandSkillId).AIData);

        if (aiData != null)
        {
            if (manager.CurrentSkillTarget != null)
            {
                if (aiData.TacticalType == 5)
                {
                    //直接释放
                    Cast(manager);
                    return;
                }

                Vector3 ownPosition = manager.m_actor.Position;
                Vector3 targetPosition = manager.GetCurrentSkillTargetPostion();

                float distance = (ownPosition - targetPosition).sqrMagnitude;

                if (distance >= aiData.MinDistance * aiData.MinDistance && distance <= aiData.MaxDistance * aiData.MaxDistance)
                {
                    CheckDirectionAndCast(manager);
                }
                else
                {
                    //不在释放距离
                    if (manager.DistanceCheckCounter > 0)
                    {
                        //未用完移动机会，尝试对齐
                        manager.MoveStarted = true;
                        manager.DistanceCheckCounter--;
                        manager.m_actor.m_movementManager.AdjustDistance(manager.CurrentSkillTarget.gameObject, aiData.MinDistance, aiData.MaxDistance, 1.0f, false);
                    }
                    else
                    {
                        if (distance > aiData.MaxDistance * aiData.MaxDistance)
                        {
                            manager.IsEnded = true;
                        }
                        else
                        {
                            CheckDirectionAndCast(manager);
                        }
                    }
                }
            }
            else
            {
                Cast(manager);
            }
        }
        else
        {
            CheckDirectionAndCast(manager);
        }
    }

    /// <summary>
    /// Angle -1 casts with no facing test, and other negative angles take neither branch. For an
    /// angle of 0 or more, the angle between forward and the direction to the target must fit
    /// within it; for example, Angle 30 accepts 25 degrees. The first miss starts RotateTo with
    /// half the angle and sets HasAdjustDirection. A later miss snaps the actor with LookAt2D by
    /// comparing z positions and casts anyway, so at most one rotation is requested per run.
    /// </summary>
    private void CheckDirectionAndCast(AiManager manager)
    {
        Tab_AIData aiData = TableManager.GetAIDataByID(TableManager.GetSkillByID(manager.CommandSkillId).AIData);
        if (aiData != null)
        {
            int angle = aiData.Angle;
            if (angle == -1)
            {
                Cast(manager);
            }
            else if (angle >= 0)
            {
                float angleLog = angle;
                if (manager.CurrentSkillTarget != null)
                {
                    Vector3 ownPosition = manager.m_actor.Position;
                    Vector3 targetPosition = manager.GetCurrentSkillTargetPostion();
                    float currentAngle = Vector3.Angle(targetPosition - ownPosition, manager.m_actor.transform.forward);
                    if (currentAngle <= angleLog)
                    {
                        Cast(manager);
                    }
                    else
                    {
                        if (manager.HasAdjustDirection)
                        {
                            //考虑到循环播放动作表现，通过方向判定计数和行为时间限制来拖延循环动作允许的尝试时间
                            //允许攻击判定多次，但仅允许执行一次朝向调整，保证计数的次数的有效性而非时间有效性
                            manager.m_actor.LookAt2D(manager.m_actor.Position.z > manager.CurrentSkillTarget.transform.position.z);
                            Cast(manager);
                        }
                        else
                        {
                            //夹角超出范围，尝试对齐
                            manager.RotateStarted = true;
                            manager.HasAdjustDirection = true;
                            manager.m_actor.m_movementManager.RotateTo(manager.CurrentSkillTarget.gameObject, angleLog / 2f);
                        }
                    }
                }
                else
                {
                    Cast(manager);
                }
            }
        }
        else
        {
            Cast(manager);
        }
    }

    #endregion

    #region Do Method
    /// <summary>
    /// On SKILL_USE_OK, CommandSkillOver is hooked to both SkillOver and SkillStop; a null target
    /// or any other result ends the behaviour on the next update.
    /// </summary>
    private void Cast(AiManager manager)
    {
        //攻击对方，如果失败立即结束
        if (manager.CurrentSkillTarget == null)
        {
            manager.IsEnded = true;
        }
        else
        {
            if (manager.m_actor.UseCommandSkill(manager.CommandSkillId, manager.CurrentSkillTarget, false) == SkillManager.UseSkillResult.SKILL_USE_OK)
            {
                manager.CastStarted = true;
                manager.m_actor.m_eventManager.SkillOver += manager.CommandSkillOver;
                manager.m_actor.m_eventManager.SkillStop += manager.CommandSkillOver;
            }
            else
            {
                manager.IsEnded = true;
            }
        }
    }
    #endregion

    #region Update
    /// <summary>
    /// The timer may set IsEnded, which is consumed and reset before any new check runs, so it
    /// never carries into the next run. After that, completion from events is applied, a finished
    /// rotation or move triggers its recheck, polling Movement.None catches moves that ended
    /// without an event, and leaving the SKILL state after a cast ends the behaviour.
    /// </summary>
    public override AiManager.StateExecutionResult BehaviourUpdate(AiManager manager, AiState m_aiState)
    {
        //修正行为持续时间
        if (manager.LastTime > 0)
        {
            manager.LastTime -= Time.deltaTime;
            if (manager.LastTime <= 0)
            {
                // Clamping to 0 makes the outer LastTime > 0 test fail, so this timeout fires only
                // once.
                manager.LastTime = 0.0f;
                if (m_tryCastingWhenTimeOver)
                {
                    manager.m_actor.m_movementManager.Interrupt();
                    Cast(manager); 
                } 
                else
                {
                    manager.IsEnded = true;
                }
            }
        }

        if (manager.IsEnded)
        {
            manager.IsEnded = false;
            return AiManager.StateExecutionResult.State_End;
        }

        DoAction(manager);

        //如果转向已完成，移动已完成或中断，执行攻击判定
        if (manager.RotateEnded)
        {
            manager.RotateEnded = false;
            CheckDirectionAndCast(manager);
        }
        else if (manager.MoveEnded)
        {
            manager.MoveEnded = false;
            CheckDistanceAndAction(manager);
        }

        //如果移动已完成或中断，终止行为
        if (manager.MoveStarted && !manager.MoveEnded && manager.m_actor.m_movementManager.GetMovement() == MovementManager.Movement.None)
        {
            manager.MoveStarted = false;
            manager.MoveEnded = true;
        }

        //如果转向已完成或中断，终止行为
        if (manager.RotateStarted && !manager.RotateEnded && manager.m_actor.m_movementManager.GetMovement() == MovementManager.Movement.None)
        {
            manager.RotateStarted = false;
            manager.RotateEnded = true;
        }

        //如果攻击已完成或中断，终止行为
        if (manager.CastStarted && manager.m_actor.ActorState != Actor.Actor_State.SKILL)
        {
            manager.CastStarted = false;
            manager.IsEnded = true;
        }

        // While approaching, weapon boxes are closed every frame.
        if (manager.MoveStarted && !manager.MoveEnded)
        {
            manager.m_actor.CloseAllWeaponBox();
        }
        
        return AiManager.StateExecutionResult.State_Normal;
    }
    #endregion

    #region End
    public override void BehaviourEnd(AiManager manager, AiState m_aiState)
    {
        manager.CommandSkillId = Global.INVALID_SKILL_ID;
        manager.CurrentSkillTarget = null;
        manager.m_actor.m_eventManager.SkillOver -= manager.CommandSkillOver;
        manager.m_actor.m_eventManager.SkillStop -= manager.CommandSkillOver;
        manager.m_actor.m_eventManager.MovementCompleted -= manager.TriggerMoveCompleted;
        manager.m_actor.m_eventManager.MovementInterrupted -= manager.TriggerMoveCompleted;
    }
    #endregion

    #region Behaviour
    /// <summary>
    /// Turns MoveCompleted into MoveEnded or RotateEnded according to LastMovement; the flag is
    /// cleared first, and other movement kinds are dropped.
    /// </summary>
    private void DoAction(AiManager manager)
    {
        if (manager.MoveCompleted)
        {
            manager.MoveCompleted = false;
            if (manager.LastMovement == MovementManager.Movement.AdjustDistance || manager.LastMovement == MovementManager.Movement.AdjustRunDistance)
            {
                manager.MoveStarted = false;
                manager.MoveEnded = true;
            }
            else if (manager.LastMovement == MovementManager.Movement.RotateTo)
            {
                manager.RotateStarted = false;
                manager.RotateEnded = true;
            }
        }
    }
    #endregion
}
