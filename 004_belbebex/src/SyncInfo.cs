using System.Collections.Generic;

/// <summary>
/// Request body for syncing one data table.
/// </summary>
public class SyncInfo
{
    /// <summary>
    /// 请求的数据列表
    /// </summary>
    public List<object> ObjectList { get; set; }

    public string timestamp { get; set; }

    /// <summary>
    /// 数据表名称
    /// </summary>
    public string tableName { get; set; }

    /// <summary>
    /// 是否为首次拉取(包含增加/修改/远程删除)
    /// </summary>
    public bool isFirstDownload { get; set; }
}
