/*
 * Circles the current target for a random 4–6 seconds by default, using MovementManager.MoveRound.
 * Every time the manager reports that a MoveRound has finished, a new round is started.
 * BehaviourInit and BehaviourEnd add and remove the manager's movement and skill-ready handlers.
 * BehaviourUpdate ends the behaviour on target death, a commanded skill or an expired LastTime.
 */
using UnityEngine;

public class AiBattleMove2 : AiBehaviour 
{
	public float m_minTotalDuration = 4f;
	public float m_maxTotalDuration = 6f;
	public float m_moveRoundPeriod = 3f;

	public float m_speedMoveRound = 0.8f;
	public float m_minDisScale = 0.5f;
	public float m_maxDisScale = 0.5f;

	public enum State
	{
		Init,
		MoveRound,
	}
	
	
	/// <summary>
	/// There is no null-target check in this method, so callers must confirm that CUR_TARGET exists
	/// before calling it, as BehaviourInit and DoAction do.
	/// </summary>
	private void ChangeState(State state, AiManager manager)
	{
		switch (state)
		{
		   case State.MoveRound:
				// With the default scales of 0.5, a WATCH_RADIUS of 10 gives minDis 5 and an
				// UNWATCH_RADIUS of 16 gives maxDis 8.
				float minDis = manager.m_actor.WATCH_RADIUS * m_minDisScale;
				float maxDis = manager.m_actor.UNWATCH_RADIUS * m_maxDisScale;
				int clockWise = UnityEngine.Random.Range(0, 1);
				manager.m_actor.m_movementManager.MoveRound(manager.CUR_TARGET.gameObject, false, minDis, maxDis, 1, m_moveRoundPeriod, true, m_speedMoveRound);
			    break;
		}
		
		manager.Bm2State = state;
	}
	
	public override void BehaviourInit(AiManager manager, AiState m_aiState)
	{
		if (manager.CUR_TARGET != null)
		{			
			manager.LastTime = UnityEngine.Random.Range(m_minTotalDuration, m_maxTotalDuration);
			ChangeState(State.MoveRound, manager);			
			manager.m_actor.m_eventManager.MovementCompleted += manager.TriggerMoveCompleted;
			manager.m_actor.m_eventManager.MovementInterrupted += manager.TriggerMoveCompleted; 
			manager.m_actor.m_SkillManager.SkillReady += manager.SkillReady;
		}
		else
		{
			manager.IsEnded = true;
		}
	}
	
	public override AiManager.StateExecutionResult BehaviourUpdate(AiManager manager, AiState m_aiState)
	{		
		DoAction(manager);
		System.Object obj;
		if (manager.HasEvent(AiManager.AIEvent.TargetDie, out obj))
		{
			manager.IsEnded = true;
		}
		System.Object cmdSkillIndex = -1;
		if (manager.HasEvent(AiManager.AIEvent.CommandSkill, out cmdSkillIndex))
		{
			manager.PushCommandSkill((int)cmdSkillIndex);
			manager.IsEnded = true;
		}
		
		// Once LastTime drops to zero or below it is left there, and every later update ends the
		// behaviour.
		if (manager.LastTime > 0f)
		{
			manager.LastTime -= Time.deltaTime;
		}
		else
		{
			manager.IsEnded = true;
		}
		
		if (manager.IsEnded)
		{
			manager.IsEnded = false;
			return AiManager.StateExecutionResult.State_End;
		}
		else
		{
			return AiManager.StateExecutionResult.State_Normal;
		}
	}
	
	public override void BehaviourEnd(AiManager manager, AiState m_aiState)
	{
		manager.m_actor.m_eventManager.MovementCompleted -= manager.TriggerMoveCompleted;
		manager.m_actor.m_eventManager.MovementInterrupted -= manager.TriggerMoveCompleted;
		manager.m_actor.m_SkillManager.SkillReady -= manager.SkillReady;
	}

	private void DoAction(AiManager manager)
	{
		if (manager.MoveCompleted)
		{
			manager.MoveCompleted = false;
			
			if (manager.CUR_TARGET == null)
			{
				manager.IsEnded = true;
				return;
			}			
			
			// Only a finished MoveRound starts another round. Any other completed movement leaves
			// the actor without a new order until the behaviour ends.
			MovementManager.Movement lastMove = manager.LastMovement;
			switch(lastMove)
			{
			case MovementManager.Movement.MoveRound:
				ChangeState(State.MoveRound,manager);
				break;
			}
		}
	}
};
