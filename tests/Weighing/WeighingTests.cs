/*
 * Drives weighing at the till. The first case points the scale through an environment variable at
 * a temp file, shows the cashier page, starts ComPortHelper and waits for each new stable weight.
 * The other two open the weighing form with no scale, confirming a gram entry and feeding a
 * reading in 两. Dispose stops the listener and deletes the file.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using belbebex.wpos.App.Components.ComSerialPort;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.POS;
using belbebex.wpos.App.POS.POSMain.Controller;
using Xunit;

namespace belbebex.tests.Weighing
{
    /// <summary>
    /// The scale at the till: with 顶尖OS2X chosen, ComPortHelper opens the DingJian SDK, whose stand-in
    /// reports through the till's callback the weight written to its file; the reading is parsed and
    /// raised to the cashier page that is shown.
    /// </summary>
    public class WeighingTests : IDisposable
    {
        /// <summary>
        /// Unique per test instance, so parallel or repeated runs never share the file.
        /// </summary>
        private readonly string _scale = Path.Combine(Path.GetTempPath(), "till-scale-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // Runs after every test of the class, including those that never start the listener.
            NewPointAndPointSerialPort.StopSatrtListener("顶尖OS2X");
            File.Delete(_scale);
        }

        [Fact]
        public void AWeightPutOnTheScaleShowsOnTheCashierPage()
        {
            File.WriteAllText(_scale, "1.250");
            // Set process-wide before StartConnection so the scale reads its weight from this
            // file.
            Environment.SetEnvironmentVariable("BELBEBEX_SCALE_FILE", _scale);
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance = true;
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType = "顶尖OS2X";
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceBaud = "9600";
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalancePort = "/dev/ttyS0";
            string shown = null;
            var stable = new AutoResetEvent(false);
            // Signals only on a stable reading that differs from the last one, so 1.250 can't
            // satisfy the wait after the file becomes 0.862.
            ComPortHelper.ReceiveWeight onWeight = weight =>
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLibraIstable && weight != shown)
                {
                    shown = weight;
                    stable.Set();
                }
            };
            // Subscribed before the connection starts so the first reading isn't missed. It is
            // removed in finally because the helper is shared.
            ComPortHelper.Instance.ReceiveWeightChanged += onWeight;
            try
            {
                using (var pages = new Panel())
                using (var cashier = new FrmNewMain())
                {
                    new NewPosMainChooseController(pages, new NewPosTopView(), null).ControlView(cashier, false);
                }
                ComPortHelper.Instance.StartConnection();
                // WaitOne returns false after three seconds, failing the test instead of hanging.
                Assert.True(stable.WaitOne(3000));
                Assert.Equal("1.250", shown);

                File.WriteAllText(_scale, "0.862");
                Assert.True(stable.WaitOne(3000));
                Assert.Equal("0.862", shown);
                // The reading is also kept in the options for the rest of the till.
                Assert.Equal("0.862", CurrUserLogin.CurrReadAllOpt.PosOptPrm.ReceiveWeight);
            }
            finally
            {
                ComPortHelper.Instance.ReceiveWeightChanged -= onWeight;
            }
        }

        [Fact]
        public void AWeightOfAThousandGramsOrMoreIsTakenAsEntered()
        {
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType = "无电子秤";
            CurrUserLogin.CurrentUserRight = new CashierRight();
            var weighing = new FrmNewTwoNumPutIn();
            try
            {
                // With unit g, 1200 typed should come back in Tag unchanged.
                weighing.SetInit(3.50M, 1, "g");
                weighing.Show();
                weighing.txt.Text = "1200";
                Assert.Equal("1200", weighing.txt.Text);
                // Success is private, so the confirm step is invoked by reflection.
                typeof(FrmNewTwoNumPutIn).GetMethod("Success", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(weighing, null);
                Assert.Equal(1200M, weighing.Tag);
            }
            finally
            {
                // Closing unhooks the form from the scale, which the other case here reads.
                if (!weighing.IsDisposed) weighing.Close();
                weighing.Dispose();
            }
        }

        [Fact]
        public void AScaleReadingForGoodsSoldIn两IsShownIn两()
        {
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType = "无电子秤";
            CurrUserLogin.CurrentUserRight = new CashierRight();
            var weighing = new FrmNewTwoNumPutIn();
            try
            {
                // With unit 两, a 0.5 kg reading should show 0.5 × 20 = 10.
                weighing.SetInit(3.50M, 1, "两");
                weighing.Show();
                typeof(FrmNewTwoNumPutIn).GetMethod("Instance_ReceiveWeightChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(weighing, new object[] { "0.5" });
                // Pumps pending messages so the handler's update reaches the text box before it is
                // read.
                Application.DoEvents();
                Assert.Equal(10M, decimal.Parse(weighing.txt.Text));
            }
            finally
            {
                if (!weighing.IsDisposed) weighing.Close();
                weighing.Dispose();
            }
        }
    }
}
