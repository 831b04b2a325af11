/*
 * Sends the actor back to the home position the manager recorded, and ends once that move
 * finishes. BehaviourInit turns watching off and, depending on its flags, clears the watch list,
 * threat list, target and focus. In an active battle scene it then either marks itself ended when
 * no home position exists, or orders the move and subscribes the manager's TriggerMoveCompleted
 * handler. BehaviourUpdate polls the flags that handler sets, and BehaviourEnd unsubscribes and
 * turns opponent watching back on.
 */
using UnityEngine;

/// <summary>
/// 返回归位
/// </summary>
public class AiGohome : AiBehaviour
{
    /// <summary>
    /// 进入此行为时清除监视列表
    /// </summary>
    public bool m_needClearWatchList = true;
    /// <summary>
    /// 进入此行为时清除威胁列表
    /// </summary>
    public bool m_needClearThreatList = true;
    /// <summary>
    /// 是否清除目标
    /// </summary>
    public bool m_needClearTarget = true;
    /// <summary>
    /// 是否清除焦点
    /// </summary>
    public bool m_needClearFocus = true;
    public AiGohome()
    { 
        
    }

    public override void BehaviourInit(AiManager manager
        , AiState m_aiState)
    {
        manager.SwitchWatch(false);
		if(m_needClearWatchList)
		{
			manager.ClearWatchActors();
		}
		if(m_needClearThreatList)
		{
			manager.ClearThreatList();
		}
		if(m_needClearTarget)
		{
			manager.CUR_TARGET = null;
		}
		if(m_needClearFocus)
		{
			manager.CUR_FOCUS = null;
		}

        if (BattleScene.Active)
        {
            if (manager.HomePosition == Global.InvalidPosition)
            {
                manager.IsEnded = true;
            }
            else 
            {
                //通知行动管理器执行移动
                manager.m_actor.m_movementManager.MoveToPoint(manager.HomePosition, manager.m_actor.WATCH_RADIUS * 0.5f);

                //添加移动结束响应函数
                manager.m_actor.m_eventManager.MovementCompleted += manager.TriggerMoveCompleted;
                // Completion and interruption feed the same handler. DoAction then checks
                // LastMovement, so only a finished MoveToPoint ends the behaviour.
                manager.m_actor.m_eventManager.MovementInterrupted += manager.TriggerMoveCompleted;
            }
        }
    }

    public override AiManager.StateExecutionResult BehaviourUpdate(AiManager manager
        , AiState m_aiState)
    {
        DoAction(manager);
        if (manager.IsEnded)
        {//延时一帧
            // The flag is reset before State_End is returned so it does not end the next behaviour
            // that uses this manager. An invalid home position set it in BehaviourInit, so such a
            // behaviour ends on its first update.
            manager.IsEnded = false;
            return AiManager.StateExecutionResult.State_End;
        }

        return AiManager.StateExecutionResult.State_Normal;
    }

    public override void BehaviourEnd(AiManager manager
        , AiState m_aiState)
    {
        manager.SetWatchOpponent(true);

        //移除移动结束响应函数
        manager.m_actor.m_eventManager.MovementCompleted -= manager.TriggerMoveCompleted;
        // These removals must match the two subscriptions in BehaviourInit, or later movements
        // would keep calling the handler.
        manager.m_actor.m_eventManager.MovementInterrupted -= manager.TriggerMoveCompleted;
    }

    private void DoAction(AiManager manager)
    {
        // MoveCompleted is consumed on every read. A completed movement of any other kind is
        // dropped without ending the behaviour.
        if (manager.MoveCompleted)
        {
            manager.MoveCompleted = false;
            if (manager.LastMovement == MovementManager.Movement.MoveToPoint)
            {
                manager.IsEnded = true;
            }
        }
    }
}
