/*
 * Moves an actor around its current target for a timed stretch, using distance to choose between
 * backing off, strafing, closing in or a long approach. BehaviourInit picks the first state, sets
 * manager.LastTime and subscribes manager handlers to movement and skill-ready events;
 * BehaviourEnd removes the same handlers. On each BehaviourUpdate, DoAction chooses a new state
 * whenever manager.MoveCompleted is set. Target death, a commanded skill or the LastTime countdown
 * then end the behaviour. Per-actor progress lives on the AiManager (Bm1State, LastTime, IsEnded,
 * MoveCompleted), and the behaviour itself holds only tuning values.
 */
using UnityEngine;

public class AiBattleMove1 : AiBehaviour 
{
	/// <summary>
	/// Added to the actor's MIN_ATTACK_RADIUS and MAX_ATTACK_RADIUS to form the preferred distance
	/// band, and the stop-distance range for MoveToObject.
	/// </summary>
	public float m_minDist = 1f;
	public float m_maxDist = 3f;
	public float m_minTotalDuration = 2f;
	public float m_maxTotalDuration = 4f;
	/// <summary>
	/// Random range for how long MoveBackward runs.
	/// </summary>
	public float m_minActionDuration = 1f;
	public float m_maxActionDuration = 2f;
	/// <summary>
	/// Added to MAX_ATTACK_RADIUS to give the distance beyond which the actor makes a long Approach
	/// instead of stepping Forward.
	/// </summary>
	public float m_approachDist = 5f;
	public float m_approachDuration = 5f;

	public enum State
	{
		Init,
		Back,
		Forward,
		MoveLeft,
		MoveRight,
		LockTarget,
		Approach,
	}

	/// <summary>
	/// Approach, Forward, MoveLeft and LockTarget all issue MoveToObject with a random stop
	/// distance inside the band. Back and MoveRight issue MoveBackward. Init issues no move.
	/// Bm1State is written even when a missing target only sets IsEnded.
	/// </summary>
	private void ChangeState(State state, AiManager manager)
	{
		if (manager.CUR_TARGET == null)
		{
			manager.IsEnded = true;
		}
		else
		{
			switch (state)
			{
			case State.Approach:
			{
				manager.m_actor.m_movementManager.MoveToObject(manager.CUR_TARGET.gameObject,0.5f, UnityEngine.Random.Range(manager.m_actor.MIN_ATTACK_RADIUS + m_minDist, manager.m_actor.MAX_ATTACK_RADIUS + m_maxDist));
				break;
			}
			case State.Forward:
			case State.MoveLeft:
			case State.LockTarget:
			{
				manager.m_actor.m_movementManager.MoveToObject(manager.CUR_TARGET.gameObject, 0.5f, UnityEngine.Random.Range(manager.m_actor.MIN_ATTACK_RADIUS + m_minDist, manager.m_actor.MAX_ATTACK_RADIUS + m_maxDist));
				break;
			}
			case State.Back:
			case State.MoveRight:
			{
				manager.m_actor.m_movementManager.MoveBackward(manager.CUR_TARGET, UnityEngine.Random.Range(m_minActionDuration, m_maxActionDuration));
				break;
			}
			}
		}
		
		manager.Bm1State = state;
	}

