/// <summary>
/// 技能的通用规则参数
/// </summary>
public class CommonRule
{
    //Missile表IsReboundShot：1弹射
    public enum SkillBase_ReboundShot
    {
        Rebound = 1,
    }
}
