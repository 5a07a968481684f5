using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Models;

namespace belbebex.wpos.App.Components.PosConfig.BarCodeScale
{
    /// <summary>
    /// 条码秤：下传商品（PLU）和热键。返回空串表示成功，否则为错误信息。
    /// </summary>
    public interface IBaseBarCodeScale
    {
        /// <summary>
        /// 下传商品
        /// </summary>
        string DownPlu(DownDataModel model);

        /// <summary>
        /// 下传热键
        /// </summary>
        string MakeHotKey(MakeHotKeyModel model);
    }
}
