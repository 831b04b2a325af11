/// <summary>
/// NPC在NpcTeam中的编号：N普通、E精英、B首领。
/// N1..N10 = 1..10，E1..E5 = 11..15，B1..B3 = 16..18（RefreshDevice按值减去前面的数量取下标）。
/// PermitX是Spawner预加载分类的分界，值同编号X；每个紧跟在同值的编号后面，ToString得到的仍是编号名。
/// </summary>
public enum NpcNumber
{
    None = 0,
    /// <summary>
    /// Numbering continues from the member before, so N1 is 1 and N9 after Permit8 is 9.
    /// </summary>
    N1,
    N2,
    N3,
    N4,
    N5,
    N6,
    N7,
    N8,
    Permit8 = N8,
    N9,
    N10,
    Permit10 = N10,
    E1,
    E2,
    Permit12 = E2,
    E3,
    E4,
    Permit14 = E4,
    E5,
    B1,
    Permit16 = B1,
    B2,
    Permit17 = B2,
    B3,
    /// <summary>
    /// MAX is 19, one past B3 at 18.
    /// </summary>
    MAX,
}
