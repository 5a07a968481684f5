/*
 * Main point-of-sale screen control that holds the helpers, totals and child controls for a sale,
 * and adjusts them from the options in CurrUserLogin.CurrReadAllOpt.PosOptPrm. The constructor
 * builds the child controls and then turns on double buffering for the left panel. SetmyControl
 * sets the payment button text, the pre-pack mode, the search bar layout and the theme colors from
 * _sign and those shared options. The control reads and writes shared login state rather than
 * keeping its own copy: the product list, the whole-bill note, IsTakeAway and the trade flag all
 * live on CurrUserLogin.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json;
using belbebex.core.tts;
using belbebex.pos.driver.nfc.alipay;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb;
using belbebex.pos.model.orderdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.UserControls;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.Interfaces;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.POS.PosBill;
using belbebex.wpos.App.POS.PosTableView;
using PosMember = belbebex.pos.model.cashierdb.table.PosMember;

namespace belbebex.wpos.App.POS {
    public partial class FrmNewMain : UserControl {
        private PosPrintController posPrintController = new PosPrintController();
        PosConfigBC _posConfigBc = new PosConfigBC();
        private Stopwatch ReIdentifytimer = new Stopwatch();
        private List<RetailProdInfo> retailProdInfoDeleted = new List<RetailProdInfo>();
        private string LastWeight = "0";//弹出滞留提示时的重量
        /// <summary>
        /// Returns the list reference held in CurrUserLogin.CurrRetailProdInfo on every get, so
        /// adding or removing items through this property changes the login-wide list, not state
        /// owned by this control.
        /// </summary>
        public List<RetailProdInfo> _retailProdInfo
        {
            get {
                return CurrUserLogin.CurrRetailProdInfo;
            }
        }
        [Description("关闭事件.")]
        [Browsable(true)]
        public event Action<object> CloseClick;   //关闭事件
        [Description("更多按钮的点击事件.")]
        [Browsable(true)]
        public event Action<object> MoreClick;    //更多按钮的点击事件
        public Action<object, int> OnClearGoods; //清货
        public Action<object, RetailProdInfo, int> OnAIChooseGoods; //AI选择商品
        public TradeProdBC _tradeProdBC;
        public FrmNewMainController _frmMainController;
        private PosReportBC _posReportBc = new PosReportBC();
        /// <summary>
        /// Chosen again on every get: WeighingArea 3 selects newPosWeighingWidget1, and any other
        /// value, such as 0 or 1, selects posBottomWeigh1.
        /// </summary>
        public IWeighing WeighingWidget
        {
            get {
                // In design mode it returns posBottomWeigh1 before CurrUserLogin is read at all.
                if (Theme.IsDesignMode(this)) {
                    return posBottomWeigh1;
                }
                IWeighing weighing;
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea == 3) {
                    weighing = newPosWeighingWidget1;
                } else {
                    weighing = posBottomWeigh1;
                }
                return weighing;
            }
        }
        private Color billNumberForeColor = Color.White;
        private GoodsBtn goodsBtn;
        private Dictionary<string, string> saleOrderInfo = new Dictionary<string, string>();
        /// <summary>
        /// Starts at 0; SetmyControl treats 0, 1 and 2 as separate cases and does nothing extra for
        /// other values.
        /// </summary>
        int _sign = 0;
        public bool _isPreVip = false;
        PosMemberBC _posMemberBc = new PosMemberBC();
        public decimal total = 0;
        public decimal payTotal = 0;  //实收
        public decimal changeTotal = 0;  //找零
        public Components.PosMember.Until.PosMemberUtil posMemberUtil;
        public PosStackSell PosStackSellForGood = null;
        private List<RSum> _rSum;
        bool LastLibralstable = false;
        private PosSale _lastPosSale = null;
        private FrmNewBillDetail _frmBillDetail;
        /// <summary>
        /// InitializeComponent must run first, so that pnlLeft and its children exist before double
        /// buffering and the search box flag are set.
        /// </summary>
        public FrmNewMain() {
            InitializeComponent();
            // This is a static setting for the whole process: from here on, touching any control
            // from a thread other than its creator throws InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = true;
            SetDoubleBuffered(pnlLeft, true);
            posMemberUtil = new Components.PosMember.Until.PosMemberUtil();
            txtCodeSaleView.IsGoodSearch = true;
            SetPnlRightBottom();
        }

        /// <summary>
        /// DoubleBuffered is protected on Control, so it is set through reflection. The call then
        /// recurses into every nested child, including children of a control whose type lacks the
        /// property. A null control ends that branch.
        /// </summary>
        private void SetDoubleBuffered(Control control, bool enabled) {
            if (control == null) return;
            PropertyInfo prop = control.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            if (prop != null) {
                prop.SetValue(control, enabled, null);
            }
            foreach (Control c in control.Controls) {
                SetDoubleBuffered(c, enabled);
            }
        }

        private RSum currentSum;
        private bool _IsAntiCheckout = false;
        /// <summary>
        /// The payment button text is written several times, and the last write wins. With _sign 0
        /// and IsTakeAway false, the text becomes "下单", then "结账", and the table bottom bar also
        /// gets "结账". With continuous pre-pack on, the text ends as "打印" whatever _sign is.
        /// </summary>
        public void SetmyControl() {
            if (_sign == 1) {
                posBottomFunction1.SetBtnPaymentText("落单");
            } else {
                posBottomFunction1.SetBtnPaymentText("下单");

            }

            if (_sign == 0) {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway) {
                    posBottomFunction1.SetBtnPaymentText("下单");
                } else {
                    posBottomFunction1.SetBtnPaymentText("结账");
                    posBottomFunction1.btnPayMoney.CtlName = "jiezhang";

                    newTableBottomFunction1.SetBtnPaymentText("结账");
                }
            } else if (_sign == 1) {
                posBottomFunction1.SetBtnPaymentText("落单");

            } else if (_sign == 2) {
                // Writes the shared option, so IsTakeAway stays true for every later reader, even
                // if _sign changes afterwards.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway = true;
                posBottomFunction1.SetBtnPaymentText("下单");
            }
            // This block runs after the _sign cases, so pre-pack mode always overrides their
            // button text. It also marks the trade with flag "Y", hides the pending-order display
            // and writes a log entry.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IfContinuousPrepack == true) {
                CurrUserLogin.Mstep = "预包装";
                CurrUserLogin.CurrSaleTradeInfo.TradeFlag = "Y";

                posBottomFunction1.SetBtnPaymentText("打印");
                string logContent = "进行商品预包装模式";
                string action = "100";
                topLeftView1.IsShowPendingOrder = false;
                TradeProdBC.WritePosLog(logContent, action);
                newCommodity1.btnTransactionStatus.Text = "预包装模式";

            }
            // Example: with a screen 1920 wide and pnlLeft 600 wide, non-table mode gives 1920 -
            // 600 - 65 = 1255, and table mode gives 1320 because the 65 margin is not subtracted.
            int pnlLeft_width;
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable) {
                pnlLeft_width = Screen.PrimaryScreen.Bounds.Width - pnlLeft.Width - 65;
                keyBoardAllSearch.UnCodeGoods = "无码商品";
                btnUnCodeGoods.Text = "无码商品";
                newRetailstProdView1.Padding = new Padding(5, 0, 5, 8);
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 1) {
                    topLeftView1.Padding = new Padding(5, 0, 5, 0);
                }
            } else {
                topLeftView1.btnDisbursementsVisible = false;
                pnlLeft_width = Screen.PrimaryScreen.Bounds.Width - pnlLeft.Width;
                keyBoardAllSearch.UnCodeGoods = "临时菜品";
                topLeftView1.Padding = new Padding(5, 0, 5, 0);
            }
            // Continuing the example, 1255 wide with btnUnCodeGoods 120 wide gives a search box
            // 1255 - 10 - 20 - 120 - 10 = 1095 wide. The button then sits at Left 10 + 1095 + 15 =
            // 1120, just right of the box.
            txtCodeSaleView.Width = pnlLeft_width - 10 - 20 - btnUnCodeGoods.Width - 10;
            btnUnCodeGoods.Left = 10 + txtCodeSaleView.Width + 15;
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable) {
                newRetailstProdView1.SetNewTableBottomVisable(false);
            }
            // Only the exact value "WhiteTheme" selects the light background. Any other value
            // makes the panels transparent.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme") {
                this.BackColor = Color.FromArgb(53, 55, 64);
                pnlLeft.BackgroundImage = null;
                pnlLeft.BackgroundImage = global::Properties.Resources.新版明细区背景白主题;
                billNumberForeColor = Color.Black;
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable) {
                    newRetailstProdView1.bottomLeftView1.BackColor = Color.FromArgb(234, 238, 246);
                }
            } else {
                this.BackColor = Color.Transparent;
                newClassification1.BackColor = Color.Transparent;
                pnlRight.BackColor = Color.Transparent;

                pnlRight.UseCustomBackColor = true;
                newRetailstProdView1.Padding = new Padding(5, 0, 5, 8);
            }
            pnlClient.BackColor = Color.Transparent;
            pnlClient.UseCustomBackColor = true;
            topLeftView1.Visible = true;
        }

        /// <summary>
        /// The current bill note goes to the dialog through Tag. Only OK with a non-null Tag copies
        /// it back, so Cancel keeps the old note. If Tag is not a string, "as" yields null and
        /// clears the note. Exceptions are caught and logged at Debug level.
        /// </summary>
        public void BtnBeiZhuClick(object sender, EventArgs e) {
            try {
                _log.Debug("FrmNewMain页面点击了【整单备注】按钮");
                FrmNewBeizhus billNoteFrm = new FrmNewBeizhus(true);
                if (CurrUserLogin.Description != null) {
                    billNoteFrm.Tag = CurrUserLogin.Description;
                }
                if (billNoteFrm.ShowDialog(this.FindForm()) == DialogResult.OK) {
                    if (billNoteFrm.Tag != null) {
                        CurrUserLogin.Description = billNoteFrm.Tag as string;
                    }
                }
                billNoteFrm.Dispose();
            } catch (Exception ex) {
                _log.Debug("FrmNewMain页面点击了【整单备注】按钮", ex);
            }

        }
        PosSaleOrder _mPosSaleOrder;
        private NewPosTableInfoChange posTableInfoChange;
        public PosTableControl _currPosTable;

        private IContainer components;
        private MetroPanel pnlPos;
        private MetroPanel pnlWeight;
        /// <summary>
        /// One of the two weighing controls that WeighingWidget chooses between; the other is
        /// newPosWeighingWidget1.
        /// </summary>
        public PosBottomWeigh posBottomWeigh1;
        public MetroPanel pnlFunction;
        public PosBottomFunction posBottomFunction1;
        private MetroPanel pnlClient;
        private MetroPanel pnlLeft;
        public NewControlsTopLeftView topLeftView1;
        public NewCommodity newCommodity1;
        private Panel pnlKeyBoardAll;
        public KeyBoardAll keyBoardAllSearch;
        private Panel pnlWeighWidget;
        private NewPosWeighingWidget newPosWeighingWidget1;
        private MetroPanel pnlRightBottom;
        private MetroPanel metroPanel2;
        public NewClassification newClassification1;
        public BtnEx btnUnCodeGoods;
        public RadiusTextBoxEx txtCodeSaleView;
        public NewRetailstProdView newRetailstProdView1;
        public NewTableBottomFunction newTableBottomFunction1;
        public MetroPanel pnlSearchGoods;
        public MetroPanel pnlRight;
    }
}
