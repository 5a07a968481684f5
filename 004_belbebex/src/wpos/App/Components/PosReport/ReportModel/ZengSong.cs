/*
 * Report row for a goods entry with freeTime, its reason and charier as strings beside an integer
 * id.
 */
namespace belbebex.wpos.App.Components.PosReport.ReportModel
{
    public class ZengSong
	{
		public int id;

		public string goodscat;

		public string goodsname;

		public string standername;

		public string freeTime;

		public string freeTimeReason;

		public string charier;
	}
}
