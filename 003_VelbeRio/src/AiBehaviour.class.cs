/*
 * Empty base for AI behaviours: every hook does nothing and BehaviourUpdate returns State_Normal,
 * so subclasses override only the stages they need.
 */
using UnityEngine;

public class AiBehaviour : MonoBehaviour 
{
	public virtual void BehaviourInit(AiManager aimanager, AiState aistate)
	{
	}
	public virtual AiManager.StateExecutionResult BehaviourUpdate(AiManager aimanager, AiState aistate)
	{
        return AiManager.StateExecutionResult.State_Normal;
	}
	public virtual void BehaviourEnd(AiManager aimanager, AiState aistate)
	{
	}
	public virtual void Suspend()
	{
	}
	public virtual void Resume()
	{
	}
}
