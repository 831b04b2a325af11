/*
 * Runs one positioning action per activation for a unit facing its target, using the x gap and the
 * z gap to the target separately. If the x gap exceeds farAwayMaxActivityDistance, the unit jumps
 * to the target's x. Otherwise, once grounded, it sorts the z gap into one of three distance bands
 * and draws a weighted action for that band: spread from allies or idle, taunt, step forward or
 * step back. m_isMove then blocks further choices until the behaviour ends or Resume clears it.
 * The behaviour ends on a movement report, on a finished taunt or idle, through IsEnded, or when
 * the target is gone.
 */
using UnityEngine;
using System.Collections.Generic;

/*并排移动
 * 保持
 * */
public class AiBattleMoveFor2D1 : AiBehaviour
{
	
	/// <summary>
	/// Compared with the x gap to the target; above it the unit jumps instead of choosing a z-based
	/// action.
	/// </summary>
	public float farAwayMaxActivityDistance;
	/// <summary>
	/// Minimum free z gap between this unit's capsule and the nearest ally's, measured from surface
	/// to surface in DoDisperseOrLookAtTarget.
	/// </summary>
	public float nearOurUnitDistance;
	/// <summary>
	/// DoMoveForward ends the behaviour instead of moving when the z gap to the target is already
	/// below this.
	/// </summary>
	public float nearTargetUnitDistance;
	
	
	/// <summary>
	/// Bounds on the z gap that pick the weight set: below Lower, in (Lower, Upper], or anything
	/// else, which includes a gap exactly equal to Lower.
	/// </summary>
	public float behaviourDistanceUpper;
	public float behaviourDistanceLower;

    /// <summary>
    /// 小于指定范围下限时的权重概率
    /// </summary>
    public int lessThanBehaviourDistanceLower_DisperseOrLookAtTarget_Weight;
    /// <summary>
    /// The Idle bounds go to GlobalFunction.GetRandomInt as (Lower, Upper) to draw the idle count
    /// for DoDisperseOrLookAtTarget.
    /// </summary>
    public int lessThanBehaviourDistanceLower_DisperseOrLookAtTarget_IdleUpper;
    public int lessThanBehaviourDistanceLower_DisperseOrLookAtTarget_IdleLower;

    public int lessThanBehaviourDistanceLower_Taunt_Weight;

    public int lessThanBehaviourDistanceLower_MoveBackward_Weight;
    /// <summary>
    /// The Time bounds go to GlobalFunction.GetRandomFloat as (Lower, Upper), and the result is
    /// passed as the time argument of the move.
    /// </summary>
    public float lessThanBehaviourDistanceLower_MoveBackward_TimeUpper;
    public float lessThanBehaviourDistanceLower_MoveBackward_TimeLower;

   /// <summary>
   /// 指定范围内的权重概率
   /// </summary>
   public int inBehaviourDistance_DisperseOrLookAtTarget_Weight;
    public int inBehaviourDistance_DisperseOrLookAtTarget_IdleUpper;
    public int inBehaviourDistance_DisperseOrLookAtTarget_IdleLower;

    public int inBehaviourDistance_Taunt_Weight;

    public int inBehaviourDistance_MoveBackward_Weight;
    public float inBehaviourDistance_MoveBackward_TimeUpper;
    public float inBehaviourDistance_MoveBackward_TimeLower;

    public int inBehaviourDistance_MoveForward_Weight;
    public float inBehaviourDistance_MoveForward_TimeUpper;
    public float inBehaviourDistance_MoveForward_TimeLower;


    /// <summary>
    /// 大于指定范围上限时的权重概率
    /// </summary>
    public int moreThanBehaviourDistanceUpper_DisperseOrLookAtTarget_Weight;
    public int moreThanBehaviourDistanceUpper_DisperseOrLookAtTarget_IdleUpper;
    public int moreThanBehaviourDistanceUpper_DisperseOrLookAtTarget_IdleLower;

