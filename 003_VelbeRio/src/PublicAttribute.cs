/// <summary>
/// Fixed lookups: every unit ID maps to Melee, and every resist check returns false whatever its
/// arguments.
/// </summary>
public class PublicAttribute
{
    public enum AttackType
    {
        None = 0,
        Melee,
        Range,
        Magic,
        Count,
    }

    public static AttackType GetAttackType(int unitId)
    {
        return AttackType.Melee;
    }

    public static bool CheckResist(int functionId, Actor accepter)
    {
        return false;
    }
}
