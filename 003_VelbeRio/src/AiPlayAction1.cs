/*
 * Plays one of three configured actions, chosen by weight, for a random length of time and then
 * ends. BehaviourInit rebuilds the weight list, draws the duration and the index, and starts the
 * action. A positive execute count plays the action that many times and subscribes DoIdleAction,
 * so the actor idles once the action finishes while time remains. A zero or negative count loops
 * the action instead. BehaviourUpdate counts the duration down and unsubscribes when it runs out.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// for 凤凰
/// </summary>
public class AiPlayAction1 : AiBehaviour
{
    public float RandomActionCycleUpperLimit;
    public float RandomActionCycleLowerLimit;
    public string RandomActionName1;
    public int RandomActionWeight1;
    public int RandomActionExecuteCount1;
    public string RandomActionName2;
    public int RandomActionWeight2;
    public int RandomActionExecuteCount2;
    public string RandomActionName3;
    public int RandomActionWeight3;
    public int RandomActionExecuteCount3;

    private float randomActionCycle;    
    private int randomActionIndex;
    private AiManager m_aimanager;

    private List<int> randomActionWeights = new List<int>();

    public AiPlayAction1()
    {

    }

    public override void BehaviourInit(AiManager aimanager, AiState aistate)
    {
        // The list is cleared first so repeated inits keep exactly three weights. Their order
        // makes the drawn index 0, 1 or 2 match the switch in PlayRandomAction.
        randomActionWeights.Clear();
        randomActionWeights.Add(RandomActionWeight1);
        randomActionWeights.Add(RandomActionWeight2);
        randomActionWeights.Add(RandomActionWeight3);

        SetRandomAction();
        PlayRandomAction(aimanager);
    }

    private void SetRandomAction()
    {
        randomActionCycle = GlobalFunction.GetRandomFloat(RandomActionCycleLowerLimit, RandomActionCycleUpperLimit);
        randomActionIndex = GlobalFunction.GetWeightIndex(randomActionWeights);
    }

    public override AiManager.StateExecutionResult BehaviourUpdate(AiManager aimanager, AiState aistate)
    {
        if (randomActionCycle > 0)
        {
            randomActionCycle -= Time.deltaTime;
            return AiManager.StateExecutionResult.State_Normal;
        }

        // This uses the manager stored by PlayRandomAction rather than the parameter. Removing a
        // delegate that was never added has no effect in C#.
        m_aimanager.m_actor.m_eventManager.ActionOver -= DoIdleAction;
       
        return AiManager.StateExecutionResult.State_End;        
    }

    private void PlayRandomAction(AiManager aimanager)
    {
        m_aimanager = aimanager;

        // When all three names are empty the actor simply loops idle, and no handler is
        // subscribed.
        if (string.IsNullOrEmpty(RandomActionName1) && string.IsNullOrEmpty(RandomActionName2) && string.IsNullOrEmpty(RandomActionName3))
        {
            aimanager.m_actor.m_actionManager.PlayLoop(Global.ActionIdle);
            return;
        }

        switch (randomActionIndex)
        {
            case 0: PlayAction(aimanager, RandomActionName1, RandomActionExecuteCount1); break;
            case 1: PlayAction(aimanager, RandomActionName2, RandomActionExecuteCount2); break;
            case 2: PlayAction(aimanager, RandomActionName3, RandomActionExecuteCount3); break;
            default : break;      
        }
    }

    private void PlayAction(AiManager aimanager, string actionName, int actionExecuteCount)
    {
        if (actionExecuteCount > 0)
        {
            // Plays the action at speed 1 for the configured number of times, then relies on
            // ActionOver to switch to idle.
            aimanager.m_actor.m_actionManager.Play(actionName, 1f, actionExecuteCount);
            aimanager.m_actor.m_eventManager.ActionOver += DoIdleAction;
        }
        else
        {
            aimanager.m_actor.m_actionManager.PlayLoop(actionName);
        }
    }

    private void DoIdleAction(object obj)
    {
			string actionName = obj as string;
			// ActionOver passes the action name. Only this behaviour's own actions trigger idle.
			if (actionName == RandomActionName1 || actionName == RandomActionName2 || actionName == RandomActionName3)
			{
				// Idle is started only while the random duration still runs; after that, State_End
				// takes over.
				if (randomActionCycle > 0)
				{
					Debug.Log("idle");
					m_aimanager.m_actor.m_actionManager.PlayLoop(Global.ActionIdle);
				}
			}
    }
}
