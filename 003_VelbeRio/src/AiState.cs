/*
 * Holds one serializable AI state that hands its work to an optional AiBehaviour component and
 * picks the next state when it ends. Init resolves the behaviour from MyBehaviour, and the
 * behaviour-facing methods do nothing while it is unset. StateEnd turns each entry of the
 * condition object's AiConditionDataList into a result type, then tries m_conditionResponds in
 * list order. The first respond whose required results are all present and whose Respond call
 * succeeds ends the search. Otherwise the state falls back to FinishedGoToStateName, and if that
 * change yields null the actor idles indefinitely.
 */
using UnityEngine;
using System.Collections.Generic;


[System.Serializable]
public class AiState
{
    public string Name = "StateName";		// 狀態名稱

    public bool m_canBeInterrupted = true;		// 狀態的中斷旗標
    
    public int PriorityLevel = 1;

    /// <summary>
    /// Fallback state name that StateEnd passes to ChangeState when no respond fires.
    /// </summary>
    public string FinishedGoToStateName = "None";
    /// <summary>
    /// StateEnd reads the AiCondition component on this object to build its list of condition
    /// results.
    /// </summary>
    public GameObject m_conditionObject;
    /// <summary>
    /// Responds are tried in list order and the first match wins, so their position sets their
    /// priority.
    /// </summary>
    public List<ConditionRespond> m_conditionResponds = new List<ConditionRespond>();
    
    public bool IsEditorShowFlag = true;

    public GameObject MyBehaviour;     // 此狀態的行為腳本	
	[HideInInspector]
	public AiBehaviour m_behaviour;

	/// <summary>
	/// Call this before the other methods, because they skip the behaviour until m_behaviour is
	/// set.
	/// </summary>
	public void Init()
	{
		if (MyBehaviour != null)
		{
            m_behaviour = MyBehaviour.GetComponent<AiBehaviour>();
		}
	}

    // 將判斷條件加入容器
    public void AddResponds(ConditionRespond respond)
    {
        m_conditionResponds.Add(respond);
    }
    // 設置狀態中的相關資料
	public void BehaviourInit(AiManager manager)
	{
        // Unity's bool conversion on the component is false for null or destroyed objects.
        if (m_behaviour)
        {
            m_behaviour.BehaviourInit(manager, this);
		}
	}
	
	// For AiStart behaviour, we need some special difinition to make it goes work well
	public void StateInit(AiManager manager)
	{
		if (m_behaviour)
		{
			// The type test sits inside the loop, so only an AiStart behaviour copies its enable
			// events into the manager; for other behaviours the loop changes nothing.
			for (int ii = 0; ii < manager.GetEnableEventsLen(); ii++)
			{
				if (m_behaviour is AiStart)
					manager.SetEnableEvent(ii, ((AiStart)m_behaviour).GetEnableEvent(ii));
			}
		}
	}
	
	// Return True if this state is running normally, else, it should going to change other state
	// 當此狀態正常執行則回傳true,當反之值則回傳false
    public AiManager.StateExecutionResult StateUpdate(AiManager aimanager)
	{
        // A state with no behaviour reports State_Normal on every update.
        if (m_behaviour) // 若有綁定行為腳本則執行update
            return (m_behaviour.BehaviourUpdate(aimanager, this));

		return AiManager.StateExecutionResult.State_Normal;
	}
	
	
	// If State get stop kind of condition exam, this function excute
	// And will not execute StateEnd function
	public void StateInterrupted(AiManager aimanager)
	{
        // This ends the behaviour but skips the condition checks and next-state choice that
        // StateEnd performs.
        if (m_behaviour)
            m_behaviour.BehaviourEnd(aimanager, this);
	}
	
