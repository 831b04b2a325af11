/*
 * Turns one region-event table row into an action and runs it on Do(), choosing by the row's event
 * type among the refresh, dialogue, area, battle and gate managers. The id constructor loads the
 * row and collects its non-zero parameters. The type-only constructor carries no row and serves
 * the win show. Most branches tell AreaManager to finish the current area event: at once, after a
 * delay, or later from elsewhere when EventFinish is 0. RefreshNPC and CheckNpcCount make no
 * finish call here.
 */
using UnityEngine;
using System.Collections.Generic;
using VelbeRio.Table;

public class EventQueue
{
    /// <summary>
    /// Event type read from the row, or given directly by the second constructor.
    /// </summary>
    private EventTypeEnum eventType;
    /// <summary>
    /// Row for this event; it stays null when the object is built from a type alone, and the
    /// WinShowOnlyByCode branch never reads it.
    /// </summary>
    private Tab_RegionEvent eventTab;
    /// <summary>
    /// Non-zero row parameters in table order, so index 0 is the first filled parameter, not
    /// necessarily the row's first slot.
    /// </summary>
    private List<int> paramList = new List<int>();
    public EventQueue(int eventId, EventQueueType queueType)
    {
        SetEventQueueValueByEventId(eventId);
    }

    /// <summary>
    /// Only WinShowOnlyByCode is accepted; any other type is logged and leaves eventType at its
    /// default value.
    /// </summary>
    public EventQueue(EventTypeEnum eventType)
    {
        if (eventType == EventTypeEnum.WinShowOnlyByCode)
        {
            this.eventType = eventType;
        }
        else
        {
            Debug.LogError("only use for WinShowOnlyByCode now");
        }
    }

    private void SetEventQueueValueByEventId(int eventId)
    {
        eventTab = TableManager.GetRegionEventByID(eventId);
        if (eventTab != null)
        {
            EventTypeEnum eventTypeEnum = (EventTypeEnum)eventTab.EventType;
            eventType = eventTypeEnum;
            // Zero parameters are dropped, e.g. parameters 0, 1002, 0 give a list holding only
            // 1002.
            for (int i = 0; i < eventTab.GetEventParCount(); i++)
            {
                int par = eventTab.GetEventParbyIndex(i);
                if (par == 0)
                {
                    continue;
                }
                paramList.Add(par);
            }
        }
        else
        {
            // With no row, eventTab stays null and paramList stays empty, so branches that go
            // through CheckParam do nothing.
            Debug.LogError("wrong eventId:" + eventId);
        }
    }

    /// <summary>
    /// Every event type goes through the single one-parameter dispatcher.
    /// </summary>
    public void Do()
    {
        //根据EventType不同，调用不同的方法。暂时先写一个方法，宏定义参数不同分发方法(方法里的函数调用不一定)

        EventActionWithOneParam();
    }

