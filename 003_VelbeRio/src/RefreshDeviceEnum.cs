/// <summary>
/// 刷怪器状态
/// </summary>
public enum RefreshDeviceState
{
    /// <summary>
    /// These values are not table numbers; they follow declaration order from Check at 0, so
    /// inserting a member shifts every later state.
    /// </summary>
    Check,
    Refresh,
    End,
    Close,
}

/// <summary>
/// 刷怪检测类型，值即RefreshDevice表的CheckType
/// </summary>
public enum RefreshNpcCheckType
{
    /// <summary>
    /// Zero is also the default of an unset field, so an unset check type reads as None.
    /// </summary>
    None = 0,
    NpcAmount = 1,
    UnitCamp = 2,
    Number = 3,
    Type = 4,
}

/// <summary>
/// 刷怪出生点，值即RefreshDevice表的CreateStartPoint
/// </summary>
public enum NpcCreateStartPoint
{
    LeftOrRight = 0,
    RefreshPoint = 1,
}

/// <summary>
/// 出生方式，值即RefreshDevice表的CreateMode
/// </summary>
public enum NpcCreateMode
{
    MoveAtOnce = 0,
    MoveAfterPlayAnimation = 1,
}

/// <summary>
/// 出生后的移动方式，值即RefreshDevice表的MoveType
/// </summary>
public enum NpcBornMoveType
{
    Walk = 0,
    Run = 1,
    Jump = 2,
}

/// <summary>
/// 出生后的目标点，值即RefreshDevice表的CreateEndPoint
/// </summary>
public enum NpcCreateEndPoint
{
    /// <summary>
    /// Inplace is 0, so an unset end point reads as Inplace.
    /// </summary>
    Inplace = 0,
    NearPlayer = 1,
    NearEdgeOfScreen = 2,
}

/// <summary>
/// 刷怪编号的选取方式，值即RefreshDevice表的UnitSortType
/// </summary>
public enum NpcUnitSortType
{
    /// <summary>
    /// ByWeight is 0, the value an unset sort type holds.
    /// </summary>
    ByWeight = 0,
    BySort = 1,
    ByAmount = 2,
}

/// <summary>
/// 刷怪结束检测，值即RefreshDevice表的EndCheck
/// </summary>
public enum RefreshNpcEndCheck
{
    /// <summary>
    /// SpecifyAmount is 0, the value an unset end check holds.
    /// </summary>
    SpecifyAmount = 0,
    SpecifyRound = 1,
    SpecifyUnitCampAndNumberDieAmount = 2,
    SpecifyUnitCampAndTypeDieAmount = 3,
    DurationOvertime = 4,
}

/// <summary>
/// 刷怪器关闭检测，值即RefreshDevice表的CloseCheck
/// </summary>
public enum RefreshNpcCloseCheck
{
    /// <summary>
    /// End is 0, so an unset close check reads as End.
    /// </summary>
    End = 0,
    EndAndCreateNpcAllDie = 1,
    SpecifyUnitCampAndNumberDieAmount = 2,
    SpecifyUnitCampAndTypeDieAmount = 3,
}

/// <summary>
/// 区域事件完成检测，值即RefreshDevice表的EventFinishCheck
/// </summary>
public enum RefreshNpcEventFinishCheck
{
    /// <summary>
    /// NRound is 0, the value an unset finish check holds.
    /// </summary>
    NRound = 0,
    NSecond = 1,
    End = 2,
    Close = 3,
}
