/// <summary>
/// 道具类型，值即Item表的Type（5被动技能，UISkill同样以Type 5识别被动技能）
/// </summary>
public enum EquipItemType
{
    P_SKILL = 5,
}
