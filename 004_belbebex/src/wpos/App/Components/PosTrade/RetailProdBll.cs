namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 商品行的添加方式（TradeProdBC.AddEntity 的 Flag：数量倍数）
    /// </summary>
    public static class RetailProdBll
    {
        public static class AddType
        {
            /// <summary>
            /// 按 PLU 添加一件（与自助称重收银的 AddEntity(1, ...) 相同）
            /// </summary>
            public const int Plu = 1;
        }
    }
}
