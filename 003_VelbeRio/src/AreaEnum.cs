/// <summary>
/// Enumerates area lifecycle states and area kinds, each with explicit values.
/// </summary>
public enum AreaState
{
    Sleep = 0,
    Wait = 1,
    Active = 2,
    Close = 3,
}

public enum AreaTypeEnum
{
    Start = 0,
    Normal = 1,
    Special = 2,
    End = 3,
}
