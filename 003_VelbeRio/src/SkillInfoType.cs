/// <summary>
/// 技能秘籍列表：0主动技能 1被动技能
/// </summary>
public enum SkillInfoType
{
    InitiativeSkill = 0,
    PasstiveSkil = 1,
}
