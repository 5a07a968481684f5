// DbLinq 替身（DbLinq 无包可取）：SQL 方言的接口。本替身只对 SQLite 说话，调用方只把它交给 DataContext 的构造函数。
namespace DbLinq.Vendor
{
    /// <summary>
    /// 数据库方言（厂商）。
    /// </summary>
    public interface IVendor
    {
    }
}
