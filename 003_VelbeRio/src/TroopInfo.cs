/*
 * Keeps both sides' TroopData as static state and runs command skills against it. A command skill
 * is named either by unit index plus slot in that unit's commandSkillIdList, or by skill id, which
 * is resolved to the first unit found with a positive count that holds it. UseCommandSkill checks
 * that a battle is running and the shared cooldown is zero, then has CostSp pay the skill's table
 * Cost from the troop SP. It then restarts the cooldown, tells matching actors to cast, and hands
 * the cast to the Spawner. The query methods only read state, and most of them read the hero
 * record's SP rather than the troop's.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using static DataTables;
using VelbeRio.Table;
using UnityEngine;

public class TroopInfo
{
	/// <summary>
	/// Shared by both sides: while it is above zero, UseCommandSkill refuses every request for
	/// either team. It is set to GameConst.publicCommandSkillCD after each paid cast.
	/// </summary>
	public static float  commandSkillCD = 0;        //指挥技能CD
    public static List<TroopData> troopData = new List<TroopData>();
    public static TroopData myselfTroopData = new TroopData();
    public static TroopData enemyTroopData = new TroopData();
    public static TroopData GetMyselfTroopData()
    {
        return myselfTroopData;
    }

    public static TroopData GetEnemyTroopData()
    {
        return enemyTroopData;
    }

    public static void InitBattleSceneTroopData()
    {
    }

    static void InitHeroData(TroopData troopData)
    {
    }

    /// <summary>
    /// True when the chosen side's hero SP covers the Cost of the skill in slot indexCommandSkill
    /// of unit index. A missing unit, a slot past the list end, a skill the table does not resolve,
    /// or a tag other than the two side tags each give false. It reads heroData.CurSp, while CostSp
    /// pays from the troop's own CurSp.
    /// </summary>
    public static bool IsSpEnough(int index, int indexCommandSkill, string tag)
    {
        if (tag == Global.TAG_MYSELF)
        {
            if (!TroopInfo.GetMyselfTroopData().m_ArmyUnitMap.ContainsKey(index))
            {
                //无单位;
                return false;
            }
            if (indexCommandSkill >= TroopInfo.GetMyselfTroopData().m_ArmyUnitMap[index].commandSkillIdList.Count)
            {
                return false;
            }
            Tab_Skill tab = TableManager.GetSkillByID(TroopInfo.GetMyselfTroopData().m_ArmyUnitMap[index].commandSkillIdList[indexCommandSkill]);
            if (tab != null)
            {
                if(TroopInfo.GetMyselfTroopData().heroData.CurSp >= tab.Cost)
                    return true;
            }
        }
        else if (tag == Global.TAG_ENEMY)
        {
            if (!TroopInfo.GetEnemyTroopData().m_ArmyUnitMap.ContainsKey(index))
            {
                //无单位;
                return false;
            }
            if (indexCommandSkill >= TroopInfo.GetEnemyTroopData().m_ArmyUnitMap[index].commandSkillIdList.Count)
            {
                return false;
            }
            Tab_Skill tab = TableManager.GetSkillByID(TroopInfo.GetEnemyTroopData().m_ArmyUnitMap[index].commandSkillIdList[indexCommandSkill]);
            if (tab != null)
            {
                if (TroopInfo.GetEnemyTroopData().heroData.CurSp >= tab.Cost)
                    return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Own side only: true when hero SP is at least half the skill Cost. For example, Cost 30 needs
    /// SP 15 or more; the 2f divisor keeps the half fractional, so Cost 25 needs 12.5.
    /// </summary>
    public static bool IsMySpHalf(int index, int indexCommandSkill)
    {
        if (!TroopInfo.GetMyselfTroopData().m_ArmyUnitMap.ContainsKey(index))
        {
            //无单位;
            return false;
        }
        if (indexCommandSkill >= TroopInfo.GetMyselfTroopData().m_ArmyUnitMap[index].commandSkillIdList.Count)
        {
            return false;
        }
        Tab_Skill tab = TableManager.GetSkillByID(TroopInfo.GetMyselfTroopData().m_ArmyUnitMap[index].commandSkillIdList[indexCommandSkill]);
        if (tab != null)
        {
            if (TroopInfo.GetMyselfTroopData().heroData.CurSp >= tab.Cost/2f)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the skill's Cost, and through sliderValue the Cost divided by the hero's m_spMax,
    /// for the own side only. Both stay -1 when the tag is not TAG_MYSELF, the unit is missing, its
    /// count is 0 or less, the slot is out of range, or the table has no such skill.
    /// </summary>
    public static float SkillSP(int index, int indexCommandSkill, string tag, out float sliderValue)
    {
        float value= -1;
        sliderValue = -1;
        if (tag == Global.TAG_MYSELF)
        {
            if (TroopInfo.GetMyselfTroopData().m_ArmyUnitMap.ContainsKey(index)
               && TroopInfo.GetMyselfTroopData().m_ArmyUnitMap[index].commandSkillIdList.Count > indexCommandSkill
               && TroopInfo.GetMyselfTroopData().m_ArmyUnitMap[index].num > 0)
            {
                Tab_Skill tab = TableManager.GetSkillByID(
                    TroopInfo.GetMyselfTroopData().m_ArmyUnitMap[index].commandSkillIdList[indexCommandSkill]);
                if (tab != null)
                {
                    sliderValue = tab.Cost / TroopInfo.GetMyselfTroopData().heroData.m_spMax;
                    value = tab.Cost;
                }
            }
        }

        return value;
    }

    /// <summary>
    /// Spends the Cost from the side's troop SP only when the full Cost is available, so the result
    /// never needs the setter's lower clamp. For example, SP 50 with Cost 30 leaves 20 and returns
    /// true, while SP 20 returns false and spends nothing. Lookup failures give false as in
    /// IsSpEnough.
    /// </summary>
    public static bool CostSp(int index, int indexCommandSkill, string tag)
    {
        if (tag == Global.TAG_MYSELF)
        {
            if (!TroopInfo.GetMyselfTroopData().m_ArmyUnitMap.ContainsKey(index))
            {
                //无单位;
                return false;
            }
            if (indexCommandSkill >= TroopInfo.GetMyselfTroopData().m_ArmyUnitMap[index].commandSkillIdList.Count)
            {
                return false;
            }
            Tab_Skill tab = TableManager.GetSkillByID(TroopInfo.GetMyselfTroopData().m_ArmyUnitMap[index].commandSkillIdList[indexCommandSkill]);
            if (tab != null)
            {
                if (TroopInfo.GetMyselfTroopData().CurSp >= tab.Cost)
                {
                    TroopInfo.GetMyselfTroopData().CurSp -= tab.Cost;
                    return true;
                }
            }
        }
        else if (tag == Global.TAG_ENEMY)
        {
            if (!TroopInfo.GetEnemyTroopData().m_ArmyUnitMap.ContainsKey(index))
            {
                //无单位;
                return false;
            }
            if (TroopInfo.GetEnemyTroopData().m_ArmyUnitMap[index].commandSkillIdList.Count <= indexCommandSkill)
            {
                return false;
            }
            Tab_Skill tab = TableManager.GetSkillByID(TroopInfo.GetEnemyTroopData().m_ArmyUnitMap[index].commandSkillIdList[indexCommandSkill]);
            if (tab != null)
            {
                if (TroopInfo.GetEnemyTroopData().CurSp >= tab.Cost)
                {
                    TroopInfo.GetEnemyTroopData().CurSp -= tab.Cost;
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Scans the units with a positive count for one whose command list contains skillId, then
    /// casts through the index overload. Only the first match is tried, and its result is returned
    /// as is. Team flags other than Myself and Enemy give false.
    /// </summary>
    public static bool UseCommandSkill(int skillId, TeamFlag teamFlag)
    {
        TroopData troop = teamFlag == TeamFlag.Myself ? GetMyselfTroopData() : (teamFlag == TeamFlag.Enemy ? GetEnemyTroopData() : null);
        if (troop != null)
        {
            foreach (var unit in troop.m_ArmyUnitMap)
            {
                if (unit.Value.num <= 0)
                    continue;
                for (int i = 0; i < unit.Value.commandSkillIdList.Count; ++i)
                {
                    if (unit.Value.commandSkillIdList[i] == skillId)
                    {
                        return UseCommandSkill(unit.Key, i, teamFlag);
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Casts one command skill. It returns false if there is no active battle, the battle has
    /// ended, the shared cooldown is running, or CostSp cannot pay. Otherwise it starts the
    /// cooldown, tells every matching actor to cast slot indexCommand, and passes the unit and slot
    /// to Spawner.
    /// </summary>
    public static bool UseCommandSkill(int index, int indexCommand, TeamFlag teamFlag)
    {
        if (BattleScene.Active == null)
            return false;
        if (BattleScene.Active.BattleHasEnded())
            return false;

        List<Actor> actors = new List<Actor>();
        int unitId = 0;
        string unitTag = string.Empty;
        if (teamFlag == TeamFlag.Myself)
        {
            actors = BattleScene.Active.MyselfActors;
            // The map indexer throws when index is not a key, so callers must pass an index
            // present in the troop; the key check inside CostSp runs only later.
            unitId = GetMyselfTroopData().m_ArmyUnitMap[index].id;
            unitTag = Global.TAG_MYSELF;
			// The own-side cast counter is raised here, before the cooldown and SP checks, so
			// attempts that then fail are counted as well.
			if (BattleScene.Active) 
			{
				BattleScene.Active.BattleCommandSkillCount++;
			}
        }
        else if (teamFlag == TeamFlag.Enemy)
        {
            actors = BattleScene.Active.EnemyActors;
            unitId = GetEnemyTroopData().m_ArmyUnitMap[index].id;
            unitTag = Global.TAG_ENEMY;
        }

        bool enabled = true;
        if (!enabled)
            return false;

        if (commandSkillCD > 0)              //指挥技能CD时间内不能释放
        {
            return false;
        }

        if (!CostSp(index, indexCommand, unitTag))
        {
            return false;
        }

        // The cooldown starts only after SP has been paid, so a refused cast leaves both SP and
        // the cooldown as they were.
        commandSkillCD = DataTables.GameConst.publicCommandSkillCD;

		// Every actor of that side whose m_npcUnitAttributId equals the unit's id casts the same
		// slot. If no actor matches, the cast still counts as paid and the method returns true.
		foreach(Actor act in actors)
		{
			if(unitId == act.m_npcUnitAttributId)
			{
                act.m_aiManager.UseCommandSkill(indexCommand);
			}
		}

        //触发技能的动画表演
        if (Spawner.Active)
        {
            // Spawner gets the delay from GameConst, the unit id, the side tag and the slot, and
            // its CommandSkillTimerUpdate flag is cleared.
            Spawner.Active.CommandSkillTimer = DataTables.GameConst.CommandSkillMaxDelay;
            Spawner.Active.CommandSkillTimerUpdate = false;
            Spawner.Active.CommandSkillUnitId = unitId;
            Spawner.Active.CommandSkillUnitTag = teamFlag == TeamFlag.Myself ? Global.TAG_MYSELF : Global.TAG_ENEMY; 
            Spawner.Active.CommandSkillIndex = indexCommand;
        }
		return true;
    }

    /// <summary>
    /// Returns the skill id in slot indexCommand of the chosen side's unit. A missing unit, a slot
    /// past the list end, or a flag other than Myself and Enemy gives Global.INVALID_SKILL_ID. A
    /// negative slot passes the range check here and throws from the list indexer.
    /// </summary>
    public static int GetCommandSkillId(int index, int indexCommand, TeamFlag teamFlag)
    {
        if (teamFlag == TeamFlag.Myself)
        {
            TroopData troop = GetMyselfTroopData();
            if (!troop.m_ArmyUnitMap.ContainsKey(index))
            {
                return Global.INVALID_SKILL_ID;
            }
            if (indexCommand >= troop.m_ArmyUnitMap[index].commandSkillIdList.Count)
            {
                return Global.INVALID_SKILL_ID;
            }
            return troop.m_ArmyUnitMap[index].commandSkillIdList[indexCommand];
        }
        else if (teamFlag == TeamFlag.Enemy)
        {
            TroopData troop = GetEnemyTroopData();
            if (!troop.m_ArmyUnitMap.ContainsKey(index))
            {
                return Global.INVALID_SKILL_ID;
            }
            if (indexCommand >= troop.m_ArmyUnitMap[index].commandSkillIdList.Count)
            {
                return Global.INVALID_SKILL_ID;
            }
            return troop.m_ArmyUnitMap[index].commandSkillIdList[indexCommand];
        }


        return Global.INVALID_SKILL_ID;
    }

    /// <summary>
    /// Hero SP of the side named by tag, and 0 for any other tag, so a result of 0 cannot tell an
    /// unknown tag from a hero with no SP.
    /// </summary>
    public static float GetHeroSpByTag(string tag)
    {
        if (tag == Global.TAG_MYSELF)
        {
            return GetMyselfTroopData().heroData.CurSp;
        }
        else if (tag == Global.TAG_ENEMY)
        {
            return GetEnemyTroopData().heroData.CurSp;
        }
        return 0;
    }
}
