/*
 * Pairs a name with a decimal total, with no logic.
 */
namespace belbebex.wpos.App.Components.PosReport.ReportModel
{
    public class ZhiFu
	{
		public string name;

		public decimal total;
	}
}
