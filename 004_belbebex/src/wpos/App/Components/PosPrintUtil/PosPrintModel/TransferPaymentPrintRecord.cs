/*
 * Carries one payment entry to print: its id, payment code, payment id and name, and the amount
 * stored as a string.
 */
namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel
{
    /// <summary>
    /// 兑换商品业务 实体类
    /// </summary>
    public class TransferPaymentPrintRecord
    {
        public string id;

        public string paymentCode;
        public int paymentId;
        public string paymentName;
        public string amount;
       
    }
}
