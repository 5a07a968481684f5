namespace belbebex.wpos.App.Components.PosReport
{
    public partial class PosReportBC
    {
    }
}
