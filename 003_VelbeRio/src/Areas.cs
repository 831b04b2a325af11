/*
 * Holds the level's Area objects in scene order and applies name-keyed state changes and event
 * runs to them. CreateAreas maps each area GameObject to region event list ids by a type keyword
 * in its name, counting Normal and Special areas separately so the nth one gets the nth table
 * column. It then inserts a WinShow event after the last enemy refresh or check event. State
 * changes go through SetAreaStateByName, which never changes a Close area. Event runs are gated:
 * pre events need Wait and trigger events need Active. Lookups by an unknown name log an error and
 * return fallback values.
 */
using System.Collections.Generic;
using UnityEngine;
using VelbeRio.Table;

public class Areas
{
	public List<Area> AllAreas { get; set; }
    public bool IsAllAreaEventsProcessOver { get; set; }

	public Areas()
    {
        AllAreas = new List<Area>();
        IsAllAreaEventsProcessOver = false;
	}

    /// <summary>
    /// A Close area is skipped, because it had no events at construction or has drained them.
    /// </summary>
    public void SetAllAreaSleep()
    {
        if (AllAreas.Count == 0)
        {
            return;
        }

        for (int i = 0; i < AllAreas.Count; i++)
        {
            //有可能level里已经没有某个area里的事件，直接Close了
            if (AllAreas[i].State == AreaState.Close)
            {
                continue;
            }
            AllAreas[i].State = AreaState.Sleep;
        }

    }

    /// <summary>
    /// Needs at least one area, since AllAreas[0] is read directly.
    /// </summary>
    public void SetFirstAreaWait()
    {
        SetAreaStateByName(AllAreas[0].Name, AreaState.Wait);
    }

    /// <summary>
    /// Returns null when there are no area objects or the setting id has no table row. Objects
    /// without a move-area child are logged and skipped, so AllAreas can be shorter than areasObj
    /// but keeps its order, and that order defines which area is next.
    /// </summary>
    public static Areas CreateAreas(int regionEventSettingId, List<GameObject> areasObj,string MoveAreaObjName)
    {
        if (areasObj == null || areasObj.Count == 0)
        {
            Debug.LogError("not find areas in scene!");
            return null;
        }
        Tab_RegionEventSetting settingTab = TableManager.GetRegionEventSettingByID(regionEventSettingId);
        if (settingTab == null)
        {
            Debug.LogError("wrong regionEventSettingId:" + regionEventSettingId);
            return null;
        }
        Areas areasT = new Areas();
        int normalIndex = 0;
        int specialIndex = 0;
        for (int i = 0; i < areasObj.Count; i++)
        {

            Transform moveAreaTran = areasObj[i].transform.FindChild(MoveAreaObjName);

            if (moveAreaTran)
            {
                    int regionFront = 0;
                    int regionTrigger = 0;
                    // The counters are passed by reference so each Normal or Special object takes
                    // the next column. For objects Start, Normal_a, Special_x, Normal_b, the
                    // Normal indexes are 0 and 1 and the Special index is 0.
                    GetRegionEventListIdByName(settingTab, areasObj[i].name, ref regionFront, ref regionTrigger, ref normalIndex, ref specialIndex);

                    Area areaT = new Area(regionFront, regionTrigger, areasObj[i].name, moveAreaTran);
                    areasT.AllAreas.Add(areaT);
            }
            else
            {
                Debug.LogError("not find move area obj");
            }
        }

        //最后一个有刷怪的区域，刷怪后增加一个事件，内容是显示UIInScene：WinShow
        AddWinShowEventAfterLastRefreshNpcEvent(areasT.AllAreas);
        
        return areasT;
    }

