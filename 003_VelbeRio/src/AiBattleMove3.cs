/*
 * Chooses close-range movement around the current target from distance and from whether the target
 * shares the actor's layer. Targets on the same layer get a fixed choice; targets on other layers
 * get random mixes of moving and locking on. BehaviourInit sets a random LastTime, subscribes the
 * manager's handlers and issues the first state. DoAction chooses again only after certain
 * movement kinds complete. BehaviourUpdate ends the behaviour on target death, a commanded skill
 * or an expired countdown, the same way the other battle-move behaviours do.
 */
using UnityEngine;

public class AiBattleMove3 : AiBehaviour 
{
	
	/// <summary>
	/// These values multiply MAX_ATTACK_RADIUS (they are not added to it) to give the inner and
	/// outer edges of the preferred band.
	/// </summary>
	public float m_minDis = 1f;
	public float m_maxDis = 3f;

	public float m_minTotalDuration = 2f;
	public float m_maxTotalDuration = 4f;
	public float m_minActionDuration = 1f;
	public float m_maxActionDuration = 2f;

	public enum State
	{
		Init,
		MoveToFriend,
		MoveAwayFromEnemy,
		MoveToEnemy,	
		TurnRound,
		MoveTowards,
		MoveBackwards,
		KeepDistance,
		MoveLeft,
		MoveRight,
		LockTarget,
		
	}
	
	/// <summary>
	/// MoveBackwards, KeepDistance and MoveRight issue MoveBackward. TurnRound, MoveTowards and
	/// MoveLeft issue MoveToObject with a random stop distance. LockTarget locks on for a random
	/// action duration. MoveToFriend, MoveAwayFromEnemy and MoveToEnemy issue no movement but are
	/// still stored in Bm3State.
	/// </summary>
	private void ChangeState(State state, AiManager manager)
	{
		if (manager.CUR_TARGET == null)
		{
			manager.IsEnded = true;
			return;
		}
		
		switch (state)
		{
			case State.MoveBackwards:
			case State.KeepDistance:
			case State.MoveRight:
			{
				manager.m_actor.m_movementManager.MoveBackward(manager.CUR_TARGET, UnityEngine.Random.Range(m_minActionDuration, m_maxActionDuration));
				break;
			}
			case State.TurnRound:
			case State.MoveTowards:
			case State.MoveLeft:
			{
				// The stop distance is random between MIN_ATTACK_RADIUS + m_minDis and
				// MAX_ATTACK_RADIUS + m_maxDis. This is an additive band, unlike the multiplied
				// band used in CheckTarget.
				manager.m_actor.m_movementManager.MoveToObject(manager.CUR_TARGET.gameObject, float.PositiveInfinity, UnityEngine.Random.Range(manager.m_actor.MIN_ATTACK_RADIUS + m_minDis, manager.m_actor.MAX_ATTACK_RADIUS + m_maxDis));
				break;
			}
			case State.LockTarget:
			{
				manager.m_actor.m_movementManager.LockTarget(manager.CUR_TARGET.gameObject, float.PositiveInfinity, UnityEngine.Random.Range(m_minActionDuration, m_maxActionDuration));
				break;
			}
		}

		manager.Bm3State = state;
	}

	/// <summary>
	/// With MAX_ATTACK_RADIUS 2 and the defaults, minDis is 2 and maxDis is 6. At distance 1, a
	/// same-layer target gives MoveBackwards, and any other target gives MoveBackwards or
	/// LockTarget with even odds. At distance 4 the result is one of MoveLeft, MoveRight and
	/// LockTarget.
	/// </summary>
	public State CheckTarget(AiManager manager)
	{
		if (manager.CUR_TARGET == null)
		{
			return State.Init;
		}
		
		Vector3 selfPos = manager.m_actor.Position;
		Vector3 targetPos = manager.GetCurTargetPostion();
		float minDis = manager.m_actor.MAX_ATTACK_RADIUS * m_minDis;
		float maxDis = manager.m_actor.MAX_ATTACK_RADIUS * m_maxDis;
		float sqrDis = (targetPos - selfPos).sqrMagnitude; //no need to sqrt here
		
		if (manager.CUR_TARGET.gameObject.layer == manager.m_actor.gameObject.layer)
		{	
			if (sqrDis < minDis * minDis)
			{
				return State.MoveBackwards;
			}
			else if (sqrDis > maxDis * maxDis)
			{
				return State.MoveTowards;
			}
			else
			{
				return State.LockTarget;
			}
		}
		else
		{
			if (sqrDis < minDis * minDis)
			{
				// Random.Range(0, 2) returns 0 or 1 only, so each branch below returns.
				int AwayValue = UnityEngine.Random.Range(0, 2);
				if (AwayValue == 0)
				{
					return State.MoveBackwards;
				}
				else if (AwayValue == 1)
				{
					return State.LockTarget;
				}
			}
			else if (sqrDis > maxDis * maxDis)
			{
				int TowardValue = UnityEngine.Random.Range(0, 2);
				if (TowardValue == 0)
				{
					return State.MoveTowards;
				}
				else if (TowardValue == 1)
				{
					return State.LockTarget;
				}
			}
			else
			{
				int randValue = UnityEngine.Random.Range(0,3);
				if (randValue == 0)
				{
					return State.MoveLeft;
				}
				else if (randValue == 1)
				{
					return State.MoveRight;
				}
				else if (randValue == 2)
				{
					return State.LockTarget;
				}
			}
		}
		
		// Every random value above leads to a return, so this line only satisfies the compiler's
		// rule that all paths return.
		return State.Init;
	}

	public override void BehaviourInit(AiManager manager, AiState m_aiState)
	{
		if (manager.CUR_TARGET != null)
		{	
			// Handlers are subscribed before the first state is chosen, so they are already in
			// place even when an Init result ends the behaviour at once.
			manager.LastTime = UnityEngine.Random.Range(m_minTotalDuration, m_maxTotalDuration);
			manager.m_actor.m_eventManager.MovementCompleted += new System.Action<System.Object>(manager.TriggerMoveCompleted);
			manager.m_actor.m_eventManager.MovementInterrupted +=  new System.Action<System.Object>(manager.TriggerMoveCompleted);
			manager.m_actor.m_SkillManager.SkillReady += new System.Action<int>(manager.SkillReady);
			
			State initState = CheckTarget(manager);
			
			if (initState != State.Init)
			{
				ChangeState(initState, manager);
			}
			else
			{
				manager.IsEnded = true;
			}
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
			}				
			// Only side moves, rotation, keep-distance and lock-on completions trigger a new
			// choice. Any other finished movement leaves the actor idle until the countdown or an
			// event ends the behaviour.
			switch (manager.LastMovement)
			{
				case MovementManager.Movement.MoveLeftSide:
				case MovementManager.Movement.MoveRightSide:
				case MovementManager.Movement.Rotate:
				case MovementManager.Movement.KeepDistance:
				case MovementManager.Movement.LockTarget:
				State nextState = CheckTarget(manager);
				if (manager.Bm3State != State.Init)
				{
					ChangeState(nextState, manager);
				}
				else
				{
					manager.IsEnded = true;
				}
				break;
			}			
		}
	}
};
