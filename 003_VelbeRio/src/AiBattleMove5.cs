/*
 * Keeps an AI unit idle for a random time between m_stayDurationMin and m_stayDurationMax and then
 * ends. It ends early when the idle movement reports completion or interruption (checked in
 * DoAction), or when a skill command event arrives, whose skill id it passes on through
 * PushCommandSkill.
 */
using UnityEngine;

/*Stay静止，小于概率时向敌人靠近，容易贴 怪物太笨*/
public class AiBattleMove5 : AiBehaviour
{

	public float m_stayDurationMin = 3.0f;//静止时间
	public float m_stayDurationMax = 5.0f;//静止时间

	public override void BehaviourInit (AiManager manager,AiState m_aiState)
	{
		// IsEnded is cleared first so a flag left on the manager cannot end this behaviour on its
		// first update.
		manager.IsEnded = false;
		manager.LastTime = Random.Range(m_stayDurationMin,m_stayDurationMax);
		manager.m_actor.m_movementManager.StayIdle (manager.LastTime);
		manager.m_actor.m_eventManager.MovementCompleted += manager.TriggerMoveCompleted;
		manager.m_actor.m_eventManager.MovementInterrupted += manager.TriggerMoveCompleted;
	}

	public override AiManager.StateExecutionResult BehaviourUpdate (AiManager manager,AiState m_aiState)
	{
		DoAction (manager);

		//持续时间未结束时
		if (manager.LastTime > 0.0f) {
			manager.LastTime -= Time.deltaTime;
			//但时间结束后
			if (manager.LastTime <= 0.0f) {
				manager.IsEnded = true;
			}
		}

		//响应发现 玩家 技能 CD好了
		object param2 = -1;
		if (manager.HasEvent (AiManager.AIEvent.CommandSkill, out param2)) {
			manager.PushCommandSkill ((int)param2);
			manager.IsEnded = true;
		}

		if (manager.IsEnded) {
			manager.IsEnded = false;
			return AiManager.StateExecutionResult.State_End;
		} else
			return AiManager.StateExecutionResult.State_Normal;
	}

	public override void BehaviourEnd (AiManager manager,AiState m_aiState)
	{
		manager.m_actor.m_eventManager.MovementCompleted -= manager.TriggerMoveCompleted;
		manager.m_actor.m_eventManager.MovementInterrupted -= manager.TriggerMoveCompleted;
	}

	private void DoAction (AiManager manager)
	{
		if (manager.MoveCompleted) {
			manager.MoveCompleted = false;
			// Only an Idle movement report ends the behaviour; reports for other movement kinds
			// are consumed and ignored.
			if (manager.LastMovement == MovementManager.Movement.Idle) {
				manager.IsEnded = true;
			}
		}
	}

}
