/*
 * Scene component that owns the Areas of the current level and tracks which area is current by
 * name. Awake stores itself in the static Active and builds the areas from the level's region
 * event setting id and the AreasObj list. As the hero's collider crosses area colliders,
 * CheckEnterOtherArea moves the current area forward, which starts its pre events, and a collider
 * named with "trigger" activates its trigger events. FinishCurrentEventInArea advances the current
 * area's queue after each event. The class also clamps movement limits against MaxScopeObj and
 * offers helpers that make enemies die. SetCurrentArea, TriggerCurrentArea,
 * FinishCurrentEventInArea and the limit getters use m_areas without a null check, so Init must
 * have succeeded before they run.
 */
using UnityEngine;
using System.Collections.Generic;
using VelbeRio.Table;

public class AreaManager : MonoBehaviour 
{
    /// <summary>
    /// Name of the child under each area object whose bounds give that area's left and right
    /// limits.
    /// </summary>
    public const string MoveAreaObjName = "moveArea";
	/// <summary>
	/// Assigned in Awake; Area reads it to find the area list and to switch the current area.
	/// </summary>
	public static AreaManager Active;
    public List<GameObject> AreasObj;

    //firstArea
    private string m_currentArea = string.Empty;
    /// <summary>
    /// Read from the current gate in Init; 0 means no setting, and the areas are then left unbuilt.
    /// </summary>
    private int m_regionEventSettingId = 0;
    
    private Areas m_areas = null;

    public GameObject MaxScopeObj;

	void Awake()
    {
        Active = this;
        Init();
	}

    /// <summary>
    /// Leaves m_areas null when the setting id is 0 or CreateAreas fails. The current area starts
    /// as the first built area, which is still Sleep until BeginAreaProcess.
    /// </summary>
    private void Init()
    {
        m_regionEventSettingId = PlayerData.Inst.playerGate.RegionEventSettingId;
        if (m_regionEventSettingId == 0)
        {
            Debug.LogError("regionEventSettingId is 0");
            return;
        }
        m_areas = Areas.CreateAreas(m_regionEventSettingId, AreasObj,MoveAreaObjName);

        if (m_areas != null && m_areas.AllAreas.Count > 0)
        {
            m_currentArea = m_areas.AllAreas[0].Name;
        }
    }

    /// <summary>
    /// Retries Init when an earlier build left m_areas null.
    /// </summary>
    public void SetAllAreasSleep()
    {
        if (m_areas == null)
        {
            Init();
        }

        if (m_areas != null)
        {
            m_areas.SetAllAreaSleep();
        }
    }

    /// <summary>
    /// False when nothing was built. True only if every area is Close, which includes an empty
    /// list.
    /// </summary>
    public bool IsAllAreaClose()
    {
        if(m_areas != null)
        {
            List<Area> all = m_areas.AllAreas;
            for (int i = 0; i < all.Count; i++)
			{
                if (all[i].State != AreaState.Close)
                {
                    return false;
                }
			}
            return true;
        }

        return false;
    }

    /// <summary>
    /// The first area must be set to Wait first, because pre events only run for an area in Wait.
    /// </summary>
    public void BeginAreaProcess()
    {
        if (m_areas != null)
        {
            m_areas.SetFirstAreaWait();
            m_areas.DoFirstAreaPreEvents();
        }
    }

    /// <summary>
    /// Switches only once the current area is Close and the target is not. For example, if the hero
    /// touches "Normal2" while "Normal1" is still Active, nothing happens; once "Normal1" is Close,
    /// "Normal2" goes to Wait and its first pre event runs.
    /// </summary>
    private void EnterOtherArea(string areaName)
    {
        if (string.IsNullOrEmpty(areaName) || areaName == m_currentArea)
        {
            return;
        }

        //关卡开始时设了currentArea,currentArea是级别是sleep，Actor碰撞NextArea是不会进入该if；
        //但是一些快速跑特殊的区域可能Actor会连续进入两个区域
        if (m_areas != null && m_areas.IsAreaHasClose(m_currentArea))
        {
            if (m_areas.IsAreaHasClose(areaName))
            {
                return;
            }

            SetCurrentArea(areaName);
        }
    }