	/// <summary>
	/// With MIN_ATTACK_RADIUS 1, MAX_ATTACK_RADIUS 2 and the defaults, minDis is 2, maxDis is 5 and
	/// approachDis is 7. At distance 1.5 the result is Back, at 4 it is a random side move or lock,
	/// at 6 it is Forward and at 8 it is Approach. Squared distances are compared against squared
	/// thresholds, which keeps the same ordering because all values are non-negative.
	/// </summary>
	public State CheckTarget(AiManager manager)
	{
		if (manager.CUR_TARGET == null)
		{
			manager.IsEnded = true;
			return State.Init;
		}
		
		float minDis = manager.m_actor.MIN_ATTACK_RADIUS + m_minDist;
		float maxDis = manager.m_actor.MAX_ATTACK_RADIUS + m_maxDist;
		float approachDis = manager.m_actor.MAX_ATTACK_RADIUS + m_approachDist;
		Vector3 selfPos = manager.m_actor.Position;
		Vector3 targetPos = manager.GetCurTargetPostion();

		float sqrDis = (targetPos - selfPos).sqrMagnitude; //no need to sqrt here
		
		if (sqrDis < minDis * minDis)
		{
			return State.Back;
		}
		else if (sqrDis <= maxDis * maxDis)
		{
			// The integer Random.Range excludes its upper bound, so 0, 1 and 2 each come up one
			// time in three.
			int randValue = UnityEngine.Random.Range(0,3);
			if (randValue == 0)
			{
				return State.MoveLeft;
			}
			else if (randValue == 1)
			{
				return State.MoveRight;
			}
			else
			{
				return State.LockTarget;
			}
		}
		else if (sqrDis < approachDis * approachDis)
		{
			return State.Forward;
		}
		else
		{
			return State.Approach;
		}
	}

	/// <summary>
	/// CheckTarget returns Init only for a missing target, which is excluded here, so the first
	/// move is always issued. An Approach start gets the fixed m_approachDuration, and any other
	/// start gets a random total duration.
	/// </summary>
	public override void BehaviourInit(AiManager manager, AiState m_aiState)
	{	
		if (manager.CUR_TARGET != null)
		{
			State initState = CheckTarget(manager);
			
			if (initState != State.Init)
			{
				if (initState == State.Approach)
				{
					manager.LastTime = m_approachDuration;
				}
				else
				{
					manager.LastTime = UnityEngine.Random.Range(m_minTotalDuration, m_maxTotalDuration);
				}
				
				ChangeState(initState, manager);
			}
			
			manager.m_actor.m_eventManager.MovementCompleted += new System.Action<System.Object>(manager.TriggerMoveCompleted);
			manager.m_actor.m_eventManager.MovementInterrupted += new System.Action<System.Object>(manager.TriggerMoveCompleted);
			manager.m_actor.m_SkillManager.SkillReady += new System.Action<int>(manager.SkillReady);
		}
		else
		{
			manager.IsEnded = true;
		}
	}
	
	/// <summary>
	/// DoAction runs first so that a finished move is answered before the end checks. IsEnded is
	/// cleared before State_End is returned so that the flag does not carry into the next run.
	/// </summary>
	public override AiManager.StateExecutionResult BehaviourUpdate(AiManager manager,AiState m_aiState )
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
			// The event payload is unboxed as an int, so the CommandSkill event must carry a boxed
			// int.
			manager.PushCommandSkill((int)cmdSkillIndex);
			manager.IsEnded = true;
		}

		if (manager.LastTime > 0f)
		{
			manager.LastTime -= Time.deltaTime;
		}
		else
		{
			manager.LastTime = 0f;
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
	
	public override void BehaviourEnd(AiManager manager, AiState m_aiState )
	{
		// A freshly built delegate removes the earlier subscription because delegates compare
		// equal when they share target and method.
		manager.m_actor.m_eventManager.MovementCompleted -= new System.Action<System.Object>(manager.TriggerMoveCompleted);
		manager.m_actor.m_eventManager.MovementInterrupted -= new System.Action<System.Object>(manager.TriggerMoveCompleted);
		manager.m_actor.m_SkillManager.SkillReady -= new System.Action<int>(manager.SkillReady);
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
			
			// After a finished Approach the behaviour ends instead of choosing again.
			if (manager.Bm1State == State.Approach)
			{
				manager.IsEnded = true;
				return;
			}
			
			State nextState = CheckTarget(manager);

			if (nextState != State.Init)
			{
				ChangeState(nextState,manager);
			}
		}
	}
};
