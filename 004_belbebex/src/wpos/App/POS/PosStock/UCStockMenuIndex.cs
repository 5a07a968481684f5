/*
 * Shows a stock menu of eight image buttons and turns each click into a checked, modal stock
 * window. Each handler first asks CurrUserLogin.CurrentUserRight for a cashier right code, then
 * requires a non-blank CurrUserLogin.AuthCard. Only if both pass does it open a dialog owned by
 * the form that hosts this control. Bill buttons open FrmStockBillIndex with their own
 * StockBillType, and the search button opens FrmStockSearchIndex. OpenWindow lets other code open
 * a bill window by type through the same handlers, so the same checks apply to it.
 */
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using System;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosStock.Model;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.POS.PosStock
{
    public partial class UCStockMenuIndex : BaseUC
    {
        /// <summary>
        /// A single static logger serves every instance; bill handlers write both progress messages
        /// and caught exceptions to it.
        /// </summary>
        static log4net.ILog _log = log4net.LogManager.GetLogger(typeof(UCStockMenuIndex));

        public UCStockMenuIndex()
        {
            InitializeComponent();
            // This is a static, process-wide setting, not one for this control: from now on any
            // control touched from a thread other than its creator raises an exception.
            Control.CheckForIllegalCrossThreadCalls = true;

            // Subscriptions happen after InitializeComponent, because the button fields are null
            // until it has built them; each of the eight buttons gets exactly one handler.
            this.btnYHBill.BtnClick += btnYHBill_BtnClick;
            this.btnInventoryBill.BtnClick += btnInventoryBill_BtnClick;
            this.btnInStorageBill.BtnClick += btnInStorageBill_BtnClick;
            this.btnPALBill.BtnClick += btnPALBill_BtnClick;
            this.btnPurchaseGoodsBill.BtnClick += btnPurchaseGoodsBill_BtnClick;
            this.btnReturnGoodsBill.BtnClick += btnReturnGoodsBill_BtnClick;
            this.btnStockSearch.BtnClick += btnStockSearch_BtnClick;
            this.btnOutStorageBill.BtnClick += btnOutStorageBill_BtnClick;
        }

        //单据查询
        private void btnStockSearch_BtnClick(object sender, EventArgs e)
        {
            // The permission check comes before the authorization-card check, so a user without
            // the right sees only the permission message.
            if (!CurrUserLogin.CurrentUserRight.GetCashierRight("136", true, this.FindForm()))
            {
                WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作");
                return;
            }

            // A null, empty or whitespace-only AuthCard blocks the window even when the right
            // check has passed.
            if (String.IsNullOrWhiteSpace(CurrUserLogin.AuthCard))
            {
                WindowsControl.ShowTextWindows(this.FindForm(), "请点更多授权按钮授权");
                return;
            }
            // The search dialog is shown modally and disposed by the using block once it closes.
            // This handler has no try/catch, so any exception here reaches whoever raised the
            // click.
            using (var mySearchIndex = new POS.PosStock.PosStockSearch.FrmStockSearchIndex())
            {
                mySearchIndex.ShowDialog(this.FindForm());
            }
        }

        //盘点单
        private void btnInventoryBill_BtnClick(object sender, EventArgs e)
        {
            // Every bill handler follows this pattern: right check, card check, log, modal
            // FrmStockBillIndex. Any exception is logged and swallowed, so the user gets no
            // message for a failure.
            try {
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight("132", true, this.FindForm()))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作");
                    return;
                }

                if (String.IsNullOrWhiteSpace(CurrUserLogin.AuthCard))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "请点更多授权按钮授权");
                    return;
                }
                _log.Info("盘点单");
                // The StockBillType passed to the constructor is the only thing that differs
                // between the bill windows opened from this menu.
                using (var myFrmStockBillIndex = new wpos.App.POS.PosStock.FrmStockBill.FrmStockBillIndex(StockBillType.Inventory))
                {
                    myFrmStockBillIndex.ShowDialog(this.FindForm());
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击盘点单出错",ex);
            }
        }


        //采购退货单
        private void btnReturnGoodsBill_BtnClick(object sender, EventArgs e)
        {
            try
            {
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight("134", true, this.FindForm()))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作");
                    return;
                }

                if (String.IsNullOrWhiteSpace(CurrUserLogin.AuthCard))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "请点更多授权按钮授权");
                    return;
                }
                _log.Info("点击退货单");
                // Returns are opened as StockBillType.Purchase_Return under right code "134".
                using (var myFrmStockBillIndex = new wpos.App.POS.PosStock.FrmStockBill.FrmStockBillIndex(StockBillType.Purchase_Return))
                {
                    myFrmStockBillIndex.ShowDialog(this.FindForm());
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击退货单出错",ex);
            }
        }

        //采购进货单
        private void btnPurchaseGoodsBill_BtnClick(object sender, EventArgs e)
        {
            try
            {
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight("131", true, this.FindForm()))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作");
                    return;
                }

                if (String.IsNullOrWhiteSpace(CurrUserLogin.AuthCard))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "请点更多授权按钮授权");
                    return;
                }
                _log.Info("采购进货单");
                // Purchases are opened as StockBillType.Purchase under right code "131".
                using (var myFrmStockBillIndex = new wpos.App.POS.PosStock.FrmStockBill.FrmStockBillIndex(StockBillType.Purchase))
                {
                    myFrmStockBillIndex.ShowDialog(this.FindForm());
                }
            }
            catch (System.Exception ex)
            {
                _log.Error("采购进货单出错",ex);
            }
        }


        //点击损益单
        private void btnPALBill_BtnClick(object sender, EventArgs e)
        {
            try
            {
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight("133", true, this.FindForm()))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作");
                    return;
                }

                if (String.IsNullOrWhiteSpace(CurrUserLogin.AuthCard))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "请点更多授权按钮授权");
                    return;
                }
                _log.Info("点击损益单");
                // Uses right code "133" and StockBillType.PAL.
                using (var myFrmStockBillIndex = new wpos.App.POS.PosStock.FrmStockBill.FrmStockBillIndex(StockBillType.PAL))
                {
                    myFrmStockBillIndex.ShowDialog(this.FindForm());
                }
            }
            catch(Exception ex)
            {
                _log.Error("点击损益单出错",ex);
            }
        }

        //点击入库单
        private void btnInStorageBill_BtnClick(object sender, EventArgs e)
        {
            try
            {

                // Uses right code "135" and opens StockBillType.Deliver_In_Storage.
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight("135", true, this.FindForm()))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作");
                    return;
                }

                if (String.IsNullOrWhiteSpace(CurrUserLogin.AuthCard))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "请点更多授权按钮授权");
                    return;
                }
                _log.Info("点击损益单");
                using (var myFrmStockBillIndex = new wpos.App.POS.PosStock.FrmStockBill.FrmStockBillIndex(StockBillType.Deliver_In_Storage))
                {
                    myFrmStockBillIndex.ShowDialog(this.FindForm());
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击损益单出错", ex);
            }
        }

        //点击要货单
        private void btnYHBill_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // Uses right code "130" and StockBillType.YH.
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight("130", true, this.FindForm()))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作");
                    return;
                }

                if (String.IsNullOrWhiteSpace(CurrUserLogin.AuthCard))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "请点更多授权按钮授权");
                    return;
                }
                _log.Info("点击要货单");
                using (var myFrmStockBillIndex = new wpos.App.POS.PosStock.FrmStockBill.FrmStockBillIndex(StockBillType.YH))
                {
                    myFrmStockBillIndex.ShowDialog(this.FindForm());
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击要货单出错", ex);
            }

            
        }

        /// <summary>
        /// Lets code outside this control open a bill window as if its button had been clicked. The
        /// handlers ignore sender and e, so passing nulls is harmless, and the right and card
        /// checks still run. For example, OpenWindow(StockBillType.PAL) runs the "133" check, then
        /// the card check, then opens the PAL window.
        /// </summary>
        internal void OpenWindow(StockBillType billType)
        {
            switch (billType)
            {
                case StockBillType.Purchase:
                    btnPurchaseGoodsBill_BtnClick(null, null);//采购
                    break;
                case StockBillType.Purchase_Return:
                    btnReturnGoodsBill_BtnClick(null, null);//采退
                    break;
                case StockBillType.PAL:
                    btnPALBill_BtnClick(null, null);//损益
                    break;
                case StockBillType.Inventory:
                    btnInventoryBill_BtnClick(null, null);//盘点
                    break;
                case StockBillType.Deliver_In_Storage:
                    btnInStorageBill_BtnClick(null, null);//入库
                    break;
                case StockBillType.YH:
                    btnYHBill_BtnClick(null, null);//要货
                    break;
                case StockBillType.Deliver_Ex_Warehouse:
                    btnOutStorageBill_BtnClick(null, null);//出库
                    break;
                // Any other StockBillType does nothing. No case reaches the stock search window,
                // which can only be opened by its button.
                default:
                    break;
            }
        }

        /// <summary>
        /// 重绘控件
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // The style is OR-ed onto the base parameters, so every existing extended style
                // stays set.
                CreateParams param = base.CreateParams;
                // With composited painting the window and its children are drawn off-screen and
                // shown together, which cuts flicker as the transparent image buttons repaint.
                param.ExStyle |= 0x02000000;// Turn on WS_EX_COMPOSITED  
                return param;
            }
        }

        //配送出库单
        private void btnOutStorageBill_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // Unlike the other bill handlers, this one logs before the right check, so the
                // message appears even when access is refused.
                _log.Info("点击出库单");
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight("139", true, this.FindForm()))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作");
                    return;
                }

                if (String.IsNullOrWhiteSpace(CurrUserLogin.AuthCard))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "请点更多授权按钮授权");
                    return;
                }
                // Outbound delivery uses right code "139" and StockBillType.Deliver_Ex_Warehouse.
                // Like the other bill dialogs, it blocks this menu until it is closed.
                using (var myFrmStockBillIndex = new wpos.App.POS.PosStock.FrmStockBill.FrmStockBillIndex(StockBillType.Deliver_Ex_Warehouse))
                {
                    myFrmStockBillIndex.ShowDialog(this.FindForm());
                }
            }
            catch (Exception ex)
            {
                _log.Error("点击出库单出错", ex);
            }

        }
    }
}
