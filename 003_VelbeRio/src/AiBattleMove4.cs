/*
 * Drives an AI unit around its current target for a random total time, one action at a time. When
 * the unit is within m_checkDistance of the target it moves away sideways (Avoid); otherwise it
 * rolls between facing the target, sidestepping and staying put. CheckTarget chooses the next
 * State, and ChangeState starts the matching movement and records it in manager.Bm4State.
 * BehaviourUpdate counts down manager.LastTime for the whole behaviour and manager.ActionLastTime
 * for the current action. A new action is chosen when the action timer runs out, or when DoAction
 * sees a movement report from the events hooked in BehaviourInit, which BehaviourEnd must unhook.
 */
using UnityEngine;

/*并排移动，靠近最近的敌人
 * 1.靠近敌人至指定范围
 * 2.并排移动 不可重叠
 * */
public class AiBattleMove4 : AiBehaviour
{

	public enum State
	{
		Init,
		Avoid,//玩家移动
		Stay,//静止
		LockTarget,//面向敌人
		MoveLeft,//向左移动
		MoveRight,//向右移动
	}


	/// <summary>
	/// Within this distance of the target, CheckTarget picks Avoid; the check compares squared
	/// lengths.
	/// </summary>
	public float m_checkDistance = 10.0f;//检测的基准距离
	/// <summary>
	/// Radius around HomePosition inside which Avoid slides diagonally; beyond it Avoid steers back
	/// toward home.
	/// </summary>
	public float m_movingDistance = 15.0f;//移动的基准距离
	/// <summary>
	/// Both ratios are percentages of a roll in [0, 100]: with the defaults, up to 30 gives
	/// LockTarget, up to 50 MoveLeft, up to 70 MoveRight and the remaining 30 gives Stay.
	/// </summary>
	public float m_ratioMoveSideways = 40.0f;//总左移、右移发生的概率
	public float m_ratioLockTarget = 30.0f;//锁定目标发生的概率
	public float m_actionDurationMin = 1.0f;//动作的持续时间最小
	public float m_actionDurationMax = 2.0f;//动作的持续时间最大
	/// <summary>
	/// Bounds for manager.LastTime; when it runs out, BehaviourUpdate ends the whole behaviour.
	/// </summary>
	public float m_totalDurationMin = 3.0f;//整体的持续时间最小
	public float m_totalDurationMax = 5.0f;//整体的持续时间最大

