/// <summary>
/// 物体显示的平台
/// </summary>
public enum ShowPlatformType
{
    NONE,
    ANDROID,
    IOS,
}
