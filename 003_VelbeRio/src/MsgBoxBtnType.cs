/// <summary>
/// 网络消息框按钮
/// </summary>
public enum MsgBoxBtnType
{
    quit,
    reConnect,
}
