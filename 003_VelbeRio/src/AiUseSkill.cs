/*
 * AI behaviour that casts manager.CurrentSkillId at CurrentSkillTarget. It approaches by walking
 * or running, turns at most once, and can switch once onto an enemy that collides with the actor
 * during the approach. It uses the same AiManager flag fields as the command skill behaviour:
 * BehaviourInit resets flags and subscribes events, and the check methods start a move, a rotation
 * or a cast. BehaviourUpdate advances the timer and turns finished movement into rechecks, and
 * BehaviourEnd clears the skill and every subscription.
 */
using UnityEngine;
using VelbeRio.Table;

public class AiUseSkill : AiBehaviour
{
    public bool m_tryCastingWhenTimeOver = false;
    /// <summary>
    /// Enables End's retarget onto a colliding enemy during the approach, allowed once per run
    /// through HasAutoAttack.
    /// </summary>
    public bool m_autoAttackCollision = false;
    public bool m_canMove = true;

    public float m_behaviourTime = 15.0f;
    public int m_distanceCheckCount = 1;
    /// <summary>
    /// Distance at which an out-of-range approach runs instead of walking, compared squared. At the
    /// default 5, a target 6 units away (36 ≥ 25) uses AdjustRunDistance, and one 4 units away uses
    /// AdjustDistance.
    /// </summary>
    public float m_runCheckDistance = 5.0f;

    /// <summary>
    /// Same reset as the command skill version, plus HasAutoAttack. An invalid CurrentSkillId ends
    /// the behaviour on the first update. Otherwise, the movement events and the actor's enemy
    /// collision event are hooked before the first check runs.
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
        //反击自动攻击GO标记归false
        manager.HasAutoAttack = false;

