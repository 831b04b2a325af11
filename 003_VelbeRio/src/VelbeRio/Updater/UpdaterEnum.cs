namespace VelbeRio.Updater
{
    /// <summary>
    /// 下载文件的类型
    /// </summary>
    public enum FileType
    {
        FTText,
    }

    /// <summary>
    /// 单个文件的下载结果
    /// </summary>
    public enum DownloadResult
    {
        DROk,
        DRFailed,
    }

    /// <summary>
    /// 版本检查的结果
    /// </summary>
    public enum CheckResult
    {
        VersionOK,
        NeedUpdate,
        Error,
    }

    /// <summary>
    /// 更新的结果
    /// </summary>
    public enum UpdateResult
    {
        Done,
        DoneNoFile,
        NeedUpdate,
        Error,
    }
}
