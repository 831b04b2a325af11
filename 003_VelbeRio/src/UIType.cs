/// <summary>
/// UI组id（UIManager.UIGroup.id）
/// </summary>
public static class UIType
{
    public const int Dialogue = 1;
    public const int EnterGate = 2;
    public const int UILevelSelect = 3;
    public const int Settlement = 4;
    public const int Skill = 5;
    public const int UIMain = 6;
    public const int UIReady = 7;
    public const int Tips = 8;
    /// <summary>
    /// The ids skip 9, 11, 12, 14 and 16, so they cannot serve as a dense array index.
    /// </summary>
    public const int Common_Item_Info = 10;
    public const int UIGift = 13;
    public const int UIShop = 15;
    public const int UIStory = 17;
}

/// <summary>
/// UI组id的另一种写法，值同UIType
/// </summary>
public static class UIDef
{
    /// <summary>
    /// Bound to the UIType constant, so a change there carries over here.
    /// </summary>
    public const int UIShop = UIType.UIShop;
}

/// <summary>
/// UI组id的另一种写法，值同UIType
/// </summary>
public enum UIInfo
{
    UIGIFT = UIType.UIGift,
}

public class UIDefine
{
    /// <summary>
    /// UI组id的另一种写法，值同UIType
    /// </summary>
    public enum E_UIName
    {
        Skill = UIType.Skill,
        /// <summary>
        /// HomeGameForm takes the UIReady id (7) and MainUI the UIMain id (6); casting a member to
        /// int yields that UIType value.
        /// </summary>
        HomeGameForm = UIType.UIReady,
        MainUI = UIType.UIMain,
        Tips = UIType.Tips,
    }
}
