/// <summary>
/// NPC逃跑的目标，值即RegionEvent表NpcDisappear事件的第二个参数
/// </summary>
public enum NpcDisappearMoveTarget
{
    /// <summary>
    /// The values are explicit, so reordering the members keeps table numbers valid.
    /// </summary>
    Left = 0,
    Right = 1,
    Far = 2,
    Near = 3,
}
