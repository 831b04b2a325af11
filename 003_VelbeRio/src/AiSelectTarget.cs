/*
 * Picks one actor once, when the state starts, and stores it as target, focus and/or skill target.
 * Whether a pick was made decides which state name comes next, and BehaviourUpdate ends the state
 * immediately. SelectTarget builds candidates from the chosen list, drops dead actors and
 * disallowed sides, and applies each condition-1 filter in order. It can then prefer actors that
 * are targeted by few others, and finally chooses one by condition 2.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 选择目标,
/// 
/// 选择后需缓存于技能管理器 或 AiManager 中,以便之后每帧引用而不是每帧进行选择
/// </summary>
public class AiSelectTarget : AiBehaviour 
{
    #region 条件1
    /// <summary>
    /// Filters applied in m_condition1 order. Entry i reads m_condition1Params1[i] and
    /// m_condition1Params2[i], either as an inclusive lower and upper bound or as two allowed
    /// values.
    /// </summary>
    public enum SelectCondition1
    {
        None,
        HpPercent,
        Hp,
        Distance,
        ListRange,
        Class,
        Corps,
        AttackRadius,
		BetweenWatchRadius,
		LadderBattle,
        ConditionNumber,
    }
    #endregion

    #region 条件2
    /// <summary>
    /// Chooses the single result from the candidates left after filtering.
    /// </summary>
    public enum SelectCondition2
    {
        Nearest,
        Farthest,
        HpPercentHighest,
        HpPercentLowest,
        HpHighest,
        HpLowest,
        ListFirst,
        ListLast,
        RandomOne,
    }
    #endregion

    public enum UseList
    {
        ThreatList,
        WatchList,
        EnemyList,
        AllyList,
    }

    /// <summary>
    /// When set, prefers actors whose BeTargetedList holds at most m_checkNumber entries, widening
    /// step by step up to 10 when none qualify.
    /// </summary>
    public bool m_checkTargeted;
    public int m_checkNumber = 2;
    public SelectCondition2 m_condition2;
    public bool m_canSelectEnemy = true;
    public bool m_canSelectFriendly = false;
    public bool m_canSelectSelf = false;
    public bool m_isClearTarget = false;
    public bool m_isClearFocus = false;
    public UseList m_useList;
    public bool m_setAsTarget = true;
    public bool m_setAsFocus = false;
    public bool m_setAsSkillTarget = false;
    /// <summary>
    /// Written to FinishedGoToStateName on success or failure respectively.
    /// </summary>
    public string m_stateNameWhenSucceed = "None";
    public string m_stateNameWhenFail = "None";
    /// <summary>
    /// These three lists are read by the same index, so each parameter list needs an entry for
    /// every condition that reads parameters.
    /// </summary>
    public List<SelectCondition1> m_condition1 = new List<SelectCondition1>();
    public List<float> m_condition1Params1 = new List<float>();
    public List<float> m_condition1Params2 = new List<float>();
    

    public AiSelectTarget()
    { 
        
    }

    public override void BehaviourInit(AiManager manager, AiState m_aiState)
    {       
        // Clearing happens before selection, so a failed pick leaves target and focus cleared.
        if(m_isClearTarget)
        {
            manager.CUR_TARGET = null;
        }
        if(m_isClearFocus)
        {
            manager.CUR_FOCUS = null;
        }
        
        Actor res = SelectTarget(manager);
        if (res == null)
        {
            m_aiState.FinishedGoToStateName = m_stateNameWhenFail;
        }
        else
        { 
            if(m_setAsTarget)
            {
                manager.CUR_TARGET = res;
            }
            if(m_setAsFocus)
            {
                manager.CUR_FOCUS = res;
            }
            if(m_setAsSkillTarget)
            {
                //预选技能目标
                manager.CurrentSkillTarget = res;
            }
            m_aiState.FinishedGoToStateName = m_stateNameWhenSucceed;
        }
    }

    public override AiManager.StateExecutionResult BehaviourUpdate(AiManager manager, AiState m_aiState)
    {
        // All the work happens in BehaviourInit, so the state ends on its first update.
        return AiManager.StateExecutionResult.State_End;
    }

    public override void BehaviourEnd(AiManager manager, AiState m_aiState)
    {
        
    }


    private Actor SelectTarget(AiManager manager)
    {
        //自己的技能且不能选敌人或队友 其关键团队ID只能是自己
        if(m_canSelectSelf && !m_canSelectEnemy && !m_canSelectFriendly)
        {
            // The self-only case returns at once, skipping the death check and every filter.
            return manager.m_actor;
        }

        //选择使用的列表
        Actor res = null;
        List<Actor> listActors = new List<Actor>();
        if(m_useList == UseList.ThreatList)
        {
            // A copy is taken so that removing candidates never changes the manager's own lists.
            listActors = new List<Actor>(manager.ThreatList);
        }
        else if(m_useList == UseList.WatchList)
        {
            // The watch list is combined with the threat list, so an actor in both appears twice.
            listActors = new List<Actor>(manager.WatchList);
            listActors.AddRange(manager.ThreatList.ToArray());
        }
        else if (m_useList == UseList.EnemyList)
        {
            // EnemyList and AllyList depend on this actor's tag. An actor with neither tag gets an
            // empty list and the selection returns null.
            if (manager.m_actor.tag == Global.TAG_MYSELF)// 管理器，自己是我方
            {
                listActors = new List<Actor>(BattleScene.Active.EnemyActors);
            }
            else if (manager.m_actor.tag == Global.TAG_ENEMY)// 管理器，自己是敌方
            {
                listActors = new List<Actor>(BattleScene.Active.MyselfActors);
            }
        }
        else if (m_useList == UseList.AllyList)
        {
            if (manager.m_actor.tag == Global.TAG_MYSELF) // 管理器，自己是我方
            {
                listActors = new List<Actor>(BattleScene.Active.MyselfActors);
            }
            else if (manager.m_actor.tag == Global.TAG_ENEMY)// 管理器，自己是敌方
            {
                listActors = new List<Actor>(BattleScene.Active.EnemyActors);
            }
        }
        if (listActors == null || listActors.Count == 0) return null;

        //去除不符合选取条件的
        //条件11 特殊 是否选队友
        List<Actor> deletedActors = new List<Actor>();
        // Removals are gathered into a second list because a List cannot be changed while foreach
        // runs over it.
        foreach (Actor actor in listActors)
        {
            if (actor.ReadyToDie || actor.ActorState == Actor.Actor_State.DIE )
            {
                deletedActors.Add(actor);
                continue;
            }

            if (actor == manager.m_actor && !m_canSelectSelf)
            {
                deletedActors.Add(actor);
                continue;
            }
            // Side is judged by layer, not by tag. Self shares its own layer, so selecting self
            // also needs m_canSelectFriendly unless the self-only case above applied.
            if (actor.gameObject.layer == manager.m_actor.gameObject.layer && !m_canSelectFriendly)
            {
                deletedActors.Add(actor);
                continue;
            }
            if (actor.gameObject.layer != manager.m_actor.gameObject.layer && !m_canSelectEnemy)
            {
                deletedActors.Add(actor);
                continue;
            }
        }
        if (deletedActors.Count > 0)
        {
            foreach (Actor actor in deletedActors)
            {
                listActors.Remove(actor);
            }
        }

        Vector3 managerPos = manager.m_actor.Position;
        //再筛选
		for(int i = 0; i < m_condition1.Count; i++)
        {
            //条件挨个筛选
            List<Actor> delActors = new List<Actor>();
            // Each filter runs on what the earlier ones left, so list order matters, above all for
            // ListRange.
            switch (m_condition1[i])
            {
                case SelectCondition1.None: break;
                case SelectCondition1.HpPercent:
                    {
                        if (listActors.Count > 0)
                        {
                            foreach (Actor actor in listActors)
                            {
                                // Keeps actors whose CUR_HP/MAX_HP lies between the two parameters
                                // read as percentages, inclusive; parameters 20 and 50 keep ratios
                                // from 0.2 to 0.5.
                                if (actor.CUR_HP / actor.MAX_HP < m_condition1Params1[i] / 100f 
                                    || actor.CUR_HP / actor.MAX_HP > m_condition1Params2[i] / 100f)
                                {
                                    delActors.Add(actor);
                                }
                            }
                        }
                        break;
                    }
                case SelectCondition1.Hp:
                    {
                        if (listActors.Count > 0)
                        {
                            foreach (Actor actor in listActors)
                            {
                                // Keeps actors whose absolute HP is within the two parameters,
                                // inclusive.
                                if (actor.CUR_HP < m_condition1Params1[i] || actor.CUR_HP > m_condition1Params2[i])
                                {
                                    delActors.Add(actor);
                                }
                            }
                        }
                        break;
                    }
                case SelectCondition1.Distance:
                    {
                        if (listActors.Count > 0)
                        {
                            foreach (Actor actor in listActors)
                            {
                                Vector3 actorPos = actor.Position;
                                float squareDis = (actorPos - managerPos).sqrMagnitude;
                                // Keeps actors within a distance ring, inclusive. Parameters 2 and
                                // 5 keep squared distances from 4 to 25.
                                if (squareDis < m_condition1Params1[i] * m_condition1Params1[i]
                                    || squareDis > m_condition1Params2[i] * m_condition1Params2[i])
                                {
                                    delActors.Add(actor);
                                }
                            }
                        }
                        break;
                    }
                case SelectCondition1.ListRange:
                    {
                        if (listActors.Count > 0)
                        {
                            int listNum = 0;
                            foreach (Actor actor in listActors)
                            {
                                // Keeps 1-based positions from Params1 to Params2 in the current
                                // order; 2 and 3 keep the second and third. The float parameters
                                // are truncated by the int cast.
                                if (listNum < (int)m_condition1Params1[i] - 1 || listNum > (int)m_condition1Params2[i] - 1)
                                {
                                    delActors.Add(actor);
                                }
                                listNum++;
                            }
                        }
                        break;
                    }
                case SelectCondition1.Class:
                    {
                        if (listActors.Count > 0)
                        {
                            foreach(Actor actor in listActors)
                            {
                                // Keeps actors whose class equals either parameter. Setting both
                                // to the same value allows a single class.
                                if((int)actor.CLASS != (int)m_condition1Params1[i] && (int)actor.CLASS != (int)m_condition1Params2[i])
                                {
                                    delActors.Add(actor);
                                }
                            }
                        }
                        break;
                    }
                case SelectCondition1.Corps:
                    {
                        if (listActors.Count > 0)
                        {
                            foreach(Actor actor in listActors)
                            {
                                // The same two-value match as Class, applied to CORPS.
                                if((int)actor.CORPS != (int)m_condition1Params1[i] && (int)actor.CORPS != (int)m_condition1Params2[i])
                                {
                                    delActors.Add(actor);
                                }
                            }
                        }
                        break;
                    }
                case SelectCondition1.AttackRadius:
                    {
                        if (listActors.Count > 0)
                        {
                            foreach(Actor actor in listActors)
                            {
                                Vector3 actorPos = actor.Position;
                                float squareDis = (actorPos - managerPos).sqrMagnitude;
                                // Uses this actor's own minimum and maximum attack radius,
                                // inclusive, and reads no parameters.
                                if(squareDis < manager.m_actor.MIN_ATTACK_RADIUS * manager.m_actor.MIN_ATTACK_RADIUS ||
                                    squareDis > manager.m_actor.MAX_ATTACK_RADIUS * manager.m_actor.MAX_ATTACK_RADIUS)
                                {
                                    delActors.Add(actor);
                                }
                            }
                        }
                        break;
                    }
				case SelectCondition1.BetweenWatchRadius:
                    {
						if (listActors.Count > 0)
                        {
							// Keeps actors within the midpoint of the watch and unwatch radii.
							// With 6 and 10 the midpoint is 8, so squared distances up to 64 stay.
							float radius = (manager.m_actor.WATCH_RADIUS + manager.m_actor.UNWATCH_RADIUS) *0.5f;
                            foreach(Actor actor in listActors)
                            {
                                Vector3 actorPos = actor.Position;
                                float squareDis = (actorPos - managerPos).sqrMagnitude;
								if(squareDis > radius*radius)
                                {
                                    delActors.Add(actor);
                                }
                            }
                        }
                        break;
                    }
				case SelectCondition1.LadderBattle:
                    {
						if (listActors.Count > 0)
                        {
                           
                        }
                        break;
                    }
            }
            if (delActors.Count > 0)
            {
                foreach (Actor actor in delActors)
                {
                    listActors.Remove(actor);
                }
            }
        }

        //被选择的次数不超过参数的优先，否则逐级放宽到10次
        if (m_checkTargeted)
        {
            List<Actor> prirorityActor = new List<Actor>();
            for(int i = 0; i < listActors.Count; i ++)
            {
                // Actors without an AiManager are never preferred.
                if(listActors[i].m_aiManager != null && listActors[i].m_aiManager.BeTargetedList.Count <= m_checkNumber)
                {
                    prirorityActor.Add(listActors[i]);
                }
            }
            // Widens to exactly i targeters, one level at a time, stopping at the first level that
            // has any. For example, with m_checkNumber 2 and counts of 5, 4 and 7, level 3 finds
            // none and level 4 keeps only the actor with 4.
            for (int i = m_checkNumber + 1; prirorityActor.Count == 0 && i <= 10; i++)
            {
                for (int j = 0; j < listActors.Count; j++)
                {
                    if (listActors[j].m_aiManager != null && listActors[j].m_aiManager.BeTargetedList.Count == i)
                    {
                        prirorityActor.Add(listActors[j]);
                    }
                }
            }

            // If no level up to 10 matched, the full filtered list is kept.
            if(prirorityActor.Count > 0)
            {
                listActors = prirorityActor;
            }
        }

        //按条件2从剩余列表中选出一个
        switch (m_condition2)
        {
            case SelectCondition2.Nearest:
                {
                    for (int i = 0; i < listActors.Count; i++)
                    {
                        if (res == null)
                        {
                            res = listActors[i];
                            continue;
                        }

                        Vector3 iPos = listActors[i].Position;
                        Vector3 res_Pos = res.Position;
                        float iDis = (iPos - managerPos).sqrMagnitude;
                        float res_Dis = (res_Pos - managerPos).sqrMagnitude;
                        // The comparison is strict, so among equally distant actors the earliest
                        // in the list wins; the same holds for the other extreme-value cases
                        // below.
                        if (iDis < res_Dis)
                        {
                            res = listActors[i];
                        }
                    }
                    break;
                }
            case SelectCondition2.Farthest:
                {
                    for (int i = 0; i < listActors.Count; i++)
                    {
                        if (res == null)
                        {
                            res = listActors[i];
                            continue;
                        }

                        Vector3 iPos = listActors[i].Position;
                        Vector3 res_Pos = res.Position;
                        float iDis = (iPos - managerPos).sqrMagnitude;
                        float res_Dis = (res_Pos - managerPos).sqrMagnitude;
                        if (iDis > res_Dis)
                        {
                            res = listActors[i];
                        }
                    }
                    break;
                }
            case SelectCondition2.HpPercentHighest:
                {
                    for (int i = 0; i < listActors.Count; i++)
                    {
                        if (res == null)
                        {
                            res = listActors[i];
                            continue;
                        }

                        // This compares the HP ratio, so a tank at half HP ranks below a weak unit
                        // at full HP.
                        if (listActors[i].CUR_HP / listActors[i].MAX_HP > res.CUR_HP / res.MAX_HP)
                        {
                            res = listActors[i];
                        }
                    }
                    break;
                }
            case SelectCondition2.HpPercentLowest:
                {
                    for (int i = 0; i < listActors.Count; i++)
                    {
                        if (res == null)
                        {
                            res = listActors[i];
                            continue;
                        }

                        if (listActors[i].CUR_HP / listActors[i].MAX_HP < res.CUR_HP / res.MAX_HP)
                        {
                            res = listActors[i];
                        }
                    }
                    break;
                }
            case SelectCondition2.HpHighest:
                {
                    for (int i = 0; i < listActors.Count; i++)
                    {
                        if (res == null)
                        {
                            res = listActors[i];
                            continue;
                        }

                        if (listActors[i].CUR_HP > res.CUR_HP)
                        {
                            res = listActors[i];
                        }
                    }
                    break;
                }
            case SelectCondition2.HpLowest:
                {
                    for (int i = 0; i < listActors.Count; i++)
                    {
                        if (res == null)
                        {
                            res = listActors[i];
                            continue;
                        }

                        if (listActors[i].CUR_HP < res.CUR_HP)
                        {
                            res = listActors[i];
                        }
                    }
                    break;
                }
            case SelectCondition2.ListFirst:
                {
                    if (listActors.Count > 0)
                    {
                        res = listActors[0];
                    }
                    break;
                }
            case SelectCondition2.ListLast:
                {
                    if (listActors.Count > 0)
                    {
                        res = listActors[listActors.Count - 1];
                    }
                    break;
                }
            case SelectCondition2.RandomOne:
                {
                    if (listActors.Count > 0)
                    {
                        // Unity's integer Random.Range excludes its upper bound, so the index
                        // stays in 0..Count-1.
                        res = listActors[Random.Range(0, listActors.Count)];
                    }
                    break;
                }
            default: break;
        }
        // Returns null when filtering left no candidates, which sends BehaviourInit to the failure
        // state.
        return res;
    }
}
