/*
 * Holds one name, quantity and total as strings, with no behaviour.
 */
namespace belbebex.wpos.App.Components.PosReport.ReportModel
{
	public class DailySettlement
	{
		public string name;

		public string quantity;

		public string total;
	}
}
