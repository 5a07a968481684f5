using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using belbebex.pos.context;
using belbebex.pos.ui.UserControls;
using belbebex.tests.Cloud;
using belbebex.tests.Mqtt;
using belbebex.tests.PosUi;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.POS.POSMain;
using Xunit;

namespace belbebex.tests.MainWindow
{
    /// <summary>
    /// 0002 (立减 up to 1, rate floor 100) scans 面包 (8.00), 结账 → 优惠 (0001 grants it), 立减 1 and Enter: 87.5% is under
    /// 0002's floor, so FrmNewProdDsc asks 0001's grant again and closes at once on it, inside the payment window's
    /// ShowDialog inside the main window. After 返回 the next barcode scanned on the 收银 screen still goes into the cart.
    /// Keys are typed on the test's display (xdotool) with openbox as start-till.sh runs it, as a cashier types them.
    /// </summary>
    public class GrantedOrderDiscountKeyTests
    {
        private static readonly MethodInfo BtnClick = typeof(BtnEx).GetMethod("lbl_MouseDown", BindingFlags.Instance | BindingFlags.NonPublic);

        private static void Type(params string[] args)
        {
            foreach (var arg in args)
            {
                using (var xdotool = Process.Start(new ProcessStartInfo("xdotool", arg) { UseShellExecute = false }))
                {
                    xdotool.WaitForExit();
                }
            }
        }

        private static void Pump(int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static void Click(BtnEx button)
        {
            BtnClick.Invoke(button, new object[] { button, EventArgs.Empty });
        }

        [Fact]
        public void TheMainWindowTakesAKeyAfterFrmNewProdDscClosedOnAGrant()
        {
            using (var broker = new MosquittoBroker())
            using (var till = new CloudTill())
            using (new FrmNewBottomControlMoreTests.Openbox())
            {
                LetterKeyTests.LogIn(till, broker, "0002", "888888", "Employee", "Res", "Payment", "Goods", "GoodsBarCodeR");

                // Each window is answered once it is the active one, in the cashier's order: 优惠 in the payment window,
                // 0001's grant, 立减 1, 0001's grant, then 返回 in the payment window (showing 优惠 1.00).
                // The payment window's buttons are pressed from its own queue, so that their dialogs run their own loops.
                Action<Form> grant = x => Type("type 0001", "key Return", "type 123456", "key Return");
                var expected = new Queue<Tuple<Type, Action<Form>>>(new[]
                {
                    Tuple.Create<Type, Action<Form>>(typeof(FrmNewPayMeony), x => x.BeginInvoke(new Action(() => Click(((FrmNewPayMeony)x).frmNewPayOut1.btnYouhui)))),
                    Tuple.Create(typeof(FrmNewGrant), grant),
                    Tuple.Create<Type, Action<Form>>(typeof(FrmNewProdDsc), x => Type("type 1", "key Return")),
                    Tuple.Create(typeof(FrmNewGrant), grant),
                    Tuple.Create<Type, Action<Form>>(typeof(FrmNewPayMeony), x => x.BeginInvoke(new Action(() => ((FrmNewPayMeony)x).frmNewPayOut1.btnReturns.PerformClick()))),
                });
                var steps = new List<string>();
                Form last = null;
                var watch = new Stopwatch();
                using (var answer = new System.Windows.Forms.Timer { Interval = 300 })
                {
                    answer.Tick += (sender, e) =>
                    {
                        var active = Form.ActiveForm;
                        if (watch.ElapsedMilliseconds > 60000)
                        {
                            // Not answered in a minute: the modal windows are closed so that the test ends and tells how far it got.
                            foreach (var modal in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
                                modal.DialogResult = DialogResult.Cancel;
                        }
                        if (active == null || active == last || expected.Count == 0 || expected.Peek().Item1 != active.GetType()
                            || (expected.Count == 1 && ((FrmNewPayMeony)active).frmNewPayOut1.labTotalPreferences.Text != "1.00"))
                            return;
                        last = active;
                        steps.Add(active is FrmNewPayMeony pm ? "FrmNewPayMeony 优惠 " + pm.frmNewPayOut1.labTotalPreferences.Text : active.GetType().Name);
                        expected.Dequeue().Item2(active);
                    };

                    var main = new NewFrmMainChoose();
                    try
                    {
                        main.Show();
                        Pump(2000);
                        Type("type 6900000000038", "key Return");
                        Pump(1000);
                        Assert.Equal(new[] { "面包" }, CurrUserLogin.CurrRetailProdInfo.Select(x => x.GoodsName));

                        watch.Start();
                        answer.Start();
                        Click(main.Controls.Find("btnPayMoney", true).OfType<BtnEx>().First(x => x.Visible));
                        answer.Stop();
                        Assert.Equal(new[] { "FrmNewPayMeony 优惠 0.00", "FrmNewGrant", "FrmNewProdDsc", "FrmNewGrant", "FrmNewPayMeony 优惠 1.00" }, steps);

                        Pump(1000);
                        Type("type 6900000000017", "key Return");
                        Pump(1000);
                        Assert.Equal(new[] { "面包", "矿泉水" }, CurrUserLogin.CurrRetailProdInfo.Select(x => x.GoodsName));
                    }
                    finally
                    {
                        LetterKeyTests.CloseConnected(main);
                        main.Dispose();
                    }
                }
            }
        }
    }
}