    /// <summary>
    /// Looks only at areas still open after construction and picks the last one, in list order,
    /// that has a refresh or check event. WinShow goes right after the last such event in its
    /// trigger queue or, failing that, its pre queue. For example, trigger events A, Refresh, B
    /// become A, Refresh, WinShow, B.
    /// </summary>
    static private void AddWinShowEventAfterLastRefreshNpcEvent(List<Area> list)
    {
        //取出有事件的接触触发点
        List<Area> haveEventAreas = new List<Area>();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].State != AreaState.Close)
            {
                haveEventAreas.Add(list[i]);
            }
        }
   
        //取出有刷怪事件的有事件的区域
        List<Area> haveRefreshAreas = new List<Area>();
        for (int i = 0; i < haveEventAreas.Count; i++)
        {
            Area area = haveEventAreas[i];

            if (CheckHasRefreshNpcOrCheckNpcEvent(area))
            {
                haveRefreshAreas.Add(area);
            }
        }

        if (haveRefreshAreas.Count>0)
        {
            //获取最后一个有刷怪或者检测怪的事件
            Area lastHaveRefreshAndCheckNpcArea = haveRefreshAreas[haveRefreshAreas.Count - 1];
            int lastRefreshNpcIndex = -1;
            lastRefreshNpcIndex = lastHaveRefreshAndCheckNpcArea.WaitForTriggerEvents.FindLastIndex(s => s.IsRefreshNpcOrCheckNpc());
            if (lastRefreshNpcIndex>-1)
            {
                lastHaveRefreshAndCheckNpcArea.WaitForTriggerEvents.Insert(lastRefreshNpcIndex+1, new EventQueue(EventTypeEnum.WinShowOnlyByCode));
            }
            else
            {
                lastRefreshNpcIndex = lastHaveRefreshAndCheckNpcArea.WaitForPreEvents.FindLastIndex(s => s.IsRefreshNpcOrCheckNpc());
                if (lastRefreshNpcIndex>-1)
                {
                    lastHaveRefreshAndCheckNpcArea.WaitForPreEvents.Insert(lastRefreshNpcIndex + 1, new EventQueue(EventTypeEnum.WinShowOnlyByCode));

                }else
                {
                    Debug.LogError("lastRefreshNpcIndex == -1 is true");
                }
            }
        }
    }

    /// <summary>
    /// True if either queue holds at least one refresh or check event.
    /// </summary>
    static private bool CheckHasRefreshNpcOrCheckNpcEvent(Area find)
    {
        return find.WaitForPreEvents.Find(s => s.IsRefreshNpcOrCheckNpc()) != null || find.WaitForTriggerEvents.Find(s => s.IsRefreshNpcOrCheckNpc()) != null;
    }
    /// <summary>
    /// Each AreaTypeEnum value is tested as a lower-cased substring of the name, and the last
    /// matching value in enum order wins. A name with no keyword, or a null table or name, leaves
    /// both ids at the caller's values.
    /// </summary>
    static private void GetRegionEventListIdByName(Tab_RegionEventSetting settingTab, string areaName, ref int regionFront, ref int regionTrigger, ref int normalIndex, ref int specialIndex)
    {
        if (settingTab == null)
        {
            Debug.LogError("settingTab is null");
            return;
        }
        if (string.IsNullOrEmpty(areaName))
        {
            Debug.LogError("areaName is null");
            return;
        }
        //区域名称包含某个关键字，获取那个关键字
        bool has = false;
        AreaTypeEnum type = AreaTypeEnum.Start;
        foreach (AreaTypeEnum areaType in System.Enum.GetValues(typeof(AreaTypeEnum)))
        {
            if (areaName.ToLower().Contains(areaType.ToString().ToLower()))
            {
                type = areaType;
                has = true;
            }
        }
        if (!has)
        {
            Debug.LogError("areaName is wrong:" + areaName);
            return;
        }
        switch (type)
        {
            case AreaTypeEnum.Start:
                {
                    regionFront = settingTab.StartRegionFront;
                    regionTrigger = settingTab.StartRegionTrigger;
                    break;
                }
            case AreaTypeEnum.Normal:
                {
                    regionFront = settingTab.GetNormalRegionFrontbyIndex(normalIndex);
                    regionTrigger = settingTab.GetNormalRegionTriggerbyIndex(normalIndex);
                    // Only Normal areas advance this counter, so Special, Start and End areas do
                    // not shift the Normal columns.
                    normalIndex += 1;
                    break;
                }
            case AreaTypeEnum.Special:
                {

                    regionFront = settingTab.GetSpecialRegionFrontbyIndex(specialIndex);
                    regionTrigger = settingTab.GetSpecialRegionTriggerbyIndex(specialIndex);
                    specialIndex += 1;
                    break;

                }
            case AreaTypeEnum.End:
                {
                    regionFront = settingTab.EndRegionFront;
                    regionTrigger = settingTab.EndRegionTrigger;
                    break;
                }
            default:
                //什么都不做
                break;
        }
    }

    public void DoFirstAreaPreEvents()
    {
        if (AllAreas.Count > 0)
        {
            DoAreaPreEventsByName(AllAreas[0].Name);
        }
    }

    /// <summary>
    /// Runs one event at most. A Close area or an unknown name does nothing, pre events need Wait
    /// and trigger events need Active.
    /// </summary>
    private void DoAreaEventsByName(string name, bool isPreEvents)
    {
        Area area = GetAreaByName(name);

        if (area != null)
        {
            if (area.State == AreaState.Close)
            {
                return;
            }
            if (isPreEvents)
            {
                if (area.State != AreaState.Wait)
                {
                    return;
                }
            }
            else
            {
                if (area.State != AreaState.Active)
                {
                    return;
                }
            }

            area.DoEvent();
        }
    }

    public void DoAreaPreEventsByName(string name)
    {
        DoAreaEventsByName(name, true);
    }

    public void DoAreaTriggerEventsByName(string name)
    {
        DoAreaEventsByName(name, false);
    }

    public void SetAreaActiveByName(string areaName)
    {
        SetAreaStateByName(areaName, AreaState.Active);
    }

    /// <summary>
    /// Close is final here: an area once closed keeps that state whatever is requested.
    /// </summary>
    private void SetAreaStateByName(string areaName, AreaState areaState)
    {
        Area area = GetAreaByName(areaName);

        if (area != null)
        {
            if (area.State != AreaState.Close)
            {
                area.State = areaState;
            }
        }
    }

    public void SetAreaWaitByName(string areaName)
    {
        SetAreaStateByName(areaName, AreaState.Wait);
    }

    /// <summary>
    /// Closed areas and unknown names are ignored; otherwise the area steps to its next event.
    /// </summary>
    public void FinishCurrentEventInArea(string areaName)
    {
        Area area = GetAreaByName(areaName);
        if (area != null)
        {
            if (area.State == AreaState.Close)
            {
                return;
            }
            area.FinishCurrentEvent();
        }
    }

    /// <summary>
    /// True while the pre queue still has events, or after the last pre event was removed but
    /// before FinishCurrentEvent set IsPreEventsFinish. Returns false for an unknown name.
    /// </summary>
    public bool IsCurrentAreaHasPreEvents(string areaName)
    {
        Area area = GetAreaByName(areaName);

        if (area != null)
        {
            if (area.WaitForPreEvents.Count > 0)
            {
                return true;
            }

            return !area.IsPreEventsFinish;
        }
        return false;
    }

    /// <summary>
    /// Exact, case-sensitive match; with duplicate names the first in list order is returned. Null
    /// or empty names are logged.
    /// </summary>
    private Area GetAreaByName(string areaName)
    {
        if (string.IsNullOrEmpty(areaName))
        {
            Debug.LogError("area name is null");
            return null;
        }

        if (AllAreas.Count > 0)
        {
            Area findArea = AllAreas.Find(s => s.Name == areaName);

            if (findArea != null)
            {
                return findArea;
            }
        }

        return null;
    }

    public bool IsAreaHasClose(string areaName)
    {
        Area area = GetAreaByName(areaName);
        if (area != null)
        {
            if (area.State == AreaState.Close)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Only an Active area reports its own left limit; any other state falls back to the first
    /// area's. An unknown name gives float.MaxValue.
    /// </summary>
    public float GetAreaLeftLimit(string areaName)
	{
        Area area = GetAreaByName(areaName);
        if (area != null)
        {
            if (area.State == AreaState.Active)
            {
                return area.LeftLimit;
            }
            else
            {
                Area firstArea = AllAreas[0];
                if (firstArea != null)
                {
                    return firstArea.LeftLimit;
                }

                Debug.LogError("not find firstArea");
                return float.MaxValue;
            }
        }

        Debug.LogError("area is null:" + areaName);
        return float.MaxValue;

	}

    /// <summary>
    /// An open area reports its own right limit. A Close area reports the right limit of the next
    /// open area or, if all later areas are closed, of the last area. An unknown name gives
    /// float.MaxValue.
    /// </summary>
    public float GetCurrentAreaRightLimit(string areaName)
    {
        Area area = GetAreaByName(areaName);
        if (area != null)
        {
            if (area.State != AreaState.Close)
            {
                return area.RightLimit;
            }

            Area nextArea = GetNextNotCloseAreaOrLastArea(areaName);

            if (nextArea != null)
            {
                return nextArea.RightLimit;
            }

            return area.RightLimit;
        }
        Debug.LogError("area is null:" + areaName);
        return float.MaxValue;
    }

    /// <summary>
    /// Scans from the named area's own index onward and returns the first area not Close, or the
    /// last area if all are closed. Returns null when the name is missing or is the last area. For
    /// example, with states Close, Close, Sleep and index 0, it returns the area at index 2.
    /// </summary>
    public Area GetNextNotCloseAreaOrLastArea(string areaName)
    {
        if (string.IsNullOrEmpty(areaName))
        {
            Debug.LogError("area name is null");
            return null;
        }

        if (AllAreas.Count > 0)
        {
            int areaIndex = AllAreas.FindIndex(s => s.Name == areaName);
            Area firstNotCloseArea = null;
            if (areaIndex >= 0 && areaIndex + 1 < AllAreas.Count)
            {
                for (int i = 0; i < AllAreas.Count; i++)
                {
                    if (i < areaIndex)
                    {
                        continue;
                    }

                    if (AllAreas[i].State == AreaState.Close)
                    {
                        continue;
                    }

                    firstNotCloseArea = AllAreas[i];
                    break;
                }

                if (firstNotCloseArea == null)
                {
                    return AllAreas[AllAreas.Count - 1];
                }

                return firstNotCloseArea;
            }
        }
        return null;
    }

    /// <summary>
    /// An unknown name returns true, so TriggerCurrentArea does not start trigger events for it.
    /// </summary>
    public bool IsCurrentAreaHasTrigger(string areaName)
    {
        Area area = GetAreaByName(areaName);

        if (area != null)
        {
            return area.HasTrigger;
        }
        Debug.LogError("area is null:" + areaName);

        return true;
    }

    /// <summary>
    /// An unknown name returns true, which suppresses the go tip.
    /// </summary>
    public bool IsAreaHasActive(string areaName)
    {
        Area area = GetAreaByName(areaName);

        if (area != null)
        {
            return area.State == AreaState.Active;
        }
        Debug.LogError("area is null:" + areaName);

        return true;
    }
}