    /// <summary>
    /// Neither step changes a Close area: the state setter skips it and pre events run only in
    /// Wait.
    /// </summary>
    public void SetCurrentArea(string areaName)
    {
        m_currentArea = areaName;
        m_areas.SetAreaWaitByName(areaName);
        m_areas.DoAreaPreEventsByName(areaName);
    }

    /// <summary>
    /// Returns null rather than an empty list when there are no areas.
    /// </summary>
    public List<Area> GetAreaList()
    {
        if (m_areas != null && m_areas.AllAreas.Count>0)
        {
            return m_areas.AllAreas;
        }
        return null;
    }

    /// <summary>
    /// The area becomes Active first. Trigger events start here only when pre events are done and
    /// no trigger has run yet. If pre events are still pending, the Active state lets Area.DoEvent
    /// continue into the trigger queue once they drain.
    /// </summary>
    private void TriggerCurrentArea()
    {
        m_areas.SetAreaActiveByName(m_currentArea);

        if ((!m_areas.IsCurrentAreaHasPreEvents(m_currentArea)) && (!m_areas.IsCurrentAreaHasTrigger(m_currentArea)))
        {
            m_areas.DoAreaTriggerEventsByName(m_currentArea);
        }
    }

    public void CheckEnterOtherArea(Collider other,GameObject actor)
    {
#region 角色穿过区域
        // Only the hero tag on the area layer counts. The area name comes from the collider's
        // parent, so each area's colliders must be direct children of its area object.
        if ((other.gameObject.layer == Global.LAYER_AERA) && (actor.tag == Global.TAG_MYSELF))
        {
            GameObject a = other.transform.parent.gameObject;
            EnterOtherArea(a.name);

            string objName = other.gameObject.name;
            if (objName.Contains("trigger") && m_currentArea == a.name)
            {
                TriggerCurrentArea();
            }
        }
#endregion
    }

    /// <summary>
    /// Unity Invoke takes the delay in seconds and calls the method by its string name, so the name
    /// must match FinishCurrentEventInArea.
    /// </summary>
    public void InvokeFinishCurrentEventInArea(int delayTime)
    {
        Invoke("FinishCurrentEventInArea", delayTime);
    }
    /// <summary>
    /// 区域里处理时，检测是否完成自定义的Finish事件，完成碉检测状态，跳到下一个事件
    /// </summary>
    public void FinishCurrentEventInArea()
    {
        m_areas.FinishCurrentEventInArea(m_currentArea);
    }

    public string GetCurrentArea()
    {
        return m_currentArea;
    }

    /// <summary>
    /// Larger Z is further left, so the result is the smaller of the area's left limit and
    /// MaxScopeObj's left limit. For example, area 50 and scope 40 give 40. Returns NaN when
    /// MaxScopeObj is not set.
    /// </summary>
    public float GetAreaLeftLimit()
    {
        //判断值是否在区域的左右中间
        if (MaxScopeObj)
        {
            float maxScopeLeftLimit = float.NaN;
            float maxScopeRightLimit = float.NaN;
            GlobalFunction.CalculateActivityScope(MaxScopeObj, ref maxScopeLeftLimit, ref maxScopeRightLimit);

            if (maxScopeLeftLimit != float.NaN && maxScopeRightLimit != float.NaN)
            {
                float areaLeftLimit = GetCurrentAreaLeftLimitValue();
                if (areaLeftLimit > maxScopeLeftLimit) //这里大于是Z大的在往左
			    {
                    return maxScopeLeftLimit;
			    }
                return areaLeftLimit;
            }

        }
        else
        {
            Debug.LogError("MaxScopeObj is null");
        }
        return float.NaN;
    }

