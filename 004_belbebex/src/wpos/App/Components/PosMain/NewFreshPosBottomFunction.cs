/*
 * Builds and restyles the bottom function bar of the POS main screen and fills its button captions
 * from the shared options in CurrUserLogin. Assigning ShortCutSortList drives a rebuild: ReSortBtn
 * replaces the center panel's buttons, ReSetSomeBtnText sets captions by Sign and the options, and
 * SetWhiteTheme resizes buttons for the white theme. The constructor styles the designer buttons,
 * loads the two express payment buttons and may hide btnChangeNumber on narrow screens. Other
 * screens call the public refresh methods to update the weighing caption, payment caption,
 * customer display and express payment buttons.
 */
using belbebex.pos.context;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.SystemSetting;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;
using belbebex.wpos.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;

namespace belbebex.wpos.App.Components.PosMain
{
    public partial class NewFreshPosBottomFunction : UserControl
    {
        /// <summary>
        /// Mode read only by ReSetSomeBtnText, which handles 0 to 3; it must be set before
        /// ShortCutSortList is assigned to affect the captions.
        /// </summary>
        private int _sign;
        /// <summary>
        /// 标识按钮状态
        /// </summary>
        public int Sign
        {
            get { return _sign; }
            set { _sign = value; }
        }

        /// <summary>
        /// Holds the same list instance the caller assigned, so ReSortBtn's RemoveAll also changes
        /// the caller's list; stays null until a set is accepted.
        /// </summary>
        private List<ShortCutSort> _shortCutSortList;

        /// <summary>
        /// 用户自定义操作列表
        /// </summary>
        public List<ShortCutSort> ShortCutSortList
        {
            get
            {
                return this._shortCutSortList;
            }
            set
            {
                // Design-time assignments are dropped so the designer never reaches CurrUserLogin.
                if (Theme.IsDesignMode(this))
                {
                    return;
                }
                // A null value, or a cleared IsReDrawFuncArea flag, leaves the list and the
                // buttons unchanged.
                if (value != null && CurrUserLogin.IsReDrawFuncArea)
                {
                    // Order matters: buttons are rebuilt first, captions and theme sizes are then
                    // applied to the new buttons, and the flag is cleared so further assignments
                    // do nothing until it is set again.
                    this._shortCutSortList = value;
                    ReSortBtn();
                    ReSetSomeBtnText();
                    SetWhiteTheme();
                    CurrUserLogin.IsReDrawFuncArea = false;
                }
            }
        }

        private void ReSetSomeBtnText()
        {
            // The later branches overwrite this caption for Sign 0 to 3; any other Sign keeps it.
            btnPayMoney.BtnText = Sign == 1 ? "落单" : "下单";
            if (Sign == 0)
            {
                btnPayMoney.BtnText = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway ? "下单" : "结账";
            }
            else if (Sign == 1)
            {
                btnPayMoney.BtnText = "落单";
            }
            else if (Sign == 2)
            {
                // Sign 2 also writes IsTakeAway into the shared options, so later readers see
                // take-away mode.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway = true;
                btnPayMoney.BtnText = "下单";
            }
            else if (Sign == 3)
            {
                btnPayMoney.BtnText = "结账";
            }
            // Continuous prepack wins over every Sign branch: it sets the step and trade flag and
            // makes the caption "打印".
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IfContinuousPrepack)
            {
                CurrUserLogin.Mstep = "预包装";
                CurrUserLogin.CurrSaleTradeInfo.TradeFlag = "Y";
                btnPayMoney.BtnText = "打印";
            }