	/// <summary>
	/// Bm4State is stored only when needStop ends up true. If MoveAlongDirection returns false for
	/// Avoid, this falls back to LockTarget, and because that case always sets needStop, the
	/// recursion stops after one step.
	/// </summary>
	private void ChangeState (State state, AiManager manager)
	{
		if (manager.CUR_TARGET == null) {
			manager.IsEnded = true;
			return;
		}

		bool needStop = false;

		switch (state) {
		case State.Avoid:
			{
				//玩家移动
				manager.ActionLastTime = Random.Range (m_actionDurationMin, m_actionDurationMax);

				Vector3 currentPosition = manager.m_actor.Position;
				Vector3 targetPositon = manager.GetCurTargetPostion ();
				// Squared lengths avoid a square root: with m_movingDistance 15, the slide branch
				// is used while the actor is less than 15 units from HomePosition.
				if ((manager.HomePosition - currentPosition).sqrMagnitude < m_movingDistance * m_movingDistance) {
					//滑动靠近目标
					Vector3 slideVector = currentPosition - targetPositon;
					float angle = 0.0f;
					int num = Random.Range (0, 2);
					if (num == 0) {//抛除 0 ~ 45度角
						angle = 45.0f;
					} else {
						angle = -45.0f;
					}
					// The direction from the target to the actor, turned 45 degrees left or right
					// at random about the vertical axis.
					Vector3 slideVectorNew = Quaternion.Euler (0.0f, angle, 0.0f) * slideVector;
					needStop = manager.m_actor.m_movementManager.MoveAlongDirection (slideVectorNew, Space.World, manager.ActionLastTime);
				} else {
					//向家的方向移动
					Vector3 home2current = manager.HomePosition - currentPosition;
					Vector3 current2targetPositon = targetPositon - currentPosition;
					//当家和战场在行进方向的左右不在一条直线时
					float angle = Vector3.Angle (home2current, current2targetPositon);
					// If home lies within 90 degrees of the target direction, the actor moves
					// along whichever horizontal perpendicular to the target direction points
					// closer to home. Otherwise home is behind it and it heads straight there.
					if (angle <= 90) {
						// (x, z) → (-z, x) and (z, -x) are the two 90-degree turns of the target
						// direction in the horizontal plane, with y kept.
						Vector3 slideVector0 = new Vector3 (-current2targetPositon.z, current2targetPositon.y, current2targetPositon.x);
						Vector3 slideVector1 = new Vector3 (current2targetPositon.z, current2targetPositon.y, -current2targetPositon.x);
						if (Vector3.Angle (slideVector0, home2current) <= Vector3.Angle (slideVector1, home2current))
							needStop = manager.m_actor.m_movementManager.MoveAlongDirection (slideVector0, Space.World, manager.ActionLastTime);
						else
							needStop = manager.m_actor.m_movementManager.MoveAlongDirection (slideVector1, Space.World, manager.ActionLastTime);
					} 
					//直线
					else {
						needStop = manager.m_actor.m_movementManager.MoveAlongDirection (home2current, Space.World, manager.ActionLastTime);
					}
				}
				break;
			}
		// All four non-Avoid states issue the same LockTarget movement, with
		// float.PositiveInfinity as its second argument and ActionLastTime as its third. They
		// differ only in the value stored in Bm4State.
		case State.Stay:
		case State.LockTarget:
		case State.MoveLeft:
		case State.MoveRight:
			{
				manager.ActionLastTime = Random.Range (m_actionDurationMin, m_actionDurationMax);
				manager.m_actor.m_movementManager.LockTarget (manager.CUR_TARGET.gameObject, float.PositiveInfinity, manager.ActionLastTime);
				needStop = true;
				break;
			}
		}
		if (!needStop) {
			ChangeState (State.LockTarget, manager);
		} else {
			manager.Bm4State = state;
		}
	}

	//Check全局条件
	public State CheckTarget (AiManager manager)
	{
		// Returns Init and flags the end when there is no target; callers skip ChangeState on
		// Init. While an action still has time left it returns LockTarget, so DoAction, which
		// calls this before zeroing ActionLastTime, turns an early-finished move into facing the
		// target.
		if (manager.CUR_TARGET == null) {
			manager.IsEnded = true;
			return State.Init;
		}
		//持续动作的持续时间未结束时
		if (manager.ActionLastTime > 0.0f) {
			return State.LockTarget;
		}
		Vector3 currentPosition = manager.m_actor.Position;
		Vector3 targetPositon = manager.GetCurTargetPostion ();
		//检测条件
		if ((targetPositon - currentPosition).sqrMagnitude <= m_checkDistance * m_checkDistance) {
			//靠近敌方
			return State.Avoid;
		} else {
			//普通条件
			float num = Random.Range (0.0f, 100.0f);
			// Example: a roll of 42 fails the first test (42 > 30) and passes the second (42 <= 30
			// + 20), giving MoveLeft.
			if (num <= m_ratioLockTarget) {
				//面向敌方
				return State.LockTarget;
			} else if (num <= m_ratioLockTarget + m_ratioMoveSideways * 0.5f) {
				return State.MoveLeft;
			} else if (num <= m_ratioLockTarget + m_ratioMoveSideways) {
				return State.MoveRight;
			} else {
				return State.Stay;
			}
		}
	}

