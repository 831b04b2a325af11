namespace VelbeRio.Table
{
    /// <summary>
    /// 表格一行数据转成对象的回调（TableManager.ReaderPList使用）
    /// </summary>
    public delegate void SerializableTable(System.Collections.ArrayList valuesList, int nkey, System.Collections.Generic.Dictionary<int, object> _object);
}
