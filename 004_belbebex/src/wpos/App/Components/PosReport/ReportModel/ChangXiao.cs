/*
 * Plain report row holding a goods entry's text fields and decimal price, mount, discount, total
 * and Tastesprice values.
 */
namespace belbebex.wpos.App.Components.PosReport.ReportModel
{
	public class ChangXiao
	{		
		public string id;

		public string goodscat;

		public string goodsname;

		public string standername;

		public decimal goodsprice;

		public decimal mount;

		public decimal discountamount;

		public decimal total;

        public decimal Tastesprice;
    }
}
