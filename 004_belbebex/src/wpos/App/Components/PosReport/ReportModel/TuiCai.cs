/*
 * Report row for a goods entry with refund time, reason, charier and quantity, all strings except
 * id.
 */
namespace belbebex.wpos.App.Components.PosReport.ReportModel
{
    public class TuiCai
	{
		public int id;

		public string goodscat;

		public string goodsname;

		public string standername;

		public string refundTime;

		public string refundReason;

		public string charier;

		public string quantity;

	}
}