    public float GetCurrentAreaLeftLimitValue()
    {
        return m_areas.GetAreaLeftLimit(m_currentArea);
    }

    /// <summary>
    /// Returns the larger of the area's right limit and MaxScopeObj's right limit; for example,
    /// area -20 and scope -10 give -10. Returns NaN when MaxScopeObj is not set.
    /// </summary>
    public float GetCurrentAreaRightLimit()
    {
        //判断值是否在区域的左右中间
        if (MaxScopeObj)
        {
            float maxScopeLeftLimit = float.NaN;
            float maxScopeRightLimit = float.NaN;
            GlobalFunction.CalculateActivityScope(MaxScopeObj, ref maxScopeLeftLimit, ref maxScopeRightLimit);

            if (maxScopeLeftLimit != float.NaN && maxScopeRightLimit != float.NaN)
            {
                float areaRightLimit = m_areas.GetCurrentAreaRightLimit(m_currentArea);
                if (areaRightLimit < maxScopeRightLimit) //这儿小于是Z小的在往右
                {
                    return maxScopeRightLimit;
                }
                return areaRightLimit;
            }

        }
        else
        {
            Debug.LogError("MaxScopeObj is null");
        }
        return float.NaN;
    }

    /// <summary>
    /// Kills the first enemy in the battle scene's list, if there is one.
    /// </summary>
    public void TestNpcDie()
    {
        if (BattleScene.Active)
        {
            List<Actor> npcs = BattleScene.Active.EnemyActors;
            if (npcs.Count > 0)
            {
                npcs[0].ProcessTryToDie(false);
            }
        }
        else
        {
            Debug.Log("BattleScene.Active is null");
        }

    }

    public void NpcDieByType(int unitType)
    {
        Actor npc = GetNpcByType(unitType);
        if(npc != null)
            npc.ProcessTryToDie(false);
    }

    /// <summary>
    /// Returns the first enemy whose m_unitType matches. It returns null when none matches or no
    /// battle scene is active.
    /// </summary>
    static private Actor GetNpcByType(int unitType)
    {
        Actor findNpc = null;
        if (BattleScene.Active)
        {
            List<Actor> npcs = BattleScene.Active.EnemyActors;
            if (npcs.Count > 0)
            {
                findNpc = npcs.Find(s => s.m_unitType == unitType);
             
            }
        }
        else
        {
            Debug.Log("BattleScene.Active is null");
        }

        return findNpc;
    }

    /// <summary>
    /// Kills only the first enemy whose m_unitNumber equals the given string.
    /// </summary>
    public void NpcDieByNumber(string number)
    {
        Actor npc = null;
        if (BattleScene.Active)
        {
            List<Actor> npcs = BattleScene.Active.EnemyActors;
            if (npcs.Count > 0)
            {
                npc = npcs.Find(s => s.m_unitNumber == number);
                if (npc != null)
                {
                    npc.ProcessTryToDie(false);
                }
            }
        }
        else
        {
            Debug.Log("BattleScene.Active is null");
        }

    }

    /// <summary>
    /// The tip shows only while some area is still open and the current area is not Active. An
    /// unknown current name makes IsAreaHasActive return true, so no tip shows.
    /// </summary>
    public bool IsNeedShowGoTip()
    {
        if (IsAllAreaClose())
        {
            return false;
        }

        string currentArea = GetCurrentArea();
        if (m_areas == null || m_areas.IsAreaHasActive(currentArea))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// False once every area is Close; otherwise it defers to the per-area check on the current
    /// name.
    /// </summary>
    public bool IsCurrentAreaHasPreEvents()
    {
        if (IsAllAreaClose())
        {
            return false;
        }

        string currentArea = GetCurrentArea();
        return m_areas.IsCurrentAreaHasPreEvents(currentArea);
    }
}
