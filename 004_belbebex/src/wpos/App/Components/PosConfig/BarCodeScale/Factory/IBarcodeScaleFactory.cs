namespace belbebex.wpos.App.Components.PosConfig.BarCodeScale.Factory
{
    /// <summary>
    /// 按条码秤型号创建条码秤
    /// </summary>
    public interface IBarcodeScaleFactory
    {
        /// <summary>
        /// 创建条码秤
        /// </summary>
        BaseBarCodeScale GetBarcodeScale();
    }
}
