/// <summary>
/// 服务器错误码（ERRORCODE），没有名字的错误码按数字显示
/// </summary>
public enum ErrorServer
{
    OK = 0,
}
