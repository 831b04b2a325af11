/// <summary>
/// 版本检查提示面板，从1开始，面板下标 = 值 - 1
/// </summary>
public enum TipsType
{
    IsCheakVersUpdate = 1,
    Loading = 2,
    PoorNetwork = 3,
    VersionUpdate = 4,
}
