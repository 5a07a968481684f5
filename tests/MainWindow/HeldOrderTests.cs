/*
 * Checks that a held order survives a failed take-up followed by a hold of the empty cart, on the
 * retail page and on the fresh page. The test logs in and grants the take-up right. It then writes
 * a held order straight into the till database and opens the main window. Next it calls the page's
 * non-public handlers by reflection, with a dialog answerer hooked to Application.Idle. Finally it
 * checks that the database still holds exactly that one RSum row.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.tests.Cloud;
using belbebex.tests.Mqtt;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.POS;
using belbebex.wpos.App.POS.POSMain;
using Xunit;

namespace belbebex.tests.MainWindow
{
    /// <summary>
    /// 挂单 and 取单 on the 收银 screen: a held order's quick button takes it up into the empty cart.
    /// </summary>
    public class HeldOrderTests
    {
        /// <summary>
        /// Only non-public instance methods are found. An exception thrown inside the handler
        /// reaches the test wrapped in a TargetInvocationException.
        /// </summary>
        private static void Call(UserControl page, string method, params object[] args)
        {
            page.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, args);
        }

        [Fact]
        public void AHeldOrderThatCannotBeTakenUpIsKeptWhenTheEmptyCartIsHeld()
        {
            HeldOrderKeptAfterAFailedTakeUp(0);
        }

        [Fact]
        public void AHeldOrderThatCannotBeTakenUpIsKeptWhenTheEmptyCartIsHeldInTheFreshEdition()
        {
            HeldOrderKeptAfterAFailedTakeUp(1);
        }

        /// <summary>The retail page (FrmNewMain) for sale edition 0, the fresh page (FrmNewFreshMain) for another edition.</summary>
        private static void HeldOrderKeptAfterAFailedTakeUp(int saleEdition)
        {
            using (var broker = new MosquittoBroker())
            using (var till = new CloudTill())
            {
                LetterKeyTests.LogIn(till, broker, "0001", "123456", "Employee", "Goods", "GoodsBarCodeR");
                // The cashier holds the right to take up held orders, as the cloud's employee rights would give it.
                CurrUserLogin.CurrentUserRight.Authority.Add(AuthorityRight.IsRemind);
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition = saleEdition;
                // A held order whose line has lost its package flag: taking it up fails in the restore.
                var held = new RSum { ID = Guid.NewGuid().ToString(), RNo = 1, CustType = "1", OrderNo = "0001", Total = 2 };
                using (var conn = ReadAllOpt.GetConnectionNew())
                using (var dc = new CashierDataContext(conn))
                {
                    dc.Connection.Open();
                    dc.RSum.InsertOnSubmit(held);
                    dc.RDetail.InsertOnSubmit(new RDetail { ID = Guid.NewGuid().ToString(), RNoID = held.ID, ProdName = "矿泉水", ProdID = 1, Amount = 1, SalePrice = 2, Total = 2, IsDel = "0", ispricetag = "0", jhtgCode = "", jhtgWayCode = "" });
                    dc.SubmitChanges();
                }

                string shown = null;
                // Runs on every idle, including those raised by a modal dialog's own loop. It
                // records the dialog's text and sets DialogResult, which closes the dialog so the
                // blocked handler call can return.
                EventHandler answer = (sender, e) =>
                {
                    var dialog = Application.OpenForms.OfType<FrmNewConfirmDialog>().FirstOrDefault(x => x.Visible);
                    if (dialog == null)
                        return;
                    shown = dialog.Controls.Find("lblText", true).Single().Text;
                    dialog.DialogResult = DialogResult.OK;
                };
                var main = new NewFrmMainChoose();
                try
                {
                    main.Show();
                    Application.DoEvents();
                    // The cast gives both branches of the conditional one type.
                    UserControl page = saleEdition == 0 ? (UserControl) main._formMain : main._frmNewFreshMain;
                    // Builds the page's held-order buttons from the database, so the row written
                    // above gets its button.
                    Call(page, "RefreshPendingOrder");
                    var button = main.Controls.Find("0001", true).First();
                    // Hooked only now, so only dialogs raised from the take-up on are answered and
                    // recorded.
                    Application.Idle += answer;
                    Call(page, "btn_TakeOrderMove", button, EventArgs.Empty);
                    Assert.StartsWith("挂账数据读取失败", shown);

                    // 挂单 with the cart still empty.
                    Call(page, "RemainProd", false);
                }
                finally
                {
                    // Unhooked before closing, so no dialog raised during shutdown is answered by
                    // this test.
                    Application.Idle -= answer;
                    LetterKeyTests.CloseConnected(main);
                    main.Dispose();
                }
                using (var conn = ReadAllOpt.GetConnectionNew())
                using (var dc = new CashierDataContext(conn))
                {
                    dc.Connection.Open();
                    // Exactly one RSum row remains, and it is the held one. Neither the failed
                    // take-up nor the empty hold removed it or added another row.
                    Assert.Equal(new[] { held.ID }, dc.RSum.Select(x => x.ID).ToArray());
                }
            }
        }
    }
}