	// If the Behaviour of the state finish, it decides the next state
    public void StateEnd(AiManager manager)
    {
        if (m_behaviour)
            m_behaviour.BehaviourEnd(manager, this);
        bool found_state = false;

        if (m_conditionObject != null)
        {
            AiCondition AiCdtPrefab = m_conditionObject.GetComponent<AiCondition>();
            // An empty condition list skips every respond and goes straight to the fallback state.
            if (AiCdtPrefab.AiConditionDataList.Count > 0)
            {
                List<AiConditionData.ConditionResultType> check_result = new List<AiConditionData.ConditionResultType>();
                for (int ii = 0; ii < AiCdtPrefab.AiConditionDataList.Count; ii++)
                {
                    // Condition types without a case here add no result to check_result.
                    switch (AiCdtPrefab.AiConditionDataList[ii].CheckConditionType)
                    {
                        case AiConditionData.ConditionType.CheckHitpoint:
                            check_result.Add(manager.CheckHitpoint(AiCdtPrefab.AiConditionDataList[ii].MinHp, AiCdtPrefab.AiConditionDataList[ii].MaxHp));
                            break;
                        case AiConditionData.ConditionType.CheckChangeStateEvent:
                            check_result.Add(manager.CheckChangeStateEvent());
                            break;
                        case AiConditionData.ConditionType.CheckSkill:
                            check_result.Add(manager.CheckSkill(
                                AiCdtPrefab.AiConditionDataList[ii].SkillCheckRatio,
                                AiCdtPrefab.AiConditionDataList[ii].HealAlertPercent,
                                AiCdtPrefab.AiConditionDataList[ii].InDangerAlertPercent,
                                AiCdtPrefab.AiConditionDataList[ii].LowCoolDownBound));
                            break;
                        case AiConditionData.ConditionType.CheckEnemyExist:
                            check_result.Add(manager.CheckEnemyExist());
                            break;
                        case AiConditionData.ConditionType.CheckTargetExist:
                            check_result.Add(manager.CheckTargetExist());
                            break;
                        case AiConditionData.ConditionType.CheckFocusExist:
                            check_result.Add(manager.CheckFocusExist());
                            break;
                        case AiConditionData.ConditionType.CheckHasAllyToHeal:
                            check_result.Add(manager.CheckHasAllyToHeal());
                            break;
                        case AiConditionData.ConditionType.CheckFarAwayFromHomePosition:
                            check_result.Add(manager.CheckFarAwayFromHomePosition());
                            break;
						case AiConditionData.ConditionType.CheckDistanceWithTarget:
							check_result.Add(manager.CheckDistanceFromTarget(AiCdtPrefab.AiConditionDataList[ii].DistanceMin, AiCdtPrefab.AiConditionDataList[ii].DistanceMax,AiCdtPrefab.AiConditionDataList[ii].CurrentTargetType));
							break;
                        case AiConditionData.ConditionType.CheckCommandSkill:
                            check_result.Add(manager.CheckCommandSkill());
                            break;
                        case AiConditionData.ConditionType.CheckRunAway:
                            check_result.Add(manager.CheckRunAway());
                            break;
						
                    }
                }

                foreach (ConditionRespond respond in m_conditionResponds)
                {
                    bool checkFlag = true;
                    // Entry i of m_checkedResult marks result type i as required. For example,
                    // [false, true] passes only if check_result contains (ConditionResultType)1.
                    // Entries set to false are ignored, so an all-false list always passes this
                    // check.
                    for (int i = 0; i < respond.m_checkedResult.Count; ++i)
                    {
                        // 檢測是否還有其他條件不符合
                        if (respond.m_checkedResult[i] == true && !check_result.Contains((AiConditionData.ConditionResultType)i))
                        {
                            checkFlag = false;
                            break;
                        }
                    }
                    // Respond runs only after every required result is present. If it returns
                    // false, the loop moves on to the next respond.
                    if (checkFlag && respond.Respond(manager))
                    {
                        found_state = true;                        
                        break;
                    }
                }
            }
        }

        if (!found_state)  // if none of all responds execute, goto default state
        {
            // A null result from ChangeState counts as failing to switch to the fallback state.
            if (manager.ChangeState(FinishedGoToStateName) == null)
            {
                // The warning is skipped for actors whose game object name contains "Flag".
                if(!((Object)manager.m_actor.gameObject).name.Contains("Flag"))
                    Debug.LogWarning("Warning! You didn't switch to any state when state " + Name + " ends in game object: " + ((Object)manager.m_actor.gameObject).name);
                // An infinite duration keeps the actor idle until something else changes its
                // state.
                manager.m_actor.m_movementManager.StayIdle(float.PositiveInfinity);
            }
        }
	}
}