	public override void BehaviourInit (AiManager manager,AiState m_aiState)
	{
		// HomePosition is recorded here, so Avoid's return-home branch steers back to where this
		// behaviour began. ActionLastTime is zeroed so that CheckTarget makes a distance or random
		// choice instead of returning LockTarget.
		if (manager.CUR_TARGET) {
			manager.LastTime = Random.Range (m_totalDurationMin, m_totalDurationMax);
			manager.m_actor.m_eventManager.MovementCompleted += manager.TriggerMoveCompleted;
			manager.m_actor.m_eventManager.MovementInterrupted += manager.TriggerMoveCompleted;
			manager.m_actor.m_SkillManager.SkillReady += manager.SkillReady;
			manager.HomePosition = manager.m_actor.Position;
			manager.ActionLastTime = 0.0f;
			State ret = CheckTarget (manager);
			if (ret != State.Init) {
				ChangeState (ret, manager);
			}
		} else {
			manager.IsEnded = true;
		}
	}

	public override AiManager.StateExecutionResult BehaviourUpdate (AiManager manager,AiState m_aiState)
	{
		DoAction (manager);

		//响应发现敌人死亡
		object param;
		if (manager.HasEvent (AiManager.AIEvent.TargetDie, out param)) {
			manager.IsEnded = true;
		}

		//响应发现 玩家 技能 CD好了
		object param2 = -1;
		if (manager.HasEvent (AiManager.AIEvent.CommandSkill, out param2)) {
			manager.PushCommandSkill ((int)param2);
			manager.IsEnded = true;
		}

		//持续时间未结束时
		if (manager.LastTime > 0.0f) {
			manager.LastTime -= Time.deltaTime;
			//但时间结束后
			if (manager.LastTime <= 0.0f) {
				manager.IsEnded = true;
			}
		}
		// IsEnded is cleared before returning so the flag left on the manager does not end the
		// next behaviour run with it. A Bm4State of Init also ends the behaviour.
		if (manager.IsEnded || manager.Bm4State == State.Init) {
			manager.IsEnded = false;
			return AiManager.StateExecutionResult.State_End;
		}

		//持续时间未结束时
		if (manager.ActionLastTime > 0.0f) {
			manager.ActionLastTime -= Time.deltaTime;
			//但时间结束后
			if (manager.ActionLastTime <= 0.0f) {
				// LockTarget is not listed, so a LockTarget action is advanced only when DoAction
				// sees its movement reported.
				switch (manager.Bm4State) {
				case State.Avoid:
				case State.Stay:
				case State.MoveLeft:
				case State.MoveRight:
					State ret = CheckTarget (manager);
					if (ret != State.Init) {
						ChangeState (ret, manager);
					}
					break;
				}
			}
		}
		return AiManager.StateExecutionResult.State_Normal;
	}

	public override void BehaviourEnd (AiManager manager,AiState m_aiState)
	{
		// Removes the handlers BehaviourInit added when a target existed; removing a handler that
		// was never added has no effect.
		manager.m_actor.m_eventManager.MovementCompleted -= manager.TriggerMoveCompleted;
		manager.m_actor.m_eventManager.MovementInterrupted -= manager.TriggerMoveCompleted;
		manager.m_actor.m_SkillManager.SkillReady -= manager.SkillReady;
	}

	private void DoAction (AiManager manager)
	{
		// Both completion and interruption events feed TriggerMoveCompleted. The report is cleared
		// here so that one report leads to one new choice.
		if (manager.MoveCompleted) {
			manager.MoveCompleted = false;
			//靠近动作
			switch (manager.LastMovement) {
			case MovementManager.Movement.MoveAlongDirection:
			case MovementManager.Movement.LockTarget:
				State ret = CheckTarget (manager);
				manager.ActionLastTime = 0.0f;
				if (ret != State.Init) {
					ChangeState (ret, manager);
				}
				break;
			}
				
		}
	}

}
