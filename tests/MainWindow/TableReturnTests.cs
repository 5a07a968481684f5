using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using belbebex.tests.Cloud;
using belbebex.tests.Mqtt;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.POS.POSMain;
using Xunit;

namespace belbebex.tests.MainWindow
{
    /// <summary>
    /// Table mode 退货 (退菜) on an ordered line: the refund line records what went back, and the bill charges only
    /// what is left (totals skip refund lines, so the ordered line gives up the returned count).
    /// </summary>
    public class TableReturnTests
    {
        [Fact]
        public void AReturnedDishIsNoLongerCharged()
        {
            using (var broker = new MosquittoBroker())
            using (var till = new CloudTill())
            {
                LetterKeyTests.LogIn(till, broker, "0001", "123456", "Employee", "Goods", "GoodsBarCodeR");
                var main = new NewFrmMainChoose();
                try
                {
                    main.Show();
                    Application.DoEvents();
                    foreach (var key in new[] { Keys.K, Keys.Q, Keys.S, Keys.Return, Keys.K, Keys.Q, Keys.S, Keys.Return })
                    {
                        LetterKeyTests.Press(main, key);
                    }
                }
                finally
                {
                    LetterKeyTests.CloseConnected(main);
                    main.Dispose();
                }
                // 落单: the two bottles are ordered.
                var ordered = CurrUserLogin.CurrRetailProdInfo.Single(x => !x.IsDel);
                Assert.Equal(2m, ordered.Quantity);
                ordered.Status = 1;
                decimal bottle = PosCalculate.GetTotal(CurrUserLogin.CurrRetailProdInfo) / 2;

                using (var dialog = new NewPosReturnGoods(null))
                {
                    dialog.SetInit(0);
                    var grid = (DataGridView) typeof(NewPosReturnGoods).GetField("gridGoods", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                    grid.Rows[0].Cells[0].Value = true;
                    grid.Rows[0].Cells[3].Value = "1";
                    typeof(NewPosReturnGoods).GetMethod("btnOK_BtnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                }

                var refund = CurrUserLogin.CurrRetailProdInfo.Single(x => x.IsRefund);
                Assert.Equal(1m, refund.Quantity);
                Assert.True(refund.thisReturn);
                Assert.Equal(1m, ordered.Quantity);
                // the new count goes to a cloud-ordered table's order with the next TableOrderUpdate (updateDetails)
                Assert.Equal(1, ordered.orderRowChanged);
                Assert.Equal(bottle, PosCalculate.GetTotal(CurrUserLogin.CurrRetailProdInfo));
            }
        }
    }
}
