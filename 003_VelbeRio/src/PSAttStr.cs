/// <summary>
/// 被动技能的一条属性加成（"属性id|数值"）
/// </summary>
public class PSAttStr
{
    public Actor.ActorAttribute attID;
    public float attV;
}
