/*
 * Holds one side's battle state: a hero record, extra hero records, a per-index map of army units
 * with their counts, and an SP value that is clamped on every write through CurSp. Unit counts are
 * only read or changed for indexes already in the map, and nothing in this class adds entries.
 * Clear empties the name, heroes and units so the same instance can hold a new troop, but it
 * leaves the SP value unchanged.
 */
using System.Collections.Generic;
using ProtoBuf;
using static DataTables;
using UnityEngine;
using VelbeRio.Table;

public class TroopData
{
    public string                               troopName;
    public HeroAttributeData                    heroData = new HeroAttributeData();
    public List<HeroAttributeData>              heroDataList = new List<HeroAttributeData>();   //随机关卡专用
    /// <summary>
    /// Storage behind CurSp; writing FloatValue directly skips the clamp in the CurSp setter.
    /// </summary>
    public EncodeFloatValue                     m_currSp = new EncodeFloatValue();
    public Dictionary<int, Unit>                m_ArmyUnitMap = new Dictionary<int, Unit>();

    public float CurSp
    {
        get
        {
            return m_currSp.FloatValue;
        }

        set
        {
            // Clamps to 0..Global.ArmyDefaultMaxSp. With a max of 100, setting 120 stores 100 and
            // setting -5 stores 0. The subtraction in TroopInfo.CostSp also passes through here.
            if (value < 0)
                value = 0;
            else if (value > Global.ArmyDefaultMaxSp)
                value = Global.ArmyDefaultMaxSp;
            m_currSp.FloatValue = value;
        }
    }

    /// <summary>
    /// Adds num to an existing unit's count; num may be negative, and there is no lower bound.
    /// Returns false and changes nothing when index is absent.
    /// </summary>
    public bool AddUnitNum(int index, int num)
    {
        if (m_ArmyUnitMap.ContainsKey(index))
        {
            m_ArmyUnitMap[index].num += num;
            return true;
        }
        else
        {
            return false;
        }
    }

    public int GetUnitNum(int index)
    {
        if (m_ArmyUnitMap.ContainsKey(index))
        {
            return m_ArmyUnitMap[index].num;
        }
        else
        {
            return 0;
        }
    }

    public int GetUnitTotalNum()
    {
        int total = 0;
        foreach (var unit in m_ArmyUnitMap)
        {
            total += unit.Value.num;
        }
        return total;
    }

    public void Clear()
    {
        troopName = string.Empty;
        heroData.Clear();
        heroDataList.Clear();
        m_ArmyUnitMap.Clear();
    }
}
