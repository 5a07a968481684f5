/*
 * Holds one payment method's id, name, count, denomination and value for printing.
 */
namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel
{
    /// <summary>
    /// 打印时时支付方式
    /// </summary>
    public class PosPrintPayment
    {
        public int Id;
        public string Paymentname;
        public int Count;
        public decimal Denomination;
        public decimal Value;
    }
}
