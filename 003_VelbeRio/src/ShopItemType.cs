/// <summary>
/// 商品类型，值即ShopItem表的ItemType，也是商店页签的序号（OpenShop(int)）
/// </summary>
public enum ShopItemType
{
    None = 0,
    HC = 1,
    Gold = 2,
    Strength = 3,
    SweepTicket = 4,
    /// <summary>
    /// Max is 5, one past SweepTicket.
    /// </summary>
    Max = 5,
}
