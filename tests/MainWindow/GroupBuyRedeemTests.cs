using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.tests.Cloud;
using belbebex.tests.Mqtt;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.POS.POSMain;
using Xunit;

namespace belbebex.tests.MainWindow
{
    /// <summary>
    /// 收银 → 更多 → 团购前置核销 with the 聚合团购 platform out of reach (the stand-in has no groupPurchase route):
    /// FrmJHTGPayment shows the refusal and closes itself in its Load, and the till goes on with its cart.
    /// </summary>
    public class GroupBuyRedeemTests
    {
        [Fact]
        public void TheRefusalShowsAndTheTillStaysUpWithItsCart()
        {
            using (var broker = new MosquittoBroker())
            using (var till = new CloudTill())
            {
                LetterKeyTests.LogIn(till, broker, "0001", "123456", "Employee", "Goods", "GoodsBarCodeR");

                // The main window runs its own loop (Application.Run) on a thread of its own, as the till does: a quit
                // posted by the closed dialog would end that loop before the window is looked at.
                string refusal = null;
                bool upAfterwards = false;
                string[] cart = null;
                LetterKeyTests.OnWindowsThread(() =>
                {
                    var main = new NewFrmMainChoose();
                    using (var answer = new System.Windows.Forms.Timer { Interval = 100 })
                    {
                        answer.Tick += (sender, e) =>
                        {
                            var dialog = Application.OpenForms.OfType<FrmNewConfirmDialog>().FirstOrDefault(x => x.Visible);
                            if (dialog == null)
                                return;
                            refusal = dialog.Controls.Find("lblText", true).Single().Text;
                            dialog.DialogResult = DialogResult.OK;
                        };
                        main.Shown += (sender, e) => main.BeginInvoke(new Action(() =>
                        {
                            foreach (var key in new[] { Keys.K, Keys.Q, Keys.S, Keys.Return })
                            {
                                LetterKeyTests.Press(main, key);
                            }
                            answer.Start();
                            typeof(NewFrmMainChoose).GetMethod("btnTGCheck_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                                .Invoke(main, new object[] { new BtnEx { BtnText = "团购前置核销" }, EventArgs.Empty });
                            answer.Stop();
                            var look = new System.Windows.Forms.Timer { Interval = 1500 };
                            look.Tick += (s, a) =>
                            {
                                look.Dispose();
                                upAfterwards = main.Visible && !main.IsDisposed;
                                cart = CurrUserLogin.CurrRetailProdInfo.Where(x => !x.IsDel).Select(x => x.GoodsName).ToArray();
                                LetterKeyTests.CloseConnected(main);
                            };
                            look.Start();
                        }));
                        Application.Run(main);
                    }
                    main.Dispose();
                }, "main window's");
                Assert.Equal("获取团购渠道服务返回失败。", refusal);
                Assert.True(upAfterwards, "the till did not stay up after 团购前置核销");
                Assert.Equal(new[] { "矿泉水" }, cart);
            }
        }
    }
}
