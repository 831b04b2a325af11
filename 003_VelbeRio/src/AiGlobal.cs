/*
 * Runs every frame to read events queued on the AiManager and, when one calls for it, interrupt
 * the current state and switch to the manager's control state. m_type picks one of two handlers.
 * Global_1 measures a threatening actor against the actor's watch and unwatch radii to decide
 * whether it becomes both target and focus or only target, and records where combat began.
 * Global_2 takes the first actor on another layer as target and clears the threat list when the
 * target or focus dies. Every switch requires a non-null current state that can be interrupted and
 * a non-null control state, and the result always comes from the base BehaviourUpdate.
 */
using UnityEngine;

/// <summary>
/// 全局控制
/// 根据不同的外部事件进行行为转换驱动
/// 用于第一次战斗的控制响应
/// </summary>
public class AiGlobal : AiBehaviour
{
    /// <summary>
    /// Selects which event handler BehaviourUpdate runs; any other value handles no events.
    /// </summary>
    public enum Type
    {
        Global_1,
        Global_2
    }
    public Type m_type = Type.Global_1;

    public AiGlobal()
    { 
        
    }

    public override void BehaviourInit(AiManager manager, AiState m_aiState)
    { 
        
    }

    public override AiManager.StateExecutionResult BehaviourUpdate(AiManager manager
        , AiState m_aiState)
    {
        switch (m_type)
        {
            case Type.Global_1:
                {
                    object data;
                    // In Global_1 this fires only while both target and focus are empty, and it
                    // neither reads the event data nor assigns a target, so the control state is
                    // entered with target and focus still null. Its break skips every later check
                    // this frame, including ActorLeave and CommandSkill.
                    if(manager.HasEvent(AiManager.AIEvent.ActorEnter, out data)
                        && manager.CUR_TARGET == null && manager.CUR_FOCUS == null
                        && manager.m_currentState != null
                        && manager.m_currentState.m_canBeInterrupted 
                        && manager.m_currentControlState != null)//发现敌人
                    {
                        //执行状态中断
                        manager.m_currentState.StateInterrupted(manager);
                        manager.ChangeState(manager.m_currentControlState);
                        break;
                    }
                    if(manager.HasEvent(AiManager.AIEvent.ThreatChange, out data))
                    {
                        // The ThreatChange payload is read as a single Actor, unlike ActorEnter
                        // and ActorLeave, which carry arrays.
                        Actor forceActor = data as Actor;
                        Actor selfActor = manager.m_actor;
						// 避免边沿效应
						Vector3 originSelfPos = selfActor.Position;
						// Squared distances are compared with squared radii, which avoids a square
						// root. With WATCH_RADIUS 5 and UNWATCH_RADIUS 8: 16 (4 units) falls
						// inside the watch radius, 49 (7 units) falls in the ring between the two
						// radii, and 100 changes nothing.
						float squareDis = (forceActor.Position - originSelfPos).sqrMagnitude;
						bool needChange = false;
						if(squareDis <= selfActor.WATCH_RADIUS*selfActor.WATCH_RADIUS)
						{
							// Inside the watch radius the actor is taken only when there is no
							// focus, and it then overwrites any existing target.
							if(manager.CUR_FOCUS == null)
							{
								manager.CUR_TARGET = forceActor;
								manager.CUR_FOCUS = forceActor;
								manager.SwitchUnwatch(true);
                                // 记录进入战斗时的位置为归位点
                                manager.HomePosition = originSelfPos;

								needChange = true;
							}
						}
						else if(squareDis > selfActor.WATCH_RADIUS*selfActor.WATCH_RADIUS
							&& squareDis <= selfActor.UNWATCH_RADIUS*selfActor.UNWATCH_RADIUS)
						{
							// In the ring between the two radii the actor only becomes the target,
							// never the focus, and only if no target exists yet. No home position
							// is recorded here.
							if(manager.CUR_TARGET == null)
							{
								manager.CUR_TARGET = forceActor;
								needChange = true;
							}
						}
                        // needChange is set only by one of the two assignments above, so a threat
                        // beyond the unwatch radius, or one that changes nothing, never interrupts
                        // the state.
                        if(needChange 
                            && manager.m_currentState != null
                            && manager.m_currentState.m_canBeInterrupted
                            && manager.m_currentControlState != null)
                        {
                            //执行状态中断
                            manager.m_currentState.StateInterrupted(manager);
                            manager.ChangeState(manager.m_currentControlState);
                            break;
                        }
                    }
                    // Leaving actors arrive as an array. Any of them that is the current target or
                    // focus clears that slot, and no switch follows.
                    if (manager.HasEvent(AiManager.AIEvent.ActorLeave, out data))
                    {
                        Actor[] leaveActors= data as Actor[];
						for(int i = 0; i < leaveActors.Length; i++)
						{
							if(leaveActors[i] == manager.CUR_TARGET)
							{
								manager.CUR_TARGET = null;
							}
							if(leaveActors[i] == manager.CUR_FOCUS)
							{
								manager.CUR_FOCUS = null;
							}
						}
                    }

                    if (manager.HasEvent(AiManager.AIEvent.CommandSkill, out data, false)
                        && manager.m_currentState != null
                        && manager.m_currentState.m_canBeInterrupted 
                        && manager.m_currentControlState != null)//调用技能
                    {
                        // The payload is taken as a skill id. It is pushed before the state
                        // change, so it is already queued when the control state is entered, and
                        // the event is cleared only after both steps.
                        manager.PushCommandSkill((int)data);
                        manager.m_currentState.StateInterrupted(manager);
                        manager.ChangeState(manager.m_currentControlState);

                        manager.ClearEvent(AiManager.AIEvent.CommandSkill);
                    }

                    // In Global_1 the CommandSkill branch has no break, so a RunAway event can
                    // also trigger a second interrupt and switch in the same frame.
                    if (manager.HasEvent(AiManager.AIEvent.RunAway, out data, false)
                        && manager.m_currentState != null
                        && manager.m_currentState.m_canBeInterrupted
                        && manager.m_currentControlState != null)//逃跑
                    {
                        manager.m_currentState.StateInterrupted(manager);
                        manager.ChangeState(manager.m_currentControlState);

                        manager.ClearEvent(AiManager.AIEvent.RunAway);
                        break;
                    }

                    break;
                }
            case Type.Global_2:
                {
                    object data;
                    // In Global_2, ActorEnter takes the first actor whose layer differs from this
                    // actor's layer, and only while no target is set. The inner break leaves just
                    // the foreach, so the later checks still run this frame.
                    if (manager.HasEvent(AiManager.AIEvent.ActorEnter, out data))//发现敌人
                    {
                        Actor[] actArr = data as Actor[];
                        if (actArr.Length > 0)
                        {
                            foreach (Actor actor in actArr)
                            {
                                if (manager.CUR_TARGET == null
                                    && actor.gameObject.layer != manager.m_actor.gameObject.layer)
                                {
                                    manager.CUR_TARGET = actor;    
                                    if(manager.m_currentState != null
                                        && manager.m_currentState.m_canBeInterrupted
                                        && manager.m_currentControlState != null)
                                    {
                                        //执行状态中断
                                        manager.m_currentState.StateInterrupted(manager);
                                        manager.ChangeState(manager.m_currentControlState);
                                    }
                                    break;
                                }
                            }
                        }
                    }

                    // Any ThreatChange actor becomes the target when none is set, with no distance
                    // test, unlike Global_1.
                    if(manager.HasEvent(AiManager.AIEvent.ThreatChange, out data) && manager.CUR_TARGET == null)//威胁变化
                    {
                        manager.CUR_TARGET = data as Actor;
                        if(manager.m_currentState != null
                            && manager.m_currentState.m_canBeInterrupted
                            && manager.m_currentControlState != null)
                        {
                            //执行状态中断
                            manager.m_currentState.StateInterrupted(manager);
                            manager.ChangeState(manager.m_currentControlState);
                        } 
                    }

                    if (manager.HasEvent(AiManager.AIEvent.ActorLeave, out data))
                    {
                        Actor[] leaveActors = data as Actor[];
                        for (int i = 0; i < leaveActors.Length; i++)
                        {
                            if (leaveActors[i] == manager.CUR_TARGET)
                            {
                                manager.CUR_TARGET = null;
                            }
                            if (leaveActors[i] == manager.CUR_FOCUS)
                            {
                                manager.CUR_FOCUS = null;
                            }
                        }
                    }

                    if (manager.HasEvent(AiManager.AIEvent.TargetDie, out data))//目标死亡
                    {
                        Actor actor = data as Actor;
                        // A target that is null, about to die, or inactive in the hierarchy
                        // empties the whole threat list. CUR_TARGET itself is not reset here.
                        if (actor == null || actor.ReadyToDie || !actor.gameObject.activeInHierarchy)
                        {
                            manager.ClearThreatList();
                        }
                    }

                    if (manager.HasEvent(AiManager.AIEvent.FocusDie, out data))
                    {
                        Actor actor = data as Actor;
                        if (actor == null || actor.ReadyToDie || !actor.gameObject.activeInHierarchy)
                        {
                            manager.ClearThreatList();
                        }
                    }

                    if (manager.HasEvent(AiManager.AIEvent.CommandSkill, out data, false)
                        && manager.m_currentState != null
                        && manager.m_currentState.m_canBeInterrupted
                        && manager.m_currentControlState != null)//调用技能
                    {
                        // This is the same order as in Global_1. Here the break skips nothing,
                        // because it is the last check.
                        manager.PushCommandSkill((int)data);
                        manager.m_currentState.StateInterrupted(manager);
                        manager.ChangeState(manager.m_currentControlState);

                        manager.ClearEvent(AiManager.AIEvent.CommandSkill);
                        break;
                    }
                   
                    break;
                }
            default: break;
        }
        // Both variants return the base result, so this behaviour never ends or changes its own
        // state result.
        return base.BehaviourUpdate(manager, m_aiState);
    }

    public override void BehaviourEnd(AiManager manager, AiState m_aiState)
    {
        
    }
}
