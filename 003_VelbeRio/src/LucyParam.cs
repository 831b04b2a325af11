/// <summary>
/// 礼包道具的类型参数
/// </summary>
public class LucyParam
{
    public enum ItemType
    {
        //Item表EquipEffectType：货币类（EquipEffectPro[0] 1金币 2钻石 3扫荡券 4体力）
        BUFFITEM_TYPE = 3,
        //Item表SaveType：被动技能
        PASSTIVE_TYPE = 4,
    }
}
