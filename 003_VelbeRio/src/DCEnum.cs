/*
 * Defines analytics enums for gender, report mode, account type and task type, each value carrying
 * a Chinese Description attribute from System.ComponentModel.
 */
using System.ComponentModel;

public enum DCGender
{
    [Description("未知")]
    DC_UNKNOWN = 0,
    [Description("男")]
    DC_MALE = 1,
    [Description("女")]
    DC_FEMALE = 2
}

public enum DCReportMode
{
    /// <summary>
    /// DCReportMode and DCTaskType start at 1, so their default value 0 is not a named member.
    /// </summary>
    [Description("默认/active,newUser,session")]
    DC_DEFAULT = 1,
    [Description("ActivePack")]
    DC_AFTER_LOGIN = 2
}

public enum DCAccountType
{
    [Description("匿名")]
    DC_Anonymous = 0,
    [Description("注册帐号")]
    DC_Registered = 1,
    [Description("新浪微博")]
    DC_SianWeibo = 2,
    [Description("腾讯QQ")]
    DC_QQ = 3,
    [Description("腾讯微博")]
    DC_TencentWeibo = 4,
    [Description("九一帐号")]
    DC_ND91 = 5,
    /// <summary>
    /// Unlike AccountType, whose custom types start at 11, DC_Type1 is 6, so numeric casts between
    /// the two enums agree only up to DC_ND91.
    /// </summary>
    [Description("自定义帐号类型1")]
    DC_Type1 = 6,
    [Description("自定义帐号类型2")]
    DC_Type2 = 7,
    [Description("自定义帐号类型3")]
    DC_Type3 = 8,
    [Description("自定义帐号类型4")]
    DC_Type4 = 9,
    [Description("自定义帐号类型5")]
    DC_Type5 = 10,
    [Description("自定义帐号类型6")]
    DC_Type6 = 11,
    [Description("自定义帐号类型7")]
    DC_Type7 = 12,
    [Description("自定义帐号类型8")]
    DC_Type8 = 13,
    [Description("自定义帐号类型9")]
    DC_Type9 = 14,
    [Description("自定义帐号类型10")]
    DC_Type10 = 15
}

public enum DCTaskType
{
    [Description("新手引导")]
    DC_GuideLine = 1,
    [Description("主线")]
    DC_MainLine = 2,
    [Description("支线")]
    DC_BranchLine = 3,
    [Description("日常")]
    DC_Daily = 4,
    [Description("活动")]
    DC_Activity = 5,
    [Description("其他")]
    DC_Other = 6
}