        if (manager.CurrentSkillId == Global.INVALID_SKILL_ID)
        {
            manager.IsEnded = true;
        }
        else
        {
            //委托接收
            manager.m_actor.m_eventManager.MovementCompleted += manager.TriggerMoveCompleted;
            manager.m_actor.m_eventManager.MovementInterrupted += manager.TriggerMoveCompleted;
            //为攻击周围Actor做准备
            manager.m_actor.EnemyEnterCollisionEvent += manager.EnemyEnterCollisionEvent;
            //攻击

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
    /// 检查当前技能距离是否符合
    /// </summary>
    private void CheckDistanceAndAction(AiManager manager)
    {
        //检查距离是否符合，如果符合直接释放技能
        Tab_AIData aiData = TableManager.GetAIDataByID(TableManager.GetSkillByID(manager.CurrentSkillId).AIData);

        // Unlike the command skill version, there is no TacticalType shortcut, and a null target
        // goes to TryCast, which ends the behaviour. Example with MinDistance 2 and MaxDistance 6:
        // squared 49 with a charge left spends it and runs (49 ≥ 25); with no charge left, it ends
        // since 49 > 36. Squared 1 with no charge left still goes on to the facing check.
        if (aiData != null)
        {
            if (manager.CurrentSkillTarget != null)
            {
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
                        // Squared distance against the squared run threshold picks running or
                        // walking for this single approach.
                        if (distance >= m_runCheckDistance * m_runCheckDistance)
                        {
                            manager.m_actor.m_movementManager.AdjustRunDistance(manager.CurrentSkillTarget.gameObject, aiData.MinDistance, aiData.MaxDistance, 1.0f);
                        }
                        else
                        {
                            manager.m_actor.m_movementManager.AdjustDistance(manager.CurrentSkillTarget.gameObject, aiData.MinDistance, aiData.MaxDistance, 1.0f, false);
                        }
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
                TryCast(manager);
            }
        }
        else
        {
            CheckDirectionAndCast(manager);
        }
    }

    /// <summary>
    /// 检查当前技能方向是否符合
    /// </summary>
    private void CheckDirectionAndCast(AiManager manager)
    {
        // Same one-rotation rule as the command skill version, but it casts through TryCast, and
        // LookAt2D here compares transform z rather than actor Position z.
        Tab_AIData aiData = TableManager.GetAIDataByID(TableManager.GetSkillByID(manager.CurrentSkillId).AIData);
        if (aiData != null)
        {
            int angle = aiData.Angle;
            if (angle == -1)
            {
                TryCast(manager);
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
                        TryCast(manager);
                    }
                    else
                    {
                        if (manager.HasAdjustDirection)
                        {
                            //考虑到循环播放动作表现，通过方向判定计数和行为时间限制来拖延循环动作允许的尝试时间
                            //允许攻击判定多次，但仅允许执行一次朝向调整，保证计数的次数的有效性而非时间有效性
                            manager.m_actor.LookAt2D(manager.m_actor.transform.position.z > manager.CurrentSkillTarget.transform.position.z);
                            TryCast(manager);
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
                    TryCast(manager);
                }
            }
        }
        else
        {
            TryCast(manager);
        }
    }
    #endregion

    #region Do Method

    /// <summary>
    /// 尝试释放动作
    /// </summary>
    private void TryCast(AiManager manager)
    {
        //攻击对方，如果失败立即结束
        if (manager.CurrentSkillTarget == null)
        {
            // A lost target ends the behaviour instead of calling UseSkill.
            manager.IsEnded = true;
        }
        else
        {
            Cast(manager);
        }
    }

    /// <summary>
    /// On SKILL_USE_OK, UseSkillOver is hooked to SkillOver and SkillStop, and
    /// UseSkillAnimationOver to both animation events; BehaviourEnd removes all four. Any other
    /// result ends the behaviour.
    /// </summary>
    private void Cast(AiManager manager)
    {
        if (manager.m_actor.UseSkill(manager.CurrentSkillId, manager.CurrentSkillTarget) == SkillManager.UseSkillResult.SKILL_USE_OK)
        {
            manager.CastStarted = true;
            manager.m_actor.m_eventManager.SkillOver += manager.UseSkillOver;
            manager.m_actor.m_eventManager.SkillStop += manager.UseSkillOver;
            manager.m_actor.m_eventManager.AnimationPlayNextEvent += manager.UseSkillAnimationOver;
            manager.m_actor.m_eventManager.AnimationOverEvent += manager.UseSkillAnimationOver;
        }
        else
        {
            manager.IsEnded = true;
        }
    }
    #endregion

    #region Update
    /// <summary>
    /// Same order as the command skill update, with three differences. A null target ends the
    /// behaviour every frame, and a finished rotation casts directly instead of rechecking the
    /// angle. After the movement and cast checks, a recorded colliding enemy is passed to End.
    /// </summary>
    public override AiManager.StateExecutionResult BehaviourUpdate(AiManager manager, AiState m_aiState)
    {
        //修正行为持续时间
        if (manager.LastTime > 0)
        {
            manager.LastTime -= Time.deltaTime;
            if (manager.LastTime <= 0)
            {
                // Clamping to 0 stops the countdown, so this timeout fires only once.
                manager.LastTime = 0.0f;
                if (m_tryCastingWhenTimeOver)
                {
                    manager.m_actor.m_movementManager.Interrupt();
                    TryCast(manager); 
                }
                else
                {
                    manager.IsEnded = true;
                }
            }
        }
        //目标无效则行动结束
        if (manager.CurrentSkillTarget == null)
        {
            manager.IsEnded = true;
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
            // Casts without rechecking the angle after the single rotation, unlike the command
            // skill flow.
            manager.RotateEnded = false;
            TryCast(manager);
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
            // Same fallback for rotation; the next update then casts.
            manager.RotateStarted = false;
            manager.RotateEnded = true;
        }

        //如果攻击已完成或中断，终止行为
        if (manager.CastStarted && manager.m_actor.ActorState != Actor.Actor_State.SKILL)
        {
            // Leaving the SKILL actor state after a started cast means the skill finished or was
            // stopped.
            manager.CastStarted = false;
            manager.IsEnded = true;
        }

        //避免攻击接近移动的敌人Actor而停下
        if (manager.UseSkillEnemyEnterActor != null)
        {
            End(manager.UseSkillEnemyEnterActor, manager);
            // Cleared after End whether or not it retargeted, so each recorded collision is
            // handled once.
            manager.UseSkillEnemyEnterActor = null;
        }

        return AiManager.StateExecutionResult.State_Normal;
    }
    #endregion

    #region End
    /// <summary>
    /// Clears skill and target and removes all seven handlers added in BehaviourInit and Cast,
    /// including the collision hook.
    /// </summary>
    public override void BehaviourEnd(AiManager manager, AiState m_aiState)
    {
        manager.CurrentSkillId = Global.INVALID_SKILL_ID;
        manager.CurrentSkillTarget = null;
        manager.m_actor.m_eventManager.MovementCompleted -= manager.TriggerMoveCompleted;
        manager.m_actor.m_eventManager.MovementInterrupted -= manager.TriggerMoveCompleted;
        manager.m_actor.m_eventManager.SkillOver -= manager.UseSkillOver;
        manager.m_actor.m_eventManager.SkillStop -= manager.UseSkillOver;
        manager.m_actor.m_eventManager.AnimationPlayNextEvent -= manager.UseSkillAnimationOver;
        manager.m_actor.m_eventManager.AnimationOverEvent -= manager.UseSkillAnimationOver;
        manager.m_actor.EnemyEnterCollisionEvent -= manager.EnemyEnterCollisionEvent;
    }
    #endregion

    #region Behaviour
    /// <summary>
    /// Retargets only when enabled and not yet used this run, and only while approaching: no cast
    /// started, a move started, and MoveCompleted not set. The colliding actor must be on the same
    /// layer as the current target and must not be that target. It restores the distance charges,
    /// the rotation permission and the full time limit, then reruns the range check against the new
    /// target.
    /// </summary>
    private void End(Actor actor, AiManager manager)
    {
        if (m_autoAttackCollision && !manager.HasAutoAttack)
        {
            //非攻击动作状态，非发动前搜索状态(发动前存在可能是发动前脱离距离的情况，应该缩短随机时间，重新开始CheckDistanceAndAction)
            if (!manager.CastStarted && manager.MoveStarted && !manager.MoveCompleted)
            {
                if (actor != null)
                {
                    //存在操作对象且同layer，非攻击技能目标
                    if (manager.CurrentSkillTarget != null && manager.CurrentSkillTarget.gameObject.layer == actor.gameObject.layer)
                    {
                        if (actor != manager.CurrentSkillTarget)
                        {
                            manager.HasAutoAttack = true;

                            manager.DistanceCheckCounter = m_distanceCheckCount;
                            manager.HasAdjustDirection = false;
                            manager.LastTime = m_behaviourTime;
                            //切换为反击动作目标
                            manager.CurrentSkillTarget = actor;
                            CheckDistanceAndAction(manager);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same conversion as the command skill version: MoveCompleted becomes MoveEnded or RotateEnded
    /// by LastMovement, and other movement kinds are ignored.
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
