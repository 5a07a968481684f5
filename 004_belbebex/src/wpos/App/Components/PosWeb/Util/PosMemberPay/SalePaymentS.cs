/*
 * Payment records travel as a list under one public field.
 */
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosWeb.Util.PosMemberPay
{
    public class SalePaymentS
    {
        public List<PaymentTableS> SalePayment;
    }
}
