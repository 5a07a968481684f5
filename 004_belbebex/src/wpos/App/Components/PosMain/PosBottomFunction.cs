/*
 * Builds and maintains the bottom action bar of the sale screen. Assigning ShortCutSortList throws
 * away the shortcut buttons in pnlCenter, rebuilds them from the configured list, applies the
 * white-theme sizes and then rewrites labels. Sign and AntiCheckout are read during that
 * relabelling, so they must be set before the list is assigned. Labels and some shared login state
 * (IsTakeAway, Mstep, TradeFlag) come from the options reached through CurrUserLogin.
 * SetBtnPaymentText separately updates the pay button's text and the customer display.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.ui;
using belbebex.pos.ui.UserControls;
using belbebex.pos.context;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.ui.Forms;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;
using PosConfigUtil = belbebex.wpos.App.Components.PosConfig.PosConfigUtil;

namespace belbebex.wpos.App.Components.PosMain
{
    public partial class PosBottomFunction : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 0是结账  1是落单  2是下单（外卖）
        /// </summary>
        int sign = 0;

        /// <summary>
        /// When true, the pay button is labelled 结账 whatever Sign or prepack mode says, and a
        /// rebuilt btnDirectPay shortcut gets Text 落单.
        /// </summary>
        bool antiCheckout = false;

        /// <summary>
        /// ReSortBtn removes entries from this list in place, so the list object passed to the
        /// setter is shrunk as well.
        /// </summary>
        List<PosConfigUtil.ShortCutSort> shortCutSortList;

        public int Sign
        {
            get { return sign; }
            set { sign = value; }
        }

        public bool AntiCheckout
        {
            get { return antiCheckout; }
            set { antiCheckout = value; }
        }

        public List<PosConfigUtil.ShortCutSort> ShortCutSortList
        {
            get { return shortCutSortList; }
            set
            {
                // A null assignment is ignored and the existing buttons stay. The order matters:
                // buttons are recreated first, then resized for the theme, then relabelled by
                // looking them up by Name, which needs them to exist.
                if (value != null)
                {
                    shortCutSortList = value;
                    ReSortBtn();
                    SetWhiteTheme();
                    ReSetSomeBtnText();
                }
            }
        }

        /// <summary>
        /// 设置BtnPayment的值，会自动拼接，并在必要时刷新客显
        /// </summary>
        /// <param name="texts">数值"63.4"，或带名称"实收63.4"，或带合计"实收63.4（合计 63.4）"</param>
        public void SetBtnPaymentText(params string[] texts)
        {
            // Parts are joined with no separator, e.g. ("实收", "63.4") gives "实收63.4".
            btnPayMoney.Text = string.Join("", texts);
            // With two or more parts the second is treated as the total, e.g. ("实收", "63.4", "（合计
            // 63.4）") sends "63.4" to the customer display. With a single part, the display is
            // cleared only when the guest displayer type is "1".
            if (texts.Length >= 2)
            {
                CustomerDisplay.CustomDisplayOrderTotal(texts[1], true);
            }
            else
            {
                if (ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Type == "1")
                {
                    CustomerDisplay.CustomDisplayClear(false);
                }
            }
        }
        /// <summary>
        /// 重新设置部分按钮文字
        /// </summary>
        private void ReSetSomeBtnText()
        {
            // Sets a default label that the chain below overrides for Sign 0, 1 and 2. Any other
            // Sign value keeps 下单.
            if (this.sign == 1)
            {
                btnPayMoney.BtnText = "落单";
            }
            else
            {
                btnPayMoney.BtnText = "下单";
            }
            if (this.sign == 0)
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway) { btnPayMoney.BtnText = "下单"; }
                else { btnPayMoney.BtnText = "结账"; }
            }
            else if (this.sign == 1)
            {
                btnPayMoney.BtnText = "落单";
            }
            else if (this.sign == 2)
            {
                // Sign 2 writes IsTakeAway = true into the shared options, which then affects
                // every later read of that flag, including the Sign 0 branch on the next relabel.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway = true;
                btnPayMoney.BtnText = "下单";
            }
            // Continuous prepack overrides the Sign-based label and also switches the current step
            // and trade flag. Only AntiCheckout below takes precedence over it.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IfContinuousPrepack)
            {
                CurrUserLogin.Mstep = "预包装";
                CurrUserLogin.CurrSaleTradeInfo.TradeFlag = "Y";
                btnPayMoney.BtnText = "打印";
            }
            if (this.AntiCheckout)
            {
                btnPayMoney.BtnText = "结账";
            }

            // Buttons are found by Name (taken from BtnName in ReSortBtn), searching only direct
            // children. Each lookup yields null when that shortcut is not configured or did not
            // fit.
            var btnOpenTable = (BtnEx)pnlCenter.Controls.Find("btnTableStand", false).FirstOrDefault();
            var btnTuihuo = (BtnEx)pnlCenter.Controls.Find("btnReturnGoods", false).FirstOrDefault();
            var btnTasteNote = (BtnEx)pnlCenter.Controls.Find("btnTasteIncrease", false).FirstOrDefault();
            if (btnOpenTable != null)
            {
                // SerialMode values other than 1, 2 or 3 leave the configured text unchanged.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
                {
                    btnOpenTable.BtnText = "录入序号";
                }
                else if ((CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2))
                {
                    btnOpenTable.BtnText = "录入桌台";
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
                {
                    btnOpenTable.BtnText = "取餐号";
                }
            }

            if (btnTuihuo != null)
            {
                // The label toggles with the current step, so this method must run again after
                // entering or leaving return mode for the text to follow.
                if (CurrUserLogin.Mstep == "退货")
                {
                    btnTuihuo.BtnText = "退出退货";
                }
                else
                {
                    btnTuihuo.BtnText = "退货";
                }
            }

            if (btnTasteNote != null)
            {
                if (CurrUserLogin.Business == "5")//餐饮
                {
                    btnTasteNote.BtnText = "单品备注";
                }
            }
        }

        /// <summary>
        /// 重新排序按钮
        /// </summary>
        private void ReSortBtn()
        {

            // 清空之前的按钮
            foreach (var item in this.pnlCenter.Controls.Cast<Control>().ToList())
            {
                ((Control)item).Dispose();
            }
            // Child buttons are disposed first because Clear only detaches them.
            this.pnlCenter.Controls.Clear();
            // Table mode and non-table mode each drop a different set of buttons, so the list
            // never holds both sets.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                shortCutSortList.RemoveAll(x => x.BtnName == "btnDirectPay" || x.BtnName == "btnSupplement" || x.BtnName == "btnTransferDishes");
            }
            else
            {
                shortCutSortList.RemoveAll(x => x.BtnName == "btnTackOutFood" || x.BtnName == "btnQuickCreate" || x.BtnName == "btnTableStand");
            }
            // SaleEdition 0 drops both quick-payment buttons.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0)
            {
                shortCutSortList.RemoveAll(x => x.BtnName == "btnExpressPaymentOne" || x.BtnName == "btnExpressPaymenttwo");
            }

            // Capacity is the panel width divided by 105 with integer division, e.g. 500 / 105 = 4
            // buttons. Both layouts below occupy 105 pixels per button (105 wide, or 95 wide plus
            // a 10 margin).
            var realWidth = pnlCenter.Width / 105;//实际控件要显示的按钮数量

            foreach (PosConfigUtil.ShortCutSort item in shortCutSortList.Take(realWidth))
            {
                var btn = new BtnEx();
                btn.BtnFont = new Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
                btn.Name = item.BtnName;
                btn.ConerRadius = 15;
                btn.CtlName = item.ShortCutControlName;
                btn.BtnText = item.BtnText;
                btn.IsThemeButton = true;
                // The compact white layout applies only when the white theme and SaleEdition 1 are
                // both set. Otherwise image buttons are used.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 1)
                {
                    btn.Margin = new Padding(10, 0, 0, 0);
                    btn.Size = new Size(95, 60);
                    btn.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
                    btn.ThemeColor = ThemeColorEnum.White;
                    btn.IsRadius = true;
                }
                else
                {
                    btn.Margin = new Padding(0);
                    btn.Size = new Size(105, 60);
                    btn.BtnType = belbebex.pos.ui.themes.BtnType.Img;
                    btn.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
                    btn.ThemeColor = ThemeColorEnum.Default;
                }

                if (btn.Name == "btnDirectPay") { if (antiCheckout) { btn.Text = "落单"; } }

                if (item.BtnName == "btnExpressPaymentOne")
                {
                    //////自定义功能区 快捷支付1 赋值
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentOne != "未定义")
                    {
                        // The option value is split on spaces and its third token is used as the
                        // payment code. A value with fewer than three tokens throws here.
                        string[] buttext = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentOne.Split(' ');
                        // Only payments with paymentstatus 0 match. The matched payment code is
                        // stored in Tag and its name becomes the label.
                        var postPayList = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentstatus == 0 && p.paymentcode == buttext[2]).FirstOrDefault();
                        if (postPayList != null)
                        {
                            btn.BtnText = postPayList.paymentname;
                            btn.Tag = postPayList.paymentcode;
                        }
                        else
                        {
                            btn.BtnText = "未定义";
                        }
                    }
                    else
                    {
                        btn.BtnText = "未定义";
                    }

                }
                else if (item.BtnName == "btnExpressPaymenttwo")
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentTwo != "未定义")
                    {
                        string[] buttext = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentTwo.Split(' ');
                        var postPayList = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentstatus == 0 && p.paymentcode == buttext[2]).FirstOrDefault();
                        if (postPayList != null)
                        {
                            btn.BtnText = postPayList.paymentname;
                            btn.Tag = postPayList.paymentcode;
                        }
                        else
                        {
                            btn.BtnText = "未定义";
                        }
                    }
                    else
                    {
                        btn.BtnText = "未定义";
                    }

                }
                else if (item.BtnName == "btnWeightMethod")
                {
                    // The label mirrors the balance auto-weight option. UpdateControlInformation
                    // refreshes it later without a rebuild.
                    btn.BtnText = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight ? "自动取重" : "连续取重";
                }
                this.pnlCenter.Controls.Add(btn);
            }
            // Buttons beyond capacity are silently left out of the panel. A modal dialog then asks
            // the user to reconfigure the shortcut area.
            if (realWidth < shortCutSortList.Count)
            {
                FrmNewConfirmDialog frmConfirmDialog = new FrmNewConfirmDialog(true, true, false);
                frmConfirmDialog.SetInit("由于分辨率变化,当前自定义功能区按钮显示不全,请重新自定义功能区按钮"
                                                , "提示", "确定", "取消", true, false, false, false, 10);
                frmConfirmDialog.ShowDialog(this.FindForm());
                frmConfirmDialog.Dispose();
            }
        }

        public PosBottomFunction()
        {
            // Enables double-buffered user painting and a transparent background for the control.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            // This is a static setting, so it turns on cross-thread checks for every control in
            // the process, not just this one.
            Control.CheckForIllegalCrossThreadCalls = true;
            // At construction pnlCenter still holds the designer-created buttons, so this resizes
            // those until a shortcut list is assigned.
            this.SetWhiteTheme();
        }

        /// <summary>
        /// 更新控件信息
        /// </summary>
        public void UpdateControlInformation()
        {
            // Lets the method be called before or after the panel's children exist.
            if (this.pnlCenter?.Controls == null) return;
            foreach (var item in this.pnlCenter.Controls)
            {
                if (item is BtnEx btn && btn.Name == "btnWeightMethod")
                {
                    btn.BtnText = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight ? "自动取重" : "连续取重";
                }
            }
        }
        /// <summary>
        /// 刷新所有带快捷键控件的提示
        /// </summary>
        public void RefreshBtnShortKeyInfo()
        {
            foreach (var item in this.pnlCenter.Controls.OfType<BtnEx>().ToList())
            {
                // Each self-assignment reruns the CtlName setter with the same value. Removing it
                // as an apparent no-op would drop the refresh the summary describes.
                item.CtlName = item.CtlName;
            }
            btnPayMoney.CtlName = btnPayMoney.CtlName;
            btnUncodedGoods.CtlName = btnUncodedGoods.CtlName;
        }

        /// <summary>
        /// 设置界面为白色主题
        /// </summary>
        void SetWhiteTheme()
        {
            // Skipped in design mode, so the login options are not read there.
            if (Theme.IsDesignMode(this)) return;
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")
            {
                foreach (Control item in this.pnlCenter.Controls)
                {
                    // Quick-payment buttons keep the size ReSortBtn gave them. Every other button
                    // in the panel is shrunk to 88×54.
                    if (item is BtnEx && !item.Name.Contains("btnExpressPayment"))
                    {
                        item.Margin = new Padding(10, 3, 0, 0);
                        item.Size = new Size(88, 54);
                    }
                }
                // Moving these to Y 10 keeps the shorter buttons level with the shortcut buttons.
                btnMore.Size = new Size(78, 54);
                btnMore.Location = new Point(btnMore.Location.X, 10);
                btnUncodedGoods.Size = new Size(78, 54);
                btnUncodedGoods.Location = new Point(btnUncodedGoods.Location.X, 10);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The panel's buttons are disposed explicitly, because buttons created in
                // ReSortBtn are not in the components container.
                foreach (Control item in this.pnlCenter.Controls)
                {
                    item.Dispose();
                }
            }
    
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
