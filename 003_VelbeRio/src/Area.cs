/*
 * Holds one level area's event queues and its state as it moves through Sleep, Wait, Active and
 * Close. The constructor reads two region event list ids from the table and builds a pre-process
 * queue and a trigger queue. An area with both queues empty starts Close. Events run one at a time
 * from the head of a queue: DoEvent runs the first pre event, else the first trigger event (only
 * while Active), else closes the area. FinishCurrentEvent is the continuation that steps to the
 * next event. Closing can hand the current area over to AreaManager when the hero is already past
 * the next area's left edge.
 */
using UnityEngine;
using System.Collections.Generic;
using VelbeRio.Table;

public class Area
{
    /// <summary>
    /// NaN until CalculateActivityScope fills it from the move-area transform; it stays NaN when
    /// the constructor gets no transform.
    /// </summary>
    private float leftLimit = float.NaN;
    public float LeftLimit
    {
        get { return leftLimit; }
    }

    private float rightLimit = float.NaN;
    public float RightLimit
    {
        get { return rightLimit; }
    }

    /// <summary>
    /// Set the first time a trigger event runs; Areas.IsCurrentAreaHasTrigger reads it so that
    /// touching a trigger collider again does not restart the trigger queue.
    /// </summary>
    private bool hasTrigger = false;
    public bool HasTrigger
    {
        get { return hasTrigger; }
    }

    public Area(int regionFront,int regionTrigger,string areaName,Transform moveAreaTrans)
    {
        Name = areaName;
        State = AreaState.Sleep;
        SetAreaLimit(moveAreaTrans);
        SetEvents(regionFront,regionTrigger);
        // Checked after SetEvents has filled both queues; an area with nothing to run is closed at
        // once, and Areas.SetAllAreaSleep leaves it Close.
        if(WaitForPreEvents.Count == 0 && WaitForTriggerEvents.Count == 0)
        {
            State = AreaState.Close;
        }
    }

    private void SetAreaLimit(Transform moveAreaTrans)
    {
        if (moveAreaTrans)
        {
            leftLimit = float.NaN;
            rightLimit = float.NaN;

            // Both limits are reset to NaN, then passed by reference to be filled from the
            // move-area object.
            GlobalFunction.CalculateActivityScope(moveAreaTrans.gameObject, ref leftLimit, ref rightLimit);
        }
    }

    private void SetEvents(int regionFront, int regionTrigger)
    {
        WaitForPreEvents = new List<EventQueue>();
        WaitForTriggerEvents = new List<EventQueue>();

        WaitForPreEvents = GetEvents(regionFront,EventQueueType.PreProcess);
        WaitForTriggerEvents = GetEvents(regionTrigger,EventQueueType.Trigger);
        // With no pre events the area counts as pre-finished at once; otherwise
        // CheckIsNeedSetPreFinish sets this later, once the queue is drained.
        IsPreEventsFinish = (WaitForPreEvents.Count == 0);
    }

    /// <summary>
    /// A missing table row gives an empty list, and zero ids are skipped as empty slots; for
    /// example, ids 101, 0, 102 give two events in that order.
    /// </summary>
    private List<EventQueue> GetEvents(int regionEventListId, EventQueueType queueType)
    {
        Tab_RegionEventList regionEventListTab = TableManager.GetRegionEventListByID(regionEventListId);

        List<EventQueue> eventsList = new List<EventQueue>();

        if (regionEventListTab != null)
        {
            for (int i = 0; i < regionEventListTab.GetEventCount(); i++)
            {
                int eventId = regionEventListTab.GetEventbyIndex(i);

                if (eventId == 0)
                {
                    continue;
                }

                eventsList.Add(new EventQueue(eventId, queueType));
            }
        }
        return eventsList;
    }

    public bool IsPreEventsFinish { get; set; }
    public List<EventQueue> WaitForPreEvents { get; set; }
    public List<EventQueue> WaitForTriggerEvents { get; set; }
    public AreaTypeEnum AreaType { get; set; }
    public AreaState State { get; set; }
    public string Name { get; set; }