            //按钮是否需要更换显示的文字
            if (pnlCenter.Controls.Find("btnTableStand", false).FirstOrDefault() is BtnEx btnOrderNumber)
            {
                // Only SerialMode 1, 2 and 3 change this caption; any other mode keeps the text
                // from the shortcut list.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
                {
                    btnOrderNumber.BtnText = "录入序号";
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
                {
                    btnOrderNumber.BtnText = "录入桌台";
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
                {
                    btnOrderNumber.BtnText = "取餐号";
                }
            }
            //退出退货按钮
            if (pnlCenter.Controls.Find("btnReturnGoods", false).FirstOrDefault() is BtnEx btnReturn && CurrUserLogin.Mstep == "退货")
            {
                btnReturn.BtnText = "退出退货";
            }
            //单品备注按钮
            if (pnlCenter.Controls.Find("btnTasteIncrease", false).FirstOrDefault() is BtnEx btnTasteIncrease && CurrUserLogin.Business == "5")
            {
                btnTasteIncrease.BtnText = "单品备注";
            }
        }

        /// <summary>
        /// 显示更多操作
        /// </summary>
        private void ShowMoreBtn()
        {
            // Estimates how many 100-pixel buttons fit beside the side panels. Screen width 1366
            // gives (1366-400-110-335)/100 = 5, so the button stays; 1024 gives 179/100 = 1, so it
            // is hidden.
            var moreCount = (Screen.PrimaryScreen.Bounds.Width - 400 - panel1.Width - pnlPay.Width) / 100;
            if (moreCount < 4)
            {
                this.btnChangeNumber.Visible = false;
            }
        }

        /// <summary>
        /// 用户自定义设置，可以重新设置显示的操作
        /// </summary>
        private void ReSortBtn()
        {
            // Existing buttons are disposed and then removed, because Clear alone detaches them
            // without releasing their handles.
            foreach (var control in pnlCenter.Controls.Cast<Control>().ToList())
            {
                (control as Control)?.Dispose();
            }
            this.pnlCenter.Controls.Clear();//清空原先的panel上的button控件
            // Without table mode, the three table-only shortcuts are removed from the list before
            // any are shown.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                _shortCutSortList.RemoveAll(x => x.BtnName == "btnDirectPay" || x.BtnName == "btnSupplement" || x.BtnName == "btnTransferDishes");
            }
            List<System.Windows.Forms.Control> buttons = new List<System.Windows.Forms.Control>();
            // One slot is 105 pixels wide, so a 309-pixel panel shows the first 2 entries and
            // ignores the others.
            int length = this.pnlCenter.Width / 105;
            foreach (ShortCutSort item in _shortCutSortList.Take(length))
            {
                //动态生成操作按钮并添加到panel中
                BtnEx butt = new BtnEx();
                butt.BtnFont = new Font("微软雅黑", 15F, FontStyle.Bold);
                butt.Name = item.BtnName;
                butt.CtlName = item.ShortCutControlName;
                butt.BtnText = item.BtnText;
                butt.ConerRadius = 15;
                butt.IsThemeButton = true;
                butt.IsRadius = true;
                // Narrower buttons with a left gap and no image are used only for the white theme
                // with SaleEdition 1 or LaunchMode 1; every other case uses 105-pixel image
                // buttons.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme" && (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 1 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.LaunchMode==1))
                {
                    butt.Margin = new Padding(10, 0, 0, 0);
                    butt.Size = new Size(95, 60);
                    butt.ThemeColor = ThemeColorEnum.BlueWhite;
                    butt.BtnType = BtnType.Normal;
                }
                else
                {
                    butt.Margin = new Padding(0);
                    butt.Size = new Size(105, 60);
                    butt.ThemeColor = ThemeColorEnum.BlueDark;
                    butt.BtnType = BtnType.Img;
                }
                // Runs once per shown entry and sets the fixed express button, not the new one.
                // The option is split on spaces: part 0 becomes the caption and part 2 the payment
                // code, so it expects at least three parts.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentOne != "未定义")
                {
                    string[] data = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentOne.Split(' ');
                    //检测快捷支付方式是否存在
                    if (CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentstatus == 0 && p.paymentcode == data[2]).ToList().Count > 0)
                    {
                        btnExpressPaymentOne.BtnText = data[0];
                        btnExpressPaymentOne.Tag = data[2];
                    }
                    else
                    {
                        btnExpressPaymentOne.BtnText = "未定义";
                    }
                }
                else
                {
                    btnExpressPaymentOne.BtnText = "未定义";
                }
                // The name compared here is "btnExpressPaymenttwo" with a lowercase t, and a match
                // updates the fixed second express button.
                if (item.BtnName == "btnExpressPaymenttwo")
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentTwo != "未定义")
                    {
                        string[] data = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentTwo.Split(' ');
                        //检测快捷支付方式是否存在
                        if (CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentstatus == 0 && p.paymentcode == data[2]).ToList().Count > 0)
                        {
                            btnExpressPaymentTwo.BtnText = data[0];
                            btnExpressPaymentTwo.Tag = data[2];
                        }
                        else
                        {
                            btnExpressPaymentTwo.BtnText = "未定义";
                        }
                    }
                    else
                    {
                        btnExpressPaymentTwo.BtnText = "未定义";
                    }
                }
                else if (item.BtnName == "btnWeightMethod")
                {
                    butt.BtnText = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight ? "自动取重" : "连续取重";
                }
                buttons.Add(butt);
            }
            this.pnlCenter.Controls.AddRange(buttons.ToArray());
            this.pnlCenter.Invalidate();
            // When the panel could not hold every entry, a modal prompt asks the user to customize
            // the bar again; it opens after the visible buttons are already in place.
            if (length < _shortCutSortList.Count)
            {
                FrmNewConfirmDialog frmdialog = new FrmNewConfirmDialog(true, true, false);
                frmdialog.SetInit("由于分辨率变化,当前自定义功能区按钮显示不全,请重新自定义功能区按钮", "提示", "确定", "取消", true, false, false, false, 10);
                frmdialog.ShowDialog(this.FindForm());
                frmdialog.Dispose();
            }
        }

        public NewFreshPosBottomFunction()
        {
            InitializeComponent();
            // This static setting applies to every control in the process, so touching any control
            // from a non-UI thread throws InvalidOperationException.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;
            // InitializeComponent must run first because InitButtons and ShowMoreBtn use the
            // designer controls and sizes.
            this.InitButtons();
            this.ShowMoreBtn();
        }

        public void UpdateControlInformation()
        {
            // Only the dynamic btnWeightMethod button is updated, from the current
            // BalanceAutoWeight option.
            if (this.pnlCenter?.Controls == null) return;
            foreach (var control in this.pnlCenter.Controls)
            {
                if (control is BtnEx btn)
                {
                    if (btn.Name == "btnWeightMethod")
                    {
                        btn.BtnText= CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight ? "自动取重" : "连续取重";
                    }
                }
            }
        }
        /// <summary>
        /// 生成支付按钮显示的文字
        /// </summary>
        /// <param name="texts"></param>
        public void SetBtnPaymentText(params string[] texts)
        {
            // The parts are joined with no separator into Text, not BtnText; ("A", "12.50") gives
            // "A12.50".
            this.btnPayMoney.Text = string.Join("", texts);
            // With two or more parts, the second is sent to the customer display as the order
            // total; with fewer, the display is cleared only when its Type is "1".
            if (texts.Length >= 2)
            {
                CustomerDisplay.CustomDisplayOrderTotal(texts[1], true);
            }
            else
            {
                if (ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Type== "1")
                {
                    CustomerDisplay.CustomDisplayClear(false);
                }
            }
        }


        private void InitButtons()
        {
            // SetWhiteTheme runs here on the designer-created center buttons, before any shortcut
            // list replaces them.
            if (Theme.IsDesignMode(this)) return;
            this.SetWhiteTheme();
            this.RefreshExpressPayBtn();
        }
        //刷新快捷支付按钮
        public void RefreshExpressPayBtn()
        {
            // Design mode shows placeholder captions and never reads CurrUserLogin.
            if (Theme.IsDesignMode(this))
            {
                this.btnExpressPaymentOne.BtnText = "未定义";
                this.btnExpressPaymentOne.Tag = null;
                this.btnExpressPaymentTwo.BtnText = "未定义";
                this.btnExpressPaymentTwo.Tag = null;
                return;
            }
            //快捷支付按钮1
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentOne != "未定义")
            {
                // Part 2 of the space-separated option is the payment code, as in ReSortBtn, but
                // the caption comes from the matching PayInfoList entry's paymentname.
                var tempPriCode = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentOne.Split(' ');
                var data = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentstatus == 0 && p.paymentcode == tempPriCode[2]).FirstOrDefault();
                if (data != null)
                {
                    btnExpressPaymentOne.BtnText = data.paymentname;
                    btnExpressPaymentOne.Tag = data.paymentcode;
                }
                else
                {
                    btnExpressPaymentOne.BtnText = "未定义";
                    btnExpressPaymentOne.Tag = null;
                    // A code without an entry of status 0 resets the shared option to "未定义", so
                    // later refreshes and ReSortBtn treat the button as unset.
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentOne = "未定义";
                }
            }
            else
            {
                btnExpressPaymentOne.BtnText = "未定义";
                btnExpressPaymentOne.Tag = null;
            }
            //快捷支付按钮2
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentTwo != "未定义")
            {
                var tempPriCode = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentTwo.Split(' ');
                var data = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentstatus == 0 && p.paymentcode == tempPriCode[2]).FirstOrDefault();
                if (data != null)
                {
                    btnExpressPaymentTwo.BtnText = data.paymentname;
                    btnExpressPaymentTwo.Tag = data.paymentcode;
                }
                else
                {
                    btnExpressPaymentTwo.BtnText = "未定义";
                    btnExpressPaymentTwo.Tag = null;
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentTwo = "未定义";
                }
            }
            else
            {
                btnExpressPaymentTwo.BtnText = "未定义";
                btnExpressPaymentTwo.Tag = null;
            }
        }

        /// <summary>
        /// 设置新版左下角功能按钮的主题样式
        /// </summary>
        private void SetWhiteTheme()
        {
            // Reads Theme.CurrentTheme, whereas ReSortBtn checks PosOptPrm.ThemeColor, so both
            // must agree for consistent sizes.
            if (Theme.CurrentTheme == "WhiteTheme")
            {
                foreach (Control button in this.pnlCenter.Controls)
                {
                    // Any button whose name contains "btnExpressPayment" keeps its size; the
                    // others get 88x54 with a left and top gap.
                    if (button is BtnEx && !button.Name.Contains("btnExpressPayment"))
                    {
                        button.Margin = new Padding(10, 3, 0, 0);
                        button.Size = new Size(88, 54);
                    }
                }
                this.btnMore.Size = new Size(78, 54);
                // The X position is kept and only Y moves to 10 to match the shorter button.
                this.btnMore.Location = new Point(this.btnMore.Location.X, 10);
            }
        }

        /// <summary>
        /// 刷新按钮文字
        /// </summary>
        public void RefreshBtnShortKeyInfo()
        {
            //遍历刷新每个按钮
            var btns = pnlCenter.Controls.OfType<BtnEx>().ToList();
            foreach (var ctrl in btns)
            {
                // Each CtlName gets its current value back, so any refresh comes only from what
                // the BtnEx setter does.
                ctrl.CtlName = (ctrl as BtnEx).CtlName;
            }
            btnExpressPaymentOne.CtlName = btnExpressPaymentOne.CtlName;
            btnExpressPaymentTwo.CtlName = btnExpressPaymentTwo.CtlName;
            btnPayMoney.CtlName = btnPayMoney.CtlName;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The center buttons are disposed here because ReSortBtn adds them in code and the
                // designer container does not track them.
                foreach (var pl in this.pnlCenter.Controls)
                {
                    (pl as Control)?.Dispose();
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