    public int moreThanBehaviourDistanceUpper_Taunt_Weight;
    public int moreThanBehaviourDistanceUpper_MoveForward_Weight;
    public float moreThanBehaviourDistanceUpper_MoveForward_TimeUpper;
    public float moreThanBehaviourDistanceUpper_MoveForward_TimeLower;
		
	
	/// <summary>
	/// Set after any choice or jump start; while it is true and the unit is within jump range,
	/// BehaviourUpdate returns State_Normal without choosing again.
	/// </summary>
	bool m_isMove = false;
	bool m_isJump = false;
	/// <summary>
	/// Set by DoActionOver when a taunt or idle action finishes; the next update then ends the
	/// behaviour.
	/// </summary>
	bool m_isEnd = false;
	/// <summary>
	/// Nulled in BehaviourInit and cached on the first BehaviourUpdate, so Resume sees the manager
	/// only after an update has run.
	/// </summary>
	AiManager m_aimanager;

    //小于指定范围下限时的权重集合
    List<int> m_lessThanBehaviourDistanceWeights = new List<int>();
    //指定范围内
    List<int> m_inBehaviourDistanceWeights = new List<int>();
    //大于指定范围上限时的权重集合
    List<int> m_moreThanBehaviourDistanceWeights = new List<int>();

	public override void BehaviourInit (AiManager aimanager, AiState aistate)
	{
        // The lists are rebuilt from the public weights on every activation. The order of each
        // list must match the case order of its switch in BehaviourUpdate.
        m_lessThanBehaviourDistanceWeights.Clear();

        m_lessThanBehaviourDistanceWeights.Add(lessThanBehaviourDistanceLower_DisperseOrLookAtTarget_Weight);
        m_lessThanBehaviourDistanceWeights.Add(lessThanBehaviourDistanceLower_Taunt_Weight);
        m_lessThanBehaviourDistanceWeights.Add(lessThanBehaviourDistanceLower_MoveBackward_Weight);

        m_inBehaviourDistanceWeights.Clear();

        m_inBehaviourDistanceWeights.Add(inBehaviourDistance_DisperseOrLookAtTarget_Weight);
        m_inBehaviourDistanceWeights.Add(inBehaviourDistance_Taunt_Weight);
        m_inBehaviourDistanceWeights.Add(inBehaviourDistance_MoveForward_Weight);
        // This list holds Forward at index 2 and Backward at index 3, matching the switch, which
        // runs forward on case 2 and backward on case 3.
        m_inBehaviourDistanceWeights.Add(inBehaviourDistance_MoveBackward_Weight);

        m_moreThanBehaviourDistanceWeights.Clear();

        m_moreThanBehaviourDistanceWeights.Add(moreThanBehaviourDistanceUpper_DisperseOrLookAtTarget_Weight);
        m_moreThanBehaviourDistanceWeights.Add(moreThanBehaviourDistanceUpper_Taunt_Weight);
        m_moreThanBehaviourDistanceWeights.Add(moreThanBehaviourDistanceUpper_MoveForward_Weight);


        // Both movement events route to TriggerMoveCompleted and ActionOver routes to
        // DoActionOver; BehaviourEnd removes all three.
        aimanager.m_actor.m_eventManager.MovementCompleted += aimanager.TriggerMoveCompleted;
        aimanager.m_actor.m_eventManager.MovementInterrupted += aimanager.TriggerMoveCompleted;
		aimanager.m_actor.m_eventManager.ActionOver += DoActionOver;
        m_aimanager = null;
        Init(aimanager);
	}

    private void Init(AiManager aimanager)
    {
        m_isMove = false;
        m_isJump = false;
        m_isEnd = false;
    }
	