    private void EventActionWithOneParam()
    {
        // RefreshNPC, Talk and Delay use the filtered paramList. CloseRefresh, Perform,
        // NpcDisappear, ChangeUnitCamp and CheckNpcCount read the row slots directly, so a zero
        // there keeps its meaning.
        switch (eventType)
        {
            case EventTypeEnum.Null:
                break;
            case EventTypeEnum.RefreshNPC:
                if (CheckParam())
                {
                    int createId = paramList[0];
                    if (RefreshDeviceManager.Active)
                    {
                        RefreshDeviceManager.Active.CreateRefreshDevice(createId);
                    }
                }
                break;
            case EventTypeEnum.Talk:
                if (CheckParam())
                {
                    int talkId = paramList[0];
                    Tab_Dialogue dialogue = TableManager.GetDialogueByID(talkId);
                    if (dialogue != null)
                    {
                        // Type 1 opens the dialogue window, or hands the id to the one already
                        // shown; type 2 shows bubble text instead.
                        if (dialogue.Type == 1)
                        {
                            if (UIDialogue.Active == null)
                            {
                                GlobalFunction.GetUIManager().SetUIActive(UIType.Dialogue, talkId, (int)UIDialogue.ViewState.Normal);
                            }
                            else
                            {
                                UIDialogue.Active.InitDialogueMsg(talkId);
                            }
                        }
                        else if (dialogue.Type == 2)
                        { 
                            //skill talk (左右台词...)
                            GlobalFunction.CreateAndShowBubbleText(talkId);
                        }

                        //是否等此次对话结束暂停战斗
                        BattleScene.Active.IsFinishEventOnDialogueEnd = eventTab.EventFinish == 0;    
                        // With EventFinish 0 the battle finishes the event when the dialogue ends;
                        // any other value finishes it now with zero delay.
                        if (!BattleScene.Active.IsFinishEventOnDialogueEnd)
                        {
                            if (AreaManager.Active)
                            {
                                AreaManager.Active.InvokeFinishCurrentEventInArea(0);
                            }                                                        
                        }     
                    }
                }               
                break;
            case EventTypeEnum.Delay:
                if (CheckParam())
                {
                    // The first parameter is handed straight to AreaManager as the delay before
                    // the current event finishes.
                    int delayTime = paramList[0];
                    if (AreaManager.Active)
                    {
                        AreaManager.Active.InvokeFinishCurrentEventInArea(delayTime);
                    }                                        
                }
                break;
            case EventTypeEnum.CloseRefresh:
                // Reads slot 0 unfiltered: a positive id closes that one device, while 0 or less
                // closes every device.
                int refreshID = eventTab.GetEventParbyIndex(0);
                if (refreshID > 0)
                {
                    if (RefreshDeviceManager.Active)
                    {
                        RefreshDeviceManager.Active.CloseRefreshById(refreshID);
                    }                    
                }
                else//不填代表关闭全部
                {
                    if (RefreshDeviceManager.Active)
                    {
                        RefreshDeviceManager.Active.CloseAllRefresh();
                    }                    
                }
                break;
            case EventTypeEnum.Perform:
                //1为关闭，0为打开
                int openType = eventTab.GetEventParbyIndex(0);
                // A slot 0 value of 0 opens the performance and pauses the game; any other value
                // resumes it.
                OpenPerform(openType == 0);          
                break;
            case EventTypeEnum.NpcDisappear:
                //获得编号为nnpcNo的所有敌人
                int npcNo = eventTab.GetEventParbyIndex(0);      
                // Slot 1 is cast to a move-target enum, and its name is stored on each NPC below.
                NpcDisappearMoveTarget moveTargetEnum = (NpcDisappearMoveTarget)eventTab.GetEventParbyIndex(1);
                List<Actor> npcs = BattleScene.Active.GetNpcListByNumber((NpcNumber)npcNo);
                if (npcs != null && npcs.Count > 0)
                {
                    for (int i = 0; i < npcs.Count; ++i)
                    {                   
                        npcs[i].m_aiManager.SetRunAway();
                        npcs[i].m_NpcDisappearMoveTarget = moveTargetEnum.ToString();
                        // With EventFinish 0 each NPC is flagged so the event finishes once they
                        // all end running away; with 1 the event finishes right here.
                        npcs[i].m_allRunAwayFinishEvent = eventTab.EventFinish == 0;
                    }
                }

                if (eventTab.EventFinish == 1)
                {
                    // 此事件可直接完成,如果不直接完成则要等待所有敌人结束逃跑AI方法，对应 SetRunAwayFinish(int npcNumber)（仅NumberType=2时）
                    if (AreaManager.Active)
                    {
                        AreaManager.Active.InvokeFinishCurrentEventInArea(0);
                    }
                }
                break;
            case EventTypeEnum.ChangeUnitCamp:
                int campNum = eventTab.GetEventParbyIndex(0);
                int campSide = eventTab.GetEventParbyIndex(1);
                if (BattleScene.Active)
                {
                    // The camp change is only started, and the event is finished at once without
                    // waiting for it.
                    BattleScene.Active.BeginChangeUnitCampByNumber((NpcNumber)campNum, campSide);
                }

                if (AreaManager.Active)
                {
                    AreaManager.Active.InvokeFinishCurrentEventInArea(0);
                }
                break;
            case EventTypeEnum.CheckNpcCount:
                int npcNum = eventTab.GetEventParbyIndex(0);
                int num = eventTab.GetEventParbyIndex(1);
                if (BattleScene.Active)
                {
                    // Starts a survivor count check for the numbered group; this branch makes no
                    // finish call.
                    BattleScene.Active.BeginCheckSurviveNpcAmountByNumber((NpcNumber)npcNum, num);
                }
                break;
            case EventTypeEnum.WinShowOnlyByCode:
                if (Gate.Active)
                {
                    Gate.Active.StartWinShow();
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// True for the two types that make no finish call inside this class.
    /// </summary>
    public bool IsRefreshNpcOrCheckNpc()
    {
        return eventType == EventTypeEnum.RefreshNPC || eventType == EventTypeEnum.CheckNpcCount;
    }

    public string GetEventType()
    {
        return eventType.ToString();
    }

    //控制打开及关闭演出
    private void OpenPerform(bool isOpen)
    {
        // Pausing and resuming go through BattleScene, and the area event finishes in both cases.
        Debug.Log("need process OpenPerform");
        if (isOpen)
        {
            BattleScene.Active.GamePause();
        }
        else
        {
            BattleScene.Active.GameResume();
        }
        if (AreaManager.Active)
        {
            AreaManager.Active.InvokeFinishCurrentEventInArea(0);
        }
    }

    /// <summary>
    /// Logs and returns false on an empty list, so callers never index paramList[0] when no
    /// parameter was set.
    /// </summary>
    private bool CheckParam()
    {
        if (paramList.Count == 0)
        {
            Debug.LogError("paramList.Count==0");
            return false;
        }

        return true;
    }
}
