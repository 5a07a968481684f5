using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using belbebex.wpos.App.Components.PosPrintUtil;
using Xunit;

namespace belbebex.tests.Printing
{
    /// <summary>
    /// The till's network printer (PosWebPrint) leaves a printer whose settings row is marked out of use
    /// (State "1") unconnected and prints nothing to it.
    /// </summary>
    public class WebPrintStateTests
    {
        [Fact]
        public void PrinterMarkedOutOfUseIsNotConnected()
        {
            var webPrint = new PosWebPrint(new WebPrintS { host = "127.0.0.1", State = "1" });

            Assert.False(webPrint.PrintConnect());
            Assert.False(webPrint.NewRow());
            Assert.False(webPrint.Wirte2("收银小票", false));
        }
    }
}
