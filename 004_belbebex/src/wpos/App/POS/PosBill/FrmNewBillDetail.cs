/*
 * Shows one finished sale in a dialog and lets the cashier reprint it, reprint its kitchen ticket,
 * or refund it. On Load, SetInit reads the sale from Tag and the detail rows given to the
 * constructor. It fills the left-hand summary labels, adds one panel per payment to flpInfoPanel,
 * and lists each detail row in the grid. The three bottom buttons are wired in SetEvent. Both
 * reprint handlers run their printing work on a background delegate, so the click returns at once.
 * SetInit and the kitchen reprint both change the shared _posSaleDetails objects in place.
 */
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosBill.View;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosBill
{
    public partial class FrmNewBillDetail : BaseCornerDialog
    {
        /// <summary>
        /// Shared by every instance; it records the handle and owner at construction and Load, and
        /// any errors swallowed by the catch blocks below.
        /// </summary>
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof (FrmNewBillDetail));

        /// <summary>
        /// Set by the three-argument constructor but replaced with a new instance in SetInit, so
        /// the one the caller passes is only used if SetInit never reaches that line.
        /// </summary>
        private PosReportBC _posReportBc;
        /// <summary>
        /// Assigned only by the three-argument constructor, so the parameterless path leaves it
        /// null. The objects are edited in place, first by the package expansion in SetInit and
        /// then by the run marking in the kitchen reprint.
        /// </summary>
        private List<PosSaleDetail> _posSaleDetails;
        /// <summary>
        /// Overwritten from Tag in SetInit. The caller must therefore put the PosSale in Tag before
        /// Load, or the form stays empty and both print handlers do nothing.
        /// </summary>
        private PosSale _posSale;
        public FrmNewBillDetail()
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;
            SetEvent();
            // Reading Handle would force the window to be created, so the log writes "0" until a
            // handle exists.
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, IsHandleCreated ? Handle.ToString() : "0");
        }

        /// <summary>
        /// BtnClick is the BtnEx click event; each button here is wired exactly once, from the
        /// parameterless constructor.
        /// </summary>
        private void SetEvent()
        {
            btnReChuda.BtnClick += ccBtnRePrintChu_CCClick;
            btnReprint.BtnClick += ccBtnRePrint_CCClick;
            btnRefund.BtnClick += ccBtnRefund_CCClick;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the controls and button events are already
        /// set up before the three fields are stored.
        /// </summary>
        public FrmNewBillDetail(PosReportBC posReportBC, PosSale posSale, List<PosSaleDetail> _posSaleDetails)
            : this()
        {
            this._posReportBc = posReportBC;
            this._posSale = posSale;
            this._posSaleDetails = _posSaleDetails;
        }

        /// <summary>
        /// Replaces the designer's dark grid styles with those of the named white theme. Note that
        /// alternating rows reuse the header cell style rather than a row style.
        /// </summary>
        protected override void SetTheme()
        {
            base.SetTheme();
            UCNormalTheme theme;
            try
            {
                theme = new UCNormalTheme("WhiteTheme");
                metroGrid2.BackgroundColor = theme.BackcolorGrid;
                // A null row header style lets the grid fall back to its defaults; row headers are
                // hidden by the designer anyway.
                metroGrid2.RowHeadersDefaultCellStyle = null;
                metroGrid2.DefaultCellStyle = theme.DefaultCellStyle;
                metroGrid2.ColumnHeadersDefaultCellStyle = theme.HeaderDefaultCellStyle;
                metroGrid2.AlternatingRowsDefaultCellStyle = theme.HeaderDefaultCellStyle;
            }
            catch (Exception)
            {
                // This path only builds a theme from the enum; none of its values are applied to
                // the grid.
                theme = new UCNormalTheme(ThemeColorEnum.White);
            }
        }

        /// <summary>
        /// Fills every label, the payment panels and the grid from the sale. Every failure,
        /// including a null _posSaleDetails or a null payment list, is caught and logged, which can
        /// leave the form partly filled.
        /// </summary>
        private void SetInit()
        {
            try
            {
                // A fresh report object is built here, so the reprint handlers, which run after
                // Load, use this instance.
                _posReportBc = new PosReportBC();
                // If Tag is not a PosSale the cast yields null and SetInit returns before touching
                // any label.
                _posSale = Tag as PosSale;
                if (_posSale == null)
                {
                    return;
                }
                labNo.Text = _posSale.salecode;
                // Any salemode other than 0, 1 or 2 leaves labSaleMode at its designer text. For
                // modes 0 and 1 the text depends on whether CurrUserLogin.Business equals "1".
                switch (_posSale.salemode)
                {
                    case 0://店类
                        labSaleMode.Text = CurrUserLogin.Business == "1" ? "堂食" : "店售";
                        break;
                    case 1://外卖
                        if (CurrUserLogin.Business == "1")
                        {
                            labSaleMode.Text = "外卖";
                        }
                        else
                        {
                            labSaleMode.Text = "外送";
                        }
                        break;
                    case 2://自提
                        labSaleMode.Text = "自提";
                        break;
                }

                // Rebuilds the goods amount by adding rounding, discount and gift back onto the
                // total, with s = -1 for refunds and 1 otherwise. For a sale: 90 + 0.5 + 5 + 4.5 =
                // 100. For a refund with total -90, rounding 0.5, discount 5, gift 0: (-90 - 0.5 -
                // 5 + 0) × -1 = 95.5.
                decimal totalamount = (_posSale.totalamount + _posSale.truncamount * (_posSale.isrefund ? -1 : 1) + _posSale.discountamount * (_posSale.isrefund ? -1 : 1) + _posSale.giveamount) * (_posSale.isrefund ? -1 : 1);

                lblGoodBalance.Text = totalamount.ToString("C2");
                // payat goes through Convert.ToDateTime; a null value gives DateTime.MinValue, and
                // a value that cannot be parsed throws and is caught below.
                labPayTime.Text = Convert.ToDateTime(_posSale.payat).ToString("yyyy-MM-dd  HH:mm:ss");
                labDcs.Text = _posSale.discountamount.ToString("C2");
                labGive.Text = (_posSale.giveamount * (_posSale.isrefund ? -1 : 1)).ToString("C2");
                labAutoDcs.Text = (_posSale.truncamount * (_posSale.isrefund ? -1 : 1)).ToString("C2");
                labReturn.Text = (_posSale.changeamount * (_posSale.isrefund ? -1 : 1)).ToString("C2");
                metroLabel1.Text = (_posSale.totalamount * (_posSale.isrefund ? -1 : 1)).ToString("C2");

                //处理商品明细
                List<PosSaleDetail> posSaleDetailsMain = _posSaleDetails.FindAll(v => v.ispackage == true && v.parentpackagid == null);
                // A top-level package is a row with ispackage true and no parent. Its children are
                // matched on both packageid and DetailLocalCode, so the same package sold twice on
                // separate lines keeps its children apart.
                foreach (PosSaleDetail pack in posSaleDetailsMain)
                {
                    foreach (PosSaleDetail item in _posSaleDetails.FindAll(v => v.ispackage == true && v.parentpackagid != null && v.parentpackagid == pack.packageid && v.DetailLocalCode == pack.DetailLocalCode))
                    {
                        item.datailname = item.datailname;
                        // The child quantity is scaled by the package count, so a package of 2
                        // with a child of 1 shows 2. Clearing ispackage and the three amounts
                        // makes the row display and print as a plain zero-price line.
                        item.quantity = item.quantity * pack.quantity;
                        item.ispackage = false;
                        item.salepriceactual = 0;//套餐下的子菜品打印和显示不显示价格
                        item.totalamount = 0;
                        item.receivedamount = 0;
                    }
                }

                //加载支付明细
                List<PosSalePayment> posSalePaymentses = _posReportBc.GetPosSalePayment(_posSale.id);

                // Payment panels are added only when at least one payment exists; with none,
                // flpInfoPanel stays empty.
                if (posSalePaymentses.Count > 0)
                {
                    posSalePaymentses.ForEach(payments =>
                    {
                        string title = string.Empty;
                        if (payments.amount < 0)
                        {
                            // A negative amount gets a suffix: the refund tag when the sale is a
                            // refund, otherwise the change/overpayment tag. Zero and positive
                            // amounts show the plain payment name.
                            title = _posSale.isrefund ? payments.pospaymentname + "(退款)" : payments.pospaymentname + "(找零/长款)";
                        }
                        else
                        {
                            title = payments.pospaymentname;
                        }
                        CreatePaymentTypePanel(title, payments.amount.ToString("C2"));
                    });
                    // A blank panel appended after the last payment, adding an empty 21-pixel row
                    // at the end of the list.
                    CreatePaymentTypePanel("", "");
                }


                // Quantity and amount are negated for refunded rows, and a missing receivedamount
                // shows as zero. The amount is passed as a preformatted currency string, so the
                // cell receives text rather than a number.
                _posSaleDetails.ForEach(item =>
                {
                    decimal price = item.receivedamount.GetValueOrDefault() * (item.isrefund.GetValueOrDefault() ? -1 : 1);
                    metroGrid2.Rows.Add(item.datailname, item.quantity * (item.isrefund.GetValueOrDefault() ? -1 : 1),
                        price.ToString("C2"));
                });
            }
            catch (Exception exception)
            {
                _log.Error("数据加载发生错误", exception);
            }
        }

        /// <summary>
        /// Builds one 310×21 row for flpInfoPanel, with the title left-aligned and the value
        /// right-aligned in a 140-pixel box starting at x = 170.
        /// </summary>
        private void CreatePaymentTypePanel(string title, string content)
        {
            // The Guid suffix keeps every generated control name unique, since many rows are
            // added. The Location is overridden by the flow panel's own layout.
            Panel p = new Panel
            {
                Name = "pnlTitle" + Guid.NewGuid().ToString("N"),
                Location = new Point(0, 13)
            };
            // AutoSize is on, so a long payment name grows past the 58-pixel size set below and
            // can run under the value label.
            Label lblTitle = new Label
            {
                AutoSize = true,
                Name = "lblTitle" + Guid.NewGuid().ToString("N"),
                Text = title,
                TextAlign = ContentAlignment.MiddleLeft,
                ForeColor = Color.FromArgb(42, 149, 255),
            };
            Label lblContent = new Label
            {
                AutoSize = false,
                Name = "lblTitle" + Guid.NewGuid().ToString("N"),
                Text = content,
                TextAlign = ContentAlignment.MiddleRight,
                ForeColor = Color.FromArgb(51, 51, 51)
            };

            lblTitle.Location = new Point(10, 0);
            lblTitle.Size = new Size(58, 21);
            lblTitle.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);

            lblContent.Location = new Point(170, 0);
            lblContent.Size = new Size(140, 21);
            lblContent.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);

            p.Size = new Size(310, 21);
            p.Controls.Add(lblTitle);
            p.Controls.Add(lblContent);

            flpInfoPanel.Controls.Add(p);
        }

        /// <summary>
        /// Only the Return key closes the dialog. The close button works without code because its
        /// DialogResult is Cancel.
        /// </summary>
        private void FrmBillDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                Close();
        }

        /// <summary>
        /// Reprints the customer receipt in the background; with no sale loaded, the click does
        /// nothing.
        /// </summary>
        private void ccBtnRePrint_CCClick(object sender, EventArgs e)
        {
            IsPrintandVipphon mIsPrintandVipphon = new IsPrintandVipphon();
            if (_posSale != null)
            {
                // Action.BeginInvoke runs the lambda on a thread-pool thread. Nothing waits on it
                // or ends the call, so the form never sees whether printing succeeded.
                new Action<PosSale>(
                    (mPosSale) =>
                    {
                        if (!string.IsNullOrEmpty(mPosSale.vipPhone))
                        {
                            // The print flag and phone are set only when the sale has a VIP phone;
                            // otherwise the print object keeps its defaults.
                            mIsPrintandVipphon.IsPrint = true;
                            mIsPrintandVipphon.VipPhon = mPosSale.vipPhone;
                        }
                        List<PosSalePayment> posSalePayments = _posReportBc.GetPosSalePayment(mPosSale.id);
                        List<PosSaleGoodsSpec> posSaleGoodsSpecs =
                            _posReportBc.GetPosSaleGoodsSpec(_posSaleDetails);
                        PosPrintController posPrintController = new PosPrintController();
                        posPrintController.ReBillPrint(mPosSale, _posSaleDetails, posSalePayments,
                                                          posSaleGoodsSpecs, true, mIsPrintandVipphon);
                    }).BeginInvoke(_posSale, null, null);
            }
        }

        /// <summary>
        /// The checks run in a fixed order: online mode, cloud connection, refund right, then a
        /// loaded sale. The first one that fails shows its message and stops.
        /// </summary>
        private void ccBtnRefund_CCClick(object sender, EventArgs e)
        {
            //联机状态验证
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
            {
                FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false);
                frmNewConfirmDialog.SetInit("离线模式无法进行此操作", false, false);
                frmNewConfirmDialog.ShowDialog(this);
                frmNewConfirmDialog.Dispose();
                return;
            }

            //云平台状态验证
            if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                WindowsControl.ShowTextWindows(this, "云平台连接异常，暂无法操作");
                return;
            }

            // The extra arguments pass this form to the right check, which may involve it in the
            // prompt; its exact behaviour lives in GetCashierRight.
            if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.tuicidan, true, this))
            {
                WindowsControl.ShowTextWindows(this, "无此权限无法进行操作");
                return;
            }

            // The button stays disabled for the whole synchronous refund call, so a second click
            // cannot start another refund. It is re-enabled on every path past this line.
            btnRefund.Enabled = false;
            if (_posSale == null)
            {
                string message = "请先选择账单！";
                FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false);
                confirmDialog.SetInit(message, false, false);
                confirmDialog.ShowDialog(this);
                confirmDialog.Dispose();
                btnRefund.Enabled = true;
                return;
            }
            string errMsg;
            // RefundSale runs on the UI thread. If it fails with an empty errMsg, no message is
            // shown at all.
            bool isRefund = new BillService(this).RefundSale(_posSale, out errMsg, false);
            if (isRefund)
            {
                WindowsControl.ShowTextWindows(this, "账单退单成功！");
            }
            if (!isRefund && !string.IsNullOrEmpty(errMsg))
            {
                FrmHelper.ShowOkDialog(this, errMsg, false);
            }
            btnRefund.Enabled = true;
        }

        /// <summary>
        /// Needs the reprint-kitchen right. The kitchen ticket is built and sent on a background
        /// delegate, like the receipt reprint.
        /// </summary>
        private void ccBtnRePrintChu_CCClick(object sender, EventArgs e)
        {
            if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.reprintchuda))
            {
                WindowsControl.ShowTextWindows(this, "无此权限无法进行操作！");
            }
            else
            {
                if (_posSale != null)
                {
                    new Action<PosSale>(
                        (mPosSale) =>
                        {
                            //设置同一锅底菜品套餐取消标志
                            if (_posSaleDetails != null && _posSaleDetails.Count > 0)
                            {
                                // Walks neighbouring pairs of rows. Codes A, A, A, B give rows 2
                                // and 3 ispackage = null, while row 1 and row 4 keep their values.
                                // A row with a null code resets only inSameCodeRun and changes no
                                // flag.
                                var inSameCodeRun = false;
                                var sameCodeAsNext = false;
                                for (int i = 0; i < _posSaleDetails.Count - 1; i++)
                                {
                                    if (_posSaleDetails[i].DetailLocalCode != null)
                                    {
                                        if (_posSaleDetails[i].DetailLocalCode
                                            == _posSaleDetails[i + 1].DetailLocalCode)
                                        {
                                            sameCodeAsNext = true;
                                        }
                                        else
                                        {
                                            inSameCodeRun = false;
                                            sameCodeAsNext = false;
                                        }

                                        if (sameCodeAsNext && !inSameCodeRun)
                                        {
                                            inSameCodeRun = true;
                                        }
                                        // Only the row after the current one is written, so the
                                        // first row of each run is never changed. The null set
                                        // here persists in the shared list for later prints.
                                        _posSaleDetails[i + 1].ispackage = inSameCodeRun ? (bool?)null : _posSaleDetails[i + 1].ispackage;
                                    }
                                    else
                                    {
                                        inSameCodeRun = false;
                                    }
                                }
                            }
                            List<PosSalePayment> posSalePayments = _posReportBc.GetPosSalePayment(mPosSale.id);
                            List<PosSaleGoodsSpec> posSaleGoodsSpecs =
                            _posReportBc.GetPosSaleGoodsSpec(_posSaleDetails);
                            PosPrintController posPrintController = new PosPrintController();
                            CurrTradeInfo infoList = new CurrTradeInfo();
                            List<RetailProdInfo> retailList = new List<RetailProdInfo>();
                            try
                            {
                                // Uses the first payment's salecode. With no payments this throws,
                                // the outer catch logs it, and TablePrint still runs with whatever
                                // retailList holds so far.
                                infoList.LsNo = posSalePayments.FirstOrDefault().salecode;
                                foreach (PosSaleDetail item in _posSaleDetails)
                                {
                                    RetailProdInfo retail = new RetailProdInfo();
                                    // Rows whose ispackage was cleared by SetInit's package
                                    // expansion, or nulled by the run marking above, land in the
                                    // false branch.
                                    if (item.parentpackagid != null && item.ispackage != null && item.ispackage == true)
                                    {
                                        retail.IsPackageRetail = true;
                                    }
                                    else
                                    {
                                        retail.IsPackageRetail = false;
                                    }
                                    retail.GoodsId = Convert.ToInt32(item.goodsid);
                                    retail.GoodsName = item.datailname;
                                    retail.SalePriceActual = item.salepriceactual;
                                    retail.IsRefund = item.isrefund.GetValueOrDefault();
                                    bool isPack;
                                    try
                                    {
                                        if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(p => p.id == item.goodsid).FirstOrDefault() != null)
                                        {
                                            // The flag is taken from the cached goods list by
                                            // goodsid. A null ispricetag throws inside this try,
                                            // which logs it and uses false.
                                            isPack = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(p => p.id == item.goodsid).FirstOrDefault().ispricetag.Value ? true : false;
                                        }
                                        else
                                        {
                                            isPack = false;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        _log.Error("重打标签发生错误", ex);
                                        isPack = false;
                                    }

                                    retail.IsPricetag = isPack;
                                    // Convert.ToInt32 rounds a decimal to the nearest even
                                    // integer, so a quantity of 2.5 prints as 2 and 3.5 as 4.
                                    retail.Quantity = Convert.ToInt32(item.quantity);
                                    try
                                    {
                                        if (item.specInfo != null)
                                        {
                                            List<GoodsSpec> list = new List<GoodsSpec>();
                                            // specInfo is split on commas, giving one GoodsSpec
                                            // per entry. Each spec takes the detail row's id and a
                                            // new random localid.
                                            string[] goodsSpecTyp = item.specInfo.ToString().Split(',');
                                            foreach (string spec in goodsSpecTyp)
                                            {
                                                GoodsSpec goodsSpec = new GoodsSpec();
                                                goodsSpec.id = item.id;
                                                goodsSpec.goodsspectype = spec;
                                                goodsSpec.orderkey = 0;
                                                goodsSpec.isdeleted = false;
                                                goodsSpec.localid = Guid.NewGuid().ToString();
                                                list.Add(goodsSpec);
                                            }

                                            retail.GoodsSpecs = list;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        _log.Error("口味添加错误", ex);
                                    }
                                    retailList.Add(retail);
                                }
                            }
                            catch (Exception ex)
                            {
                                _log.Error("重打标签错误", ex);
                            }

                            // The ticket title and the trailing 0 are fixed for this reprint path.
                            posPrintController.TablePrint(mPosSale, _posSaleDetails, posSalePayments,
                                                          posSaleGoodsSpecs, infoList, retailList, "厨打单-重打", 0);
                        }).BeginInvoke(_posSale, null, null);
                }
                else
                {
                    string message = "请先选择账单！";
                    FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false);
                    confirmDialog.SetInit(message, false, false);
                    confirmDialog.ShowDialog(this);
                    confirmDialog.Dispose();
                }
            }
        }

        /// <summary>
        /// The getter runs whenever the window handle is created, so the added extended style
        /// applies to every handle this form gets.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs one extended window style bit into the base settings, leaving the other bits
                // unchanged.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private void FrmNewBillDetail_Load(object sender, EventArgs e)
        {
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}", DateTime.Now, Handle, Owner == null ? "NULL" : Owner.GetType().ToString());
            // The kitchen reprint button is hidden only when Business is not "1" and the user
            // lacks the retail kitchen-print right. When Business is "1" it always stays visible.
            if (CurrUserLogin.Business != "1" && !CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.lingshouchuda))
            {
                btnReChuda.Visible = false;
            }
            SetInit();
        }
    }
}