	public override AiManager.StateExecutionResult BehaviourUpdate (AiManager aimanager,AiState aistate)
	{

        if (m_aimanager == null)
        {
            m_aimanager = aimanager;
        }

        // Clearing IsEnded keeps a flag set by DoMoveForward or DoDisperseOrLookAtTarget from
        // ending the next behaviour as well.
        if (aimanager.IsEnded || m_isEnd)
        {
            aimanager.IsEnded = false;
            return AiManager.StateExecutionResult.State_End;
        }

        //移动完 结束
        if (aimanager.MoveCompleted)
        {
			// Any completed or interrupted movement ends the behaviour.
			return AiManager.StateExecutionResult.State_End;
		}

        if (aimanager.CUR_TARGET == null)
        {
            aimanager.IsEnded = false;
			return AiManager.StateExecutionResult.State_End;
		}

        if (m_isJump) {
            return AiManager.StateExecutionResult.State_Normal;
        }

		AiManager.StateExecutionResult ret = AiManager.StateExecutionResult.State_Normal;

		//看向敌人
        aimanager.m_actor.LookAt2D(aimanager.m_actor.Position.z > aimanager.CUR_TARGET.Position.z);
       

        // The x gap decides between jumping and a z-based action. With farAwayMaxActivityDistance
        // 3, units at x 0 and 5 jump, while units at x 0 and 2 do not.
        float tempJarge_1 = Mathf.Abs(aimanager.m_actor.Position.x - aimanager.CUR_TARGET.Position.x);
        //如果距离超过脱离战斗的距离 跳跃到目标所在的一侧
        if (tempJarge_1 > farAwayMaxActivityDistance)
        {
            if (!m_isJump)
            {
                aimanager.m_actor.m_movementManager.ResetJumpState();
            }

            // While the movement manager is waiting for a jump to end, the behaviour returns
            // State_End instead of issuing another jump; otherwise Jump runs from the actor's x to
            // the target's.
            if (!aimanager.m_actor.m_movementManager.m_isPlayerWaitJumpEnd)
            {
                m_isMove = true;
                Debug.Log("do jump");
                aimanager.m_actor.m_movementManager.Jump(aimanager.m_actor.Position.x, aimanager.CUR_TARGET.Position.x, false);
            }
            else
            {
                ret = AiManager.StateExecutionResult.State_End;
            }

            
        }
        else
        {
            // Only the first in-range update of an activation chooses an action.
            if (m_isMove) {
                return AiManager.StateExecutionResult.State_Normal;
            }

            // No action is chosen while the unit is more than 0.1 above y = 0, as during a jump.
            if (aimanager.m_actor.Position.y > 0.1f) {
                return AiManager.StateExecutionResult.State_Normal;
            }

            float tempJarge_2 = Mathf.Abs(aimanager.m_actor.Position.z - aimanager.CUR_TARGET.Position.z);
            string log1 = "test";
            // Example: with Lower 2 and Upper 6, a z gap of 1 uses the first weight set, 4 the
            // second and 8 the third.
            if (tempJarge_2 < behaviourDistanceLower)
            {
                log1 = "小于指定范围下限:";
                // The returned index picks the case. An index with no case does nothing, yet
                // m_isMove is still set below, so no action runs in this activation.
                int tw = GlobalFunction.GetWeightIndex(m_lessThanBehaviourDistanceWeights);
                float time = 0;
                switch (tw)
                {
                    case 0:
                       int  tou = GlobalFunction.GetRandomInt(lessThanBehaviourDistanceLower_DisperseOrLookAtTarget_IdleLower, lessThanBehaviourDistanceLower_DisperseOrLookAtTarget_IdleUpper);
                        DoDisperseOrLookAtTarget(aimanager, tou);
                        log1 += "DoDisperseOrLookAtTarget," + tou;
                        break;
                    case 1:
                        DoTaunt(aimanager);
                        log1 += "DoTaunt";
                        break;
                    case 2:
                      time= GlobalFunction.GetRandomFloat(lessThanBehaviourDistanceLower_MoveBackward_TimeLower, lessThanBehaviourDistanceLower_MoveBackward_TimeUpper);
                        DoMoveBackward(aimanager, time);
                        log1 += "DoMoveBackward," + time;
                        break;
                    default:
                        break;
                }
            }
            else if (tempJarge_2 > behaviourDistanceLower && tempJarge_2 <= behaviourDistanceUpper)
            {
                log1 = "指定范围内:";
                int tw = GlobalFunction.GetWeightIndex(m_inBehaviourDistanceWeights);
                float time = 0;
                switch (tw)
                {
                    case 0:
                        int tou = GlobalFunction.GetRandomInt(inBehaviourDistance_DisperseOrLookAtTarget_IdleLower, inBehaviourDistance_DisperseOrLookAtTarget_IdleUpper);
                        DoDisperseOrLookAtTarget(aimanager, tou);
                        log1 += "DoDisperseOrLookAtTarget," + tou;
                        break;
                    case 1:
                        DoTaunt(aimanager);
                        log1 += "DoTaunt";
                        break;
                    case 2:
                        time = GlobalFunction.GetRandomFloat(inBehaviourDistance_MoveForward_TimeLower, inBehaviourDistance_MoveForward_TimeUpper);
                        DoMoveForward(aimanager, time);
                        log1 += "DoMoveForward," + time;
                        break;
                    case 3:
                        time = GlobalFunction.GetRandomFloat(inBehaviourDistance_MoveBackward_TimeLower, inBehaviourDistance_MoveBackward_TimeUpper);
                        DoMoveBackward(aimanager, time);
                        log1 += "DoMoveBackward," + time;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                log1 = "大于指定范围上限:";
                int tw = GlobalFunction.GetWeightIndex(m_moreThanBehaviourDistanceWeights);
                int tou = 0;
                switch (tw)
                {
                    case 0:
                        tou = GlobalFunction.GetRandomInt(moreThanBehaviourDistanceUpper_DisperseOrLookAtTarget_IdleLower, moreThanBehaviourDistanceUpper_DisperseOrLookAtTarget_IdleUpper);
                        DoDisperseOrLookAtTarget(aimanager, tou);
                        log1 += "DoDisperseOrLookAtTarget," + tou;
                        break;
                    case 1:
                        DoTaunt(aimanager);
                        log1 += "DoTaunt";
                        break;
                    case 2:
                        float foa = GlobalFunction.GetRandomFloat(moreThanBehaviourDistanceUpper_MoveForward_TimeLower, moreThanBehaviourDistanceUpper_MoveForward_TimeUpper);
                        DoMoveForward(aimanager, foa);
                        log1 += "DoMoveForward," + foa;
                        break;
                    default:
                        break;
                }
            }

        }

        // Reached on every path that gets this far, including the jump path and the path for an
        // index with no case.
        m_isMove = true;
		return ret;
	}


    /// <summary>
    /// Resets the flags so the next update may choose again, and if the unit is idle, restarts
    /// StayIdle with an argument of 1. Before the first BehaviourUpdate, m_aimanager is null, so
    /// only the flags are reset.
    /// </summary>
    public override void Resume()
    {
        Init(m_aimanager);

        if (m_aimanager && m_aimanager.m_actor)
        {
            //状态为idle时
            MovementManager.Movement state = m_aimanager.m_actor.m_movementManager.GetMovement();
            if (state == MovementManager.Movement.Idle)
            {
                m_aimanager.m_actor.m_movementManager.StayIdle(1);
            }
        }
    }

    private void DoMoveBackward(AiManager aimanager,float time) {
        aimanager.m_actor.m_movementManager.MoveBackward(aimanager.CUR_TARGET,time);
    }

    private void DoMoveForward(AiManager aimanager, float time)
    {
        // When closer than nearTargetUnitDistance on z, the behaviour ends instead of stepping
        // forward.
        if (Mathf.Abs(aimanager.m_actor.Position.z - aimanager.CUR_TARGET.Position.z) < nearTargetUnitDistance)
        {
            aimanager.IsEnded = true;
            return;
        }

        aimanager.m_actor.m_movementManager.MoveForward(time);
    }

    private void DoTaunt(AiManager aimanager){
        aimanager.m_actor.m_actionManager.Play(Global.ActionTaunt);
    }

    /// <summary>
    /// Called with the finished action's name. Only a finished taunt or idle ends the behaviour;
    /// these are the actions started by DoTaunt and by the no-ally branch of
    /// DoDisperseOrLookAtTarget.
    /// </summary>
    private void DoActionOver(object obj)
    {

        if ((string)obj == Global.ActionTaunt||(string)obj==Global.ActionIdle)
        {
            m_isEnd = true;
        }
	}


    /// <summary>
    /// Looks for allies with the same m_unitCamp in BattleScene.Active.EnemyActors. With no allies
    /// it plays the idle action with idleCount. With allies, it checks the z gap to the ally
    /// nearest the target and either moves for 1 if too close or ends the behaviour if there is
    /// room. Nothing happens without an active BattleScene or for a player unit.
    /// </summary>
    private void DoDisperseOrLookAtTarget(AiManager aimanager, int idleCount) {

        //拿到所有的npc

        if (BattleScene.Active)
        {
            List<Actor> list = BattleScene.Active.EnemyActors;
            if (!aimanager.m_actor.IsPlayer())
            {
                List<Actor> findList = FindAllByUnitCamp(list, aimanager.m_actor.m_unitCamp);
                // Removing the unit itself leaves only other allies in the list.
                findList.Remove(aimanager.m_actor);
                if (findList != null && findList.Count > 0)
                {
                    List<float> sd = new List<float>();
                    float anTempStr = -1;
                    {

                        
                        float aif = Mathf.Abs(aimanager.m_actor.Position.z - aimanager.CUR_TARGET.Position.z);

                        // Allies are sorted by z distance to the target. The unit itself has been
                        // removed from the list, so findList[0] is always another actor.
                        findList.Sort((Actor first, Actor next) =>
                        {

                            float nextF= Mathf.Abs(first.Position.z - aimanager.CUR_TARGET.Position.z);

                            float nextS = Mathf.Abs(next.Position.z - aimanager.CUR_TARGET.Position.z);

                            return nextF.CompareTo(nextS);

                        }
                      );



                        Actor findactor = findList[0];


                        CapsuleCollider col1 = findactor.gameObject.GetComponent<CapsuleCollider>();

                        CapsuleCollider col2 = aimanager.m_actor.gameObject.GetComponent<CapsuleCollider>();

                        if (col1 && col2)
                        {
                            // Surface-to-surface z gap: allies at z 5 and 6 with radii 0.5 each
                            // give 1 - 1 = 0, below any positive nearOurUnitDistance, so the unit
                            // moves. A larger gap ends the behaviour.
                            if (Mathf.Abs(findactor.Position.z - aimanager.m_actor.Position.z) - (col1.radius + col2.radius) < nearOurUnitDistance)
                            {
                                if (aif < anTempStr)
                                {
                                    DoMoveForward(aimanager, 1);
                                }
                                else
                                {
                                    DoMoveBackward(aimanager, 1);
                                }
                               

                            }
                            else
                            {
                                aimanager.IsEnded = true;
                                return;
                            }
                        }
                        else
                        {
                            // If either actor lacks a CapsuleCollider, only an error is logged and
                            // no movement starts.
                            Debug.LogError("not find CapsuleCollider on actor");
                        }

                    }




                }
                else
                {
                    Debug.Log("Idle :" + idleCount);
                    aimanager.m_actor.m_actionManager.Play(Global.ActionIdle, 1, idleCount);
                }

            }
        }
    }

	public override void BehaviourEnd (AiManager aimanager , AiState aistate)
	{
        // Removes the three handlers added in BehaviourInit, so handlers do not pile up across
        // activations.
        aimanager.m_actor.m_eventManager.MovementCompleted -= aimanager.TriggerMoveCompleted;
        aimanager.m_actor.m_eventManager.MovementInterrupted -= aimanager.TriggerMoveCompleted;
		aimanager.m_actor.m_eventManager.ActionOver -= DoActionOver;
	}


    private List<Actor> FindAllByUnitCamp(List<Actor> npcList, int unitCamp)
    {
        // Returns a new list in the original order, which is empty when no actor matches.
        List<Actor> findList = new List<Actor>();
        for (int i = 0; i < npcList.Count; i++)
        {
            if (npcList[i].m_unitCamp == unitCamp)
            {
                findList.Add(npcList[i]);
            }
        }
        return findList;
    }

}
