/// <summary>
/// 区域事件所在的队列
/// </summary>
public enum EventQueueType
{
    /// <summary>
    /// PreProcess is 0 and Trigger is 1 by declaration order, because neither sets a value.
    /// </summary>
    PreProcess,
    Trigger,
}

/// <summary>
/// 区域事件类型，值即RegionEvent表的EventType；WinShowOnlyByCode只由代码创建
/// </summary>
public enum EventTypeEnum
{
    /// <summary>
    /// Null is also the value an unset field of this type holds.
    /// </summary>
    Null = 0,
    RefreshNPC = 1,
    Talk = 2,
    Delay = 3,
    CloseRefresh = 4,
    Perform = 5,
    NpcDisappear = 6,
    ChangeUnitCamp = 7,
    CheckNpcCount = 8,
    WinShowOnlyByCode = 9,
}
