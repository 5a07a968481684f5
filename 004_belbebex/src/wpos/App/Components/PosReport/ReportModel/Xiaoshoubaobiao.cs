/*
 * Report row keyed by a string id, with goods text fields and decimal mount, total, refundtotal,
 * dsctotal and recivedtotal sums.
 */
namespace belbebex.wpos.App.Components.PosReport.ReportModel
{
    public class Xiaoshoubaobiao
    {
        public string id;
        public string goodsname;
        public string standardname;
        public string bar;
        public decimal mount;
        public decimal total;
        public decimal refundtotal;
        public decimal dsctotal;
        public decimal recivedtotal;
    }
}
