namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 18 位条码秤条码的金额取法（参数 SCALETOTAL，设置下拉框顺序：0 按照条码秤售价，1 按照POS售价，2 按照POS售价、手工改价商品按条码秤售价）
    /// </summary>
    public enum BarcodeScaleTotalType
    {
        /// <summary>
        /// 按照条码秤售价，不可改价
        /// </summary>
        NoEdit = 0,
        /// <summary>
        /// 按照POS售价，手工改价商品按条码秤售价
        /// </summary>
        UseBarcode = 2,
    }
}
