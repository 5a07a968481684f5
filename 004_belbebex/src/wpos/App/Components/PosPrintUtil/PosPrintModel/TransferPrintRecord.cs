namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel
{
    /// <summary>
    /// 兑换商品业务 实体类
    /// </summary>
    public class TransferPrintRecord
    {
        /// <summary>
        /// A line of text that is ready to print for an exchange record.
        /// </summary>
        public string content;
    }
}