    /// <summary>
    /// Substring test on the lower-cased name, tried in the order Start, Normal, Special; any other
    /// name becomes End. "Area_Normal2" gives Normal, and a name holding both "start" and "normal"
    /// gives Start.
    /// </summary>
    public void SetAreaTypeByName(string areaName)
    {
        string lowName = areaName.ToLower();
        if (lowName.Contains(AreaTypeEnum.Start.ToString().ToLower()))
        {
            AreaType = AreaTypeEnum.Start;

        }
        else if (lowName.Contains(AreaTypeEnum.Normal.ToString().ToLower()))
        {

            AreaType = AreaTypeEnum.Normal;
        }
        else if (lowName.Contains(AreaTypeEnum.Special.ToString().ToLower()))
        {
            AreaType = AreaTypeEnum.Special;

        }
        else
        {
            AreaType = AreaTypeEnum.End;
        }
    }

    /// <summary>
    /// Only a Wait or Active area is closed; a Sleep or already-closed area is left unchanged and
    /// no handover check runs.
    /// </summary>
    private void SetAreaClose()
    {
        if (State == AreaState.Wait || State == AreaState.Active)
        {
            State = AreaState.Close;

            CheckPlayerHasEnterNextArea();
        }
    }

    /// <summary>
    /// The next area is the one after this in the AreaManager list. If it is Sleep, it becomes
    /// current only when the hero's z is below its LeftLimit, since larger Z is further left. For
    /// example, with LeftLimit 40 and the hero at z 35, the area switches. A next area that is
    /// already Close becomes current at once.
    /// </summary>
    private void CheckPlayerHasEnterNextArea()
    {
        if (Spawner.Active && AreaManager.Active)
        {
            Actor heroActor = Spawner.Active.GetHeroActor();
            if (heroActor)
            {
                List<Area> allAreas = AreaManager.Active.GetAreaList();
                int thisIndex = allAreas.IndexOf(this);

                if (thisIndex >= 0 && allAreas.Count > thisIndex + 1)
                {
                    Area nextArea = allAreas[thisIndex + 1];
                    if (nextArea.State == AreaState.Sleep)
                    {
                        if (heroActor.transform.position.z < nextArea.LeftLimit)
                        {
                            AreaManager.Active.SetCurrentArea(nextArea.Name);
                        }
                    }
                    else if (nextArea.State == AreaState.Close)
                    {
                        AreaManager.Active.SetCurrentArea(nextArea.Name);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The event is run and then removed from its queue by reference, so it stays at the head while
    /// Do executes.
    /// </summary>
    private void DoEvent(EventQueue oneEvent, EventQueueType queueType)
    {
        if (oneEvent != null)
        {
            oneEvent.Do();
            switch (queueType)
            {
                case EventQueueType.PreProcess:
                    WaitForPreEvents.Remove(oneEvent);
                    break;
                case EventQueueType.Trigger:
                    WaitForTriggerEvents.Remove(oneEvent);
                    break;
                default:
                    //什么都不做
                    break;
            }
        }
        else
        {
            Debug.LogError("event is null");
        }
    }

    /// <summary>
    /// Runs at most one event per call. Pre events run whatever the state. Trigger events wait
    /// until the area is Active, and if both queues are empty the area closes. The next event runs
    /// only when FinishCurrentEvent is called again.
    /// </summary>
    public void DoEvent()
    {
        if (WaitForPreEvents.Count > 0)
        {
            DoEvent(WaitForPreEvents[0], EventQueueType.PreProcess);
        }
        else
        {
            if (WaitForTriggerEvents.Count > 0)
            {
                if (State == AreaState.Active)
                {
                    DoEvent(WaitForTriggerEvents[0], EventQueueType.Trigger);

                    if (!hasTrigger)
                    {
                        hasTrigger = true;
                    }
                }
            }
            else
            {
                SetAreaClose();
            }
        }
    }

    /// <summary>
    /// A closed area ignores the call. Otherwise, pre-finished is marked first so that
    /// IsCurrentAreaHasPreEvents sees the drained queue before the next event starts.
    /// </summary>
    public void FinishCurrentEvent()
    {
        if (State != AreaState.Close)
        {
            CheckIsNeedSetPreFinish();
            DoEvent();
        }
    }

    private void CheckIsNeedSetPreFinish()
    {
        if (WaitForPreEvents.Count == 0)
        {
            IsPreEventsFinish = true;
        }
    }
}
