/// <summary>
/// 服务器道具列表的种类
/// </summary>
public enum ItemInfoType
{
    MaterialItem,
    NormalItem,
    InitiativeItem,
    PasstiveItem,
}
