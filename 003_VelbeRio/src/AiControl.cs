/*
 * Tracks how often the unit re-enters its control state. Each entry within m_minimumTime of the
 * previous one raises ControlEnterCount, and on reaching m_enterCount the count resets and the
 * unit stands idle for m_standTime. While standing, the behaviour runs until LastTime runs out,
 * with the movement events routed to StandOver. Otherwise it ends on its first update.
 */
using UnityEngine;

public class AiControl : AiBehaviour
{
	public float m_minimumTime = 1.0f;
	public int m_enterCount = 5;
	public float m_standTime = 2.0f;

	public override void BehaviourInit (AiManager manager,AiState m_aiState)
	{
		manager.ControlIsStanding = false;
		manager.m_currentControlState = m_aiState;
		//持续掉近区
        if (manager.ControlEnterTime > 0.0f)
        {
            if ((Time.time - manager.ControlEnterTime) < m_minimumTime)
            {
                // With the defaults, entries less than 1 second apart count up, and the fifth
                // counted entry starts a 2-second stand; a slower entry resets the count to 0.
                manager.ControlEnterCount++;
                if (manager.ControlEnterCount >= m_enterCount)
                {
                    manager.ControlEnterCount = 0;
                    manager.LastTime = m_standTime;
                    manager.m_actor.m_movementManager.StayIdle(m_standTime);
                    manager.m_actor.m_eventManager.MovementCompleted += manager.StandOver;
                    manager.m_actor.m_eventManager.MovementInterrupted += manager.StandOver;
                    manager.ControlIsStanding = true;
                }
            }
            else
            {
                manager.ControlEnterCount = 0;
            }
        }
		// Stored on every entry, so the interval is always measured from the previous entry.
		manager.ControlEnterTime = Time.time;
	}

	public override AiManager.StateExecutionResult BehaviourUpdate (AiManager manager,AiState m_aiState)
	{
        //持续时间未结束时
        if (manager.LastTime > 0.0f)
        {
            manager.LastTime -= Time.deltaTime;
            //但时间结束后
            if (manager.LastTime <= 0.0f)
            {
                manager.LastTime = 0.0f;
                manager.IsEnded = true;
            }
        }
        if (manager.ControlIsStanding)
        {
            if (manager.IsEnded)
            {
                manager.IsEnded = false;
                return AiManager.StateExecutionResult.State_End;
            }
            else
                return AiManager.StateExecutionResult.State_Normal;
        }
        else
            return AiManager.StateExecutionResult.State_End;
	}

	public override void BehaviourEnd (AiManager manager,AiState m_aiState)
	{
		// StandOver is added only when a stand begins; removing it otherwise has no effect.
		manager.m_actor.m_eventManager.MovementCompleted -= manager.StandOver;
		manager.m_actor.m_eventManager.MovementInterrupted -= manager.StandOver;
	}

}
