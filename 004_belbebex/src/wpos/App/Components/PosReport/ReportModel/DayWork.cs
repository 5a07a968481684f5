/*
 * Report row with string time and reserveAmount fields plus an integer id.
 */
namespace belbebex.wpos.App.Components.PosReport.ReportModel
{
    public class DayWork
    {
        public string daytimer;
        public string starttime;
        public string endtime;
        public string reserveAmount;
        public int id;
    }
}
