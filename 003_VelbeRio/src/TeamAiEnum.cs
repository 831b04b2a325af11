/// <summary>
/// 队伍AI所属的一方
/// </summary>
public enum TeamFlag
{
    None,
    Myself,
    Enemy,
}

/// <summary>
/// 队伍AI模式
/// </summary>
public enum TeamAiMode
{
    None,
    Manual,
    AutoLoop,
}
