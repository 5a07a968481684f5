/*
 * Runs a group-purchase coupon redemption dialog. On load it fetches the available channels from a
 * POS web service and builds one toggle button per channel; the first one is selected when the
 * form is shown. Pressing Enter runs BtnOKClick, which normalizes the typed code and verifies it
 * synchronously through PrepareThread and ParsePrepare. CheckPrepare then validates the result:
 * expiry, product match against the cart and quantity choice. On success JHTGPay runs on a
 * background task: it records the pending transaction, calls the redeem API, polls while the
 * status is waiting, and writes the outcome into the shared viewModel before setting DialogResult
 * to OK. The flags inPrepare, inChecking and isCheckOK link these steps to FormClosing, which asks
 * for confirmation while work runs and then cancels _cts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.Models;
using belbebex.wpos.App.Components.PosTrade;
using log4net;
using belbebex.core.@extension;
using belbebex.core.diagnostics;
using belbebex.pos.@extension;
using belbebex.pos.context;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosWeb;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using System.Linq;
using belbebex.pos.ui.Forms;


namespace belbebex.wpos.App.Components.PosPayOut.View
{
    public partial class FrmJHTGPayment : BaseCornerForm
    {

        #region private files

        private static readonly ILog _log = LogManager.GetLogger(typeof (FrmJHTGPayment));

        /// <summary>
        /// Product lookup used by CheckPrepare to turn the coupon's third-party SKU id into a local
        /// product.
        /// </summary>
        readonly TradeProdBC tradeProdBc = TradeProdBC.Instance;

        /// <summary>
        /// Writes payment detail rows when a redemption is cancelled or rejected (AddPayDetail,
        /// PaymentFailedDeal).
        /// </summary>
        private PosPayOutNewBC _posPayOutNewBc = new PosPayOutNewBC();
        /// <summary>
        /// Cancelled in FormClosing and replaced in Load. JHTGPay checks it after the redeem call
        /// and on each poll, so a close during redemption stops the worker and records the payment
        /// with IsPay 2.
        /// </summary>
        private CancellationTokenSource _cts = new CancellationTokenSource();

        /// <summary>
        /// Fill and border color of the checked channel button when a non-default theme is active;
        /// defColor is used with the default theme.
        /// </summary>
        Color thmColor = Color.FromArgb(0xFF, 0x24, 0x74, 0xFF);
        Color defColor = Color.FromArgb(0xFF, 0x09, 0x9C, 0x99);
        /// <summary>
        /// Channel buttons in the order the service returned them. btn_Click walks this list to
        /// keep one checked, and FormClosing disposes each one.
        /// </summary>
        List<BtnEx> lstBtn = new List<BtnEx>();

        /// <summary>
        /// Key of the selected channel, copied from the clicked button's Tag; it is sent with every
        /// Prepare, TakeOut and TakeQry call.
        /// </summary>
        string PlatCode = "";
        /// <summary>
        /// Raw verification response, written by PrepareThread on a pool thread and read by
        /// ParsePrepare after the wait returns.
        /// </summary>
        string PrepareStr = "";
        /// <summary>
        /// inPrepare is true only while PrepareThread runs, and inChecking only while JHTGPay runs;
        /// FormClosing reads both before it lets the form close.
        /// </summary>
        bool inPrepare = false;
        bool inChecking = false;
        /// <summary>
        /// Set once redemption has succeeded, so a close confirmed or declined afterwards still
        /// ends the dialog with OK.
        /// </summary>
        bool isCheckOK = false;
        /// <summary>
        /// Set by CheckPrepare when the first verified entry has a non-empty thirdSkuId, which
        /// marks the coupon as tied to a product.
        /// </summary>
        bool isProdCoupon = false;
        /// <summary>
        /// Cleared at the start of each PrepareThread run and filled by ParsePrepare; the code
        /// after that reads only entry 0.
        /// </summary>
        List<PrepareData> prepareData = new List<PrepareData>();
        /// <summary>
        /// Re-entrancy guard: a second Enter while BtnOKClick is still running returns at once.
        /// </summary>
        bool inBtnOkFunc = false;

        #endregion

       #region public

        /// <summary>
        /// True once JHTGPay has written a payment detail row for a cancelled or failed redemption,
        /// so the caller can tell that a record exists.
        /// </summary>
        public bool isAddPayInfo { get; private set; }

        /// <summary>
        /// Origin codes of every voucher returned for a product coupon, exposed through
        /// ListCoupunCode.
        /// </summary>
        readonly List<string> listCoupunCode = new List<string>();

        /// <summary>
        /// Shared with the caller. The form reads OpenType, CouponAmount, PayInfo and IsPaying from
        /// it, and writes CouponCode, TradeNo and the final PayInfo fields back.
        /// </summary>
        readonly CouponViewModel viewModel;

        public FrmJHTGPayment(CouponViewModel viewModel, bool isPreCheck = false)
        {
            InitializeComponent();

            // The borderless form is dragged through the title label, which reports the new
            // location; the form moves to it.
            moveFormLabel1.MoveLoactionEvent += x =>
            {
                Location = x;
            };

            this.viewModel = viewModel;
            // isPreCheck is copied into the pay info that JHTGPay writes to the transaction file.
            this.isPreCheck = isPreCheck;
        }
        bool isPreCheck;

        ComplexDialogTheme1 themeInfo;

        /// <summary>
        /// Theme colors and size are applied before base.OnLoad raises Load, so they are in place
        /// when the channel buttons are built.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            themeInfo = Theme.ComplexDialogTheme1InfoOf(this);
            SetTheme();

            if (themeInfo != null)
            {
                if (!themeInfo.IsDefaultTheme)
                {
                    ResizeForm();
                }
            }

            base.OnLoad(e);
        }

        /// <summary>
        /// ORs an extra extended style flag into the window creation parameters of this form.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Local product matched to a product coupon, deep-copied in CheckPrepare after the user
        /// confirms a quantity. jhtgProdCnt holds that quantity, or 1 for an amount coupon.
        /// </summary>
        GoodTemp jhtgProd;
        public GoodTemp JhtgProd
        {
            get
            {
                return jhtgProd;
            }
        }

        int jhtgProdCnt;
        public int JhtgProdCnt
        {
            get
            {
                return jhtgProdCnt;
            }
        }

        public List<string> ListCoupunCode
        {
            get { return listCoupunCode; }
        }
        public bool IsProdCoupon
        {
            get { return isProdCoupon; }
        }

        #endregion

        #region private

        /// <summary>
        /// A failed channel query closes the form before it is shown. Replacing _cts here gives
        /// JHTGPay a token that no earlier close has cancelled.
        /// </summary>
        private void FrmJHTGPayment_Load(object sender, EventArgs e)
        {
            //获取团购渠道
            if (!GetJHTGWay())
            {
                Close();
                return;
            }

            _cts = new CancellationTokenSource();
        }
        void FrmJHTGPayment_Shown(object sender, EventArgs e)
        {
            // Selects the first channel when the form is shown. Load closes the form when no
            // channels came back; under Mono Shown is still raised then, with lstBtn empty.
            if (lstBtn.Count == 0)
                return;
            // Passing the first button as sender selects that channel and focuses the code box.
            btn_Click(lstBtn[0], null);
        }

        /// <summary>
        /// A non-default theme supplies the background image and the title and content colors; the
        /// default theme drops the background image and keeps only the theme's back color.
        /// </summary>
        void SetTheme()
        {
            if (!themeInfo.IsDefaultTheme)
            {
                BackgroundImage = themeInfo.BackImg;
                BackColor = themeInfo.AroundColor;

                moveFormLabel1.BackColor = themeInfo.BackColor;
                lbltitile.BackColor = themeInfo.BackColor;
                lbltitile.ForeColor = themeInfo.TxtTitleColor;

                metroPanel1.BackColor = themeInfo.ContentBackColor;
            }
            else
            {
                BackgroundImage = null;
                BackColor = themeInfo.BackColor;
            }
        }

        /// <summary>
        /// Returns true only when the service reports success with a non-empty data object. Every
        /// failure path shows a message and returns false, which makes Load close the form;
        /// exceptions are logged and count as failure.
        /// </summary>
        bool GetJHTGWay()
        {
            try
            {
                // The request is addressed entirely by query parameters naming the app, controller
                // and action; the parameter JSON is built from an empty dictionary.
                string url = string.Empty + "?appName=o2o" + "&controllerName=api/erp/takeout"+
                                       "&actionName=groupPurchase/queryGrouponTypeList";
                Dictionary<string, object> dicData = new Dictionary<string, object>();

                string strData = PosService.DoGetWithToken(url + "&paramsJson=" + JsonUtil.ParamsToStringObj(dicData), PosServiceConfig.PosServices, 15);

                JObject jData = JsonUtil.JsonToJObject(strData);
                if (jData != null)
                {
                    if (!jData["isSuccess"].Obj2Bool())
                    {
                        ShowConfirmDialog("获取团购渠道服务返回失败。");
                        return false;
                    }

                    // data is expected to be an object mapping channel key to display name. The
                    // cast throws for any other token type, and the catch below handles that.
                    JObject jGroupType = (JObject)jData["data"];
                    if (jGroupType != null && jGroupType.Count > 0)
                    {
                        CreateTGBtn(jGroupType);

                        return true;
                    }
                    else
                    {
                        ShowConfirmDialog("无可用团购渠道，请到后台进行配置。");
                        return false;
                    }
                }
                else
                {
                    ShowConfirmDialog("未能成功返回团购渠道。");
                    return false;
                }
            }
            catch (Exception ex)
            {
                _log.Error("获取团购渠道出错。", ex);
                ShowConfirmDialog("获取团购渠道出错。");
                return false;
            }
        }

        /// <summary>
        /// Shows a modal message. When called from the JHTGPay worker it is shown on the UI thread
        /// through InvokeAndClose; the dialog is disposed once it closes.
        /// </summary>
        void ShowConfirmDialog(string str)
        {
            using (FrmNewConfirmDialog confirm = new FrmNewConfirmDialog(true,true,false))
            {
                confirm.SetInit(str, false, false);
                if (InvokeRequired)
                {
                    this.InvokeAndClose(new Action(delegate
                    {
                        confirm.ShowDialog(this);
                    }));
                }
                else
                {
                    confirm.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Lays the buttons out four per row, so the row count is the channel count divided by 4,
        /// rounded up. Example: 6 channels give row = 1 + 1 = 2, so pnlBtn doubles in height.
        /// </summary>
        void CreateTGBtn(JObject jData)
        {
            int row=jData.Count/4;
            row += (jData.Count % 4) > 0 ? 1 : 0;

            int height = pnlBtn.Height;
            pnlBtn.Height = height * row;
            // The designer layout already has room for one row, so the form grows by row - 1 panel
            // heights; 6 channels add one height of 56.
            Height += height * (row - 1);

            int iRow = 1;
            int iCol = 1;
            int tabindex = 0;
            foreach (KeyValuePair<string, JToken> item in jData)
            {
                BtnEx btn = new BtnEx();
                btn.BackColor = Color.Transparent;
                btn.BackgroundImageLayout = ImageLayout.Stretch;
                btn.BtnBackColor = Color.Transparent;
                btn.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                btn.BtnForeColor = Color.White;
                btn.BtnImgType = BtnImgType.Default;
                // The value is the display name. The key goes into Tag and Name, and btn_Click
                // reads the Tag back as PlatCode.
                btn.BtnText = item.Value.ToString();
                btn.BtnType = BtnType.Confirm;
                btn.ConerRadius = 10;
                btn.CtlName = null;
                btn.Cursor = Cursors.Hand;
                btn.FillColor = Color.FromArgb(36, 116, 255);
                btn.ImgBtn_TransFillColor = true;
                btn.ImgLayout = ImageLayout.Stretch;
                btn.IsAllowCheckd = true;
                btn.IsAllowShowRect = true;
                btn.IsChecked = false;
                btn.IsChecked_Tips = false;
                btn.IsClickCancel = true;
                btn.IsRadioButton = false;
                btn.IsRadius = true;
                btn.IsShowRect = true;
                btn.IsShowTips = false;
                btn.IsThemeButton = false;
                // Each cell is 109 by 53 with a 1-pixel offset. Example: the 6th channel sits at
                // iRow 2, iCol 2, so its location is (110, 54).
                btn.Location = new Point(((iCol - 1) * 109)+1, ((iRow - 1) * 53)+1);
                btn.Margin = new Padding(1, 1, 0, 0);
                btn.RadioButtonGroup = "";
                btn.RectColor = Color.FromArgb(36, 116, 255);
                btn.RectWidth = 1;
                btn.Size = new Size(109, 53);
                btn.TabIndex = tabindex;
                btn.TabStop = false;
                btn.Tag = item.Key.ToString();
                btn.Name = item.Key.ToString();
                btn.ThemeColor = ThemeColorEnum.PayNo;
                btn.TipsBackColor = Color.Transparent;
                btn.TipsForeColor = Color.White;
                btn.TipsText = "";
                btn.BtnClick += new EventHandler(btn_Click);
                pnlBtn.Controls.Add(btn);

                lstBtn.Add(btn);

                tabindex++;
                iCol++;
                if (iCol > 4)
                {
                    iCol = 1;
                    iRow++;
                }
            }
        }

        /// <summary>
        /// Leaves only the clicked button checked, colored by the active theme, and gives the
        /// others a translucent black fill. Changing channel clears the code box and returns focus
        /// to it.
        /// </summary>
        void btn_Click(object sender, EventArgs e)
        {
            BtnEx btn = sender as BtnEx;

            // sender must be a BtnEx with a Tag; Shown passes the first button and a null event
            // argument.
            PlatCode = btn.Tag.ToString();

            foreach (BtnEx item in lstBtn)
            {
                item.IsChecked = (item == btn);
                if (item.IsChecked)
                {
                    if (!themeInfo.IsDefaultTheme)
                    {
                        item.FillColor = item.RectColor = thmColor;
                    }
                    else
                    {
                        item.FillColor = item.RectColor = defColor;
                    }
                }
                else
                {
                    item.FillColor = item.RectColor = Color.FromArgb(100, 0, 0, 0);
                }
            }

            txtBox.Text = "";
            txtBox.Focus();

            Refresh();
        }

        /// <summary>
        /// While verification or redemption runs, the user must confirm leaving. Declining cancels
        /// the close unless redemption already succeeded, in which case the form closes with OK.
        /// </summary>
        void FrmJHTGPayment_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (inPrepare)
            {
                using (FrmNewConfirmDialog confirm = new FrmNewConfirmDialog(true, true, false))
                {
                    confirm.SetInit("正在验券中，确定退出吗？", "提示", "确定", "取消", true, false, false, false, 10);
                    if (confirm.ShowDialog(FindForm()) != DialogResult.OK)
                    {
                        if (isCheckOK)
                        {
                            DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    else
                    {
                        if (isCheckOK)
                        {
                            DialogResult = DialogResult.OK;
                        }
                    }
                }
            }

            if (inChecking)
            {
                using (FrmNewConfirmDialog confirm = new FrmNewConfirmDialog(true, true, false))
                {
                    confirm.SetInit("正在核销中，确定退出吗？", "提示", "确定", "取消", true, false, false, false, 10);
                    if (confirm.ShowDialog(FindForm()) != DialogResult.OK)
                    {
                        if (isCheckOK)
                        {
                            DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    if (isCheckOK)
                    {
                        DialogResult = DialogResult.OK;
                    }
                }
            }

            // Cancellation is requested on every close that is not cancelled, including after
            // success; JHTGPay's finally then skips its dialogs and control reset.
            if (_cts!=null)
            {
                _cts.Cancel();
            }

            foreach (BtnEx btn in lstBtn)
            {
                btn.Dispose();
            }
        }

        /// <summary>
        /// Escape closes only when no redemption is running. With KeyPreview on, Enter starts the
        /// confirm flow whichever control has focus.
        /// </summary>
        void FrmJHTGPayment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && !viewModel.IsPaying) Close();
            if (e.KeyCode == Keys.Enter) BtnOKClick(null);
        }

        void BtnOKClick(object obj)
        {
            if (inBtnOkFunc) return;
            inBtnOkFunc = true;
            try
            {
                // A redemption still in flight from an earlier confirm blocks a new one; this
                // return still runs the finally that resets the guard.
                if (viewModel.IsPaying) return;

                viewModel.CouponCode = txtBox.Text.Trim();

                //大小写互换
                if (!string.IsNullOrEmpty(viewModel.CouponCode) && viewModel.CouponCode.StartsWith("HTTPS", StringComparison.Ordinal))
                {
                    char[] charArr = viewModel.CouponCode.ToCharArray();
                    string tmpStr = string.Empty;
                    foreach (char chr in charArr)
                    {
                        if ('a' <= chr && chr <= 'z')
                            tmpStr += ((char)(chr - 32)).ToString();
                        else if ('A' <= chr && chr <= 'Z')
                            tmpStr += ((char)(chr + 32)).ToString();
                        else
                            tmpStr += chr.ToString();
                    }
                    viewModel.CouponCode = tmpStr;
                }

                //输入校验
                if (!CheckInput()) return;

                //禁用控件
                SetCtlEnable(false);

                //显示提示
                SetTipsTxt("正在验券，请耐心等待。。。");

                //验券
                string msg = "";
                _log.Debug("开始验券");
                try
                {
                    // Verification runs on a pool thread but the UI thread waits for it, so
                    // PrepareStr is complete before ParsePrepare reads it.
                    Task.Run(() => PrepareThread()).Wait();
                    // An empty result means success; any other text is shown, and the controls are
                    // enabled again so the user can retry.
                    msg = ParsePrepare(PrepareStr);
                    if (!string.IsNullOrEmpty(msg))
                    {
                        SetTipsTxt(msg);
                        SetCtlEnable(true);
                        ShowConfirmDialog(msg);
                        return;
                    }
                }
                finally
                {
                    _log.Debug("验券结束");
                }

                //接口返回成功，核对信息
                msg = CheckPrepare();
                if (!string.IsNullOrEmpty(msg))
                {
                    SetTipsTxt(msg);
                    SetCtlEnable(true);
                    ShowConfirmDialog(msg);
                    return;
                }

                // Redemption is started without waiting. BtnOKClick returns while the controls
                // stay disabled until JHTGPay finishes.
                SetTipsTxt("正在核销，请耐心等待。。。");

                //调核销线程
                TaskEx.LogExceptions(Task.Factory.StartNew(JHTGPay, _cts.Token));
            }
            catch (Exception ex)
            {
                _log.Error("点击核销确定按钮", ex);
            }
            finally
            {
                inBtnOkFunc = false;
            }
        }

        /// <summary>
        /// 聚合团购验券线程
        /// </summary>
        void PrepareThread()
        {
            // Setting and clearing inPrepare here lets FormClosing see that verification is
            // running. Clearing prepareData first keeps entries from an earlier code out of the
            // new result.
            inPrepare = true;
            try
            {
                prepareData.Clear();
                PrepareStr = PosApi.Prepare(PlatCode, viewModel.CouponCode);
            }
            finally
            {
                inPrepare = false;
            }
        }

        /// <summary>
        /// Runs on a worker task. It stamps a trade number, writes the pending transaction, calls
        /// TakeOut, polls if needed, and on success copies the amount and codes into
        /// viewModel.PayInfo and sets DialogResult to OK. Each failure path sets tipMsg, which
        /// finally shows before it re-enables the controls, unless the form is closing.
        /// </summary>
        void JHTGPay()
        {
            _log.DebugFormat("Thread start: '{0}'", "JHTGPay");

            string tipMsg = "";
            bool isOK = false;

            // IsPaying also stops Escape from closing the form. It is reset here on success and in
            // finally on failure.
            if (viewModel.IsPaying) return;
            inChecking = true;
            try
            {
                viewModel.IsPaying = true;
                // The trade number is the current sale's LsNo followed by the time as HHmmss; for
                // example LsNo "A1" at 14:05:09 gives "A1140509".
                PosCalculate.timestr = DateTime.Now.ToString("HHmmss");
                viewModel.TradeNo = CurrUserLogin.CurrSaleTradeInfo.LsNo + PosCalculate.timestr;

                string result = "";
                // The deep copy goes to the transaction file and to the failure records, so
                // viewModel.PayInfo changes only after a successful redemption.
                var payInfo = JsonUtil.DeepCopy(viewModel.PayInfo);
                payInfo.YHQCode = viewModel.CouponCode;
                payInfo.OutTradeNo = viewModel.TradeNo;
                // Provisional total: the first verified entry's market amount times the quantity.
                // For example 25.00 with 2 products gives 50.00; a missing amount gives 0.
                payInfo.PayTotal = prepareData[0].marketAmount.GetValueOrDefault() * jhtgProdCnt;
                payInfo.isProdCoupon = IsProdCoupon;
                payInfo.jhtgProdCnt = jhtgProdCnt;
                payInfo.jhtgProd = jhtgProd;
                payInfo.belbebexChannelCode = PlatCode;
                payInfo.belbebexChannel = viewModel.CouponCode;
                payInfo.isPreCheck = isPreCheck;
                //交易信息写入文件
                CurrTransactionInfo.AddTransactionInfo(JsonUtil.DeepCopy(CurrUserLogin.CurrSaleTradeInfo), JsonUtil.DeepCopy(CurrUserLogin.CurrRetailProdInfo), payInfo, CurrUserLogin.Mstep, CurrUserLogin.CurrHistLsPayDetailEntityInfo.Count == 0);

                //调团购核销
                result = PosApi.TakeOut(jhtgProdCnt, PlatCode, viewModel.CouponCode);
                // A close during TakeOut records the payment with IsPay 2 and amount 0. The worker
                // then stops without a dialog, because finally skips dialogs after cancellation.
                if (_cts.IsCancellationRequested)
                {
                    tipMsg = "线程被终止";
                    payInfo.IsPay = 2;

                    _posPayOutNewBc.AddPayDetail(payInfo, 0);

                    isAddPayInfo = true;
                    return;
                }

                JObject jData = JsonUtil.JsonToJObject(result);
                if (jData == null)
                {
                    tipMsg = "核销操作解析后的对象为null";
                    payInfo.IsPay = 2;

                    _posPayOutNewBc.AddPayDetail(payInfo, 0);

                    isAddPayInfo = true;
                    return;
                }

                // The failure message comes from Message, then message, then a default.
                // PaymentFailedDeal reports whether a record was written, and an earlier true is
                // kept.
                if (!jData["isSuccess"].Obj2Bool())
                {
                    if (jData.ContainsKey("Message"))
                    {
                        tipMsg = jData["Message"].ToString();
                    }
                    else if (jData.ContainsKey("message"))
                    {
                        tipMsg = jData["message"].ToString();
                    }
                    else
                    {
                        tipMsg = "核销失败，请重新尝试。";
                    }

                    isAddPayInfo = _posPayOutNewBc.PaymentFailedDeal(payInfo, jData) || isAddPayInfo;
                    return;
                }

                //调团购订单查询接口
                bool inCheckData = false;
                int checknum = 1;

                JObject jVoucher = (JObject)jData["data"];
                // A status of true means the voucher was redeemed at once, so polling is skipped.
                // Otherwise only VERIFYWAITING leads to polling; any other flag drops the pending
                // transaction.
                if (!jVoucher["status"].Obj2Bool())
                {
                    //通知交易时，如果返回状态“INIT”或queryFlag状态为：VERIFYWAITING时，需循环询1秒1次，最多10次，询10次还没有明确状态视为核销失败
                    if (jVoucher["queryFlag"].Obj2String() == "VERIFYWAITING")
                    {
                        inCheckData = true;
                    }
                    else
                    {
                        tipMsg = "核销失败";
                        CurrTransactionInfo.DelAfootPayInfo();
                        return;
                    }


                    // A VERIFYWAITING result is polled once a second, at most 10 times (checknum
                    // 1..10). If the status is still not settled after the tenth try, the redeem
                    // is treated as failed.
                    while (inCheckData && checknum < 11 && !_cts.IsCancellationRequested)
                    {
                        _log.DebugFormat("JHTGPay 查询第{0}次", checknum.ToString());

                        // Each poll queries again with the same channel and code. A failed or
                        // unparseable reply is not final; the loop just waits for the next try.
                        result = PosApi.TakeQry(PlatCode, viewModel.CouponCode);
                        jData = JsonUtil.JsonToJObject(result);
                        if (jData != null && jData["isSuccess"].Obj2Bool())
                        {
                            jVoucher = (JObject)jData["data"];
                            if (jVoucher["status"].Obj2Bool())
                            {
                                inCheckData = false;
                                break;
                            }
                            else
                            {
                                if (jVoucher["queryFlag"].Obj2String() != "VERIFYWAITING")
                                {
                                    inCheckData = false;

                                    tipMsg = "核销失败";
                                    CurrTransactionInfo.DelAfootPayInfo();
                                    return;
                                }
                            }
                        }
                        // The sleep is skipped once a close has been requested, so the loop stops
                        // after at most one more query.
                        if (!_cts.IsCancellationRequested)
                        {
                            System.Threading.Thread.Sleep(1000);
                        }

                        if (_cts.IsCancellationRequested)
                        {
                            tipMsg = "线程被终止。";
                            payInfo.IsPay = 2;

                            _posPayOutNewBc.AddPayDetail(payInfo, 0);

                            isAddPayInfo = true;
                            return;
                        }

                        checknum++;
                    }

                    // inCheckData still true here means the polls ran out without a settled
                    // status.
                    if (inCheckData)
                    {
                        tipMsg = "核销失败";
                        CurrTransactionInfo.DelAfootPayInfo();
                        return;
                    }
                }

                // Each entry carries originCode, vouchersStatus and listMarketAmount; only the
                // first entry decides success and amount.
                JArray jlist = (JArray)jVoucher["voucherList"];
                if (jlist == null || jlist.Count <= 0)
                {
                    tipMsg = "未返回券核销列表";
                    CurrTransactionInfo.DelAfootPayInfo();
                    return;
                }

                if (IsProdCoupon)
                {
                    // For product coupons every returned originCode is kept, so several redeemed
                    // vouchers can be reported to the caller.
                    listCoupunCode.Clear();
                    for (int i = 0; i < jlist.Count; i++)
                    {
                        listCoupunCode.Add(jlist[i]["originCode"].ToString());
                    }
                }

                JToken jtListItem = jlist[0];
                if (!jtListItem["vouchersStatus"].Obj2Bool())
                {
                    tipMsg = "券核销失败。";
                    CurrTransactionInfo.DelAfootPayInfo();
                    return;
                }

                //金额券或单品带价券
                if (IsProdCoupon)
                {
                    // The final PayTotal is the first voucher's listMarketAmount as returned by
                    // the service, not the provisional total computed before the call.
                    viewModel.PayInfo.PayTotal = Convert.ToDecimal(jtListItem["listMarketAmount"].ToString());
                }
                else
                {
                    viewModel.PayInfo.PayTotal = Convert.ToDecimal(jtListItem["listMarketAmount"].ToString());
                }

                viewModel.PayInfo.YHQCode = viewModel.CouponCode;
                viewModel.PayInfo.OutTradeNo = viewModel.TradeNo;
                viewModel.PayInfo.belbebexChannel = viewModel.CouponCode;
                viewModel.PayInfo.belbebexChannelCode = PlatCode;

                tipMsg = "核销成功";
                isOK = true;
                viewModel.IsPaying = false;

                // isCheckOK lets FormClosing still return OK if the user closes from here on.
                // Setting DialogResult ends the modal dialog with OK.
                isCheckOK = true;

                inChecking = false;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // After an exception tipMsg keeps whatever it held, often empty. In that case
                // finally shows no dialog but still resets the tip and the controls.
                _log.Error("聚合团购核销进程", ex);
            }
            finally
            {
                _log.Debug(tipMsg);
                // Dialogs and the control reset are skipped after cancellation, since the form is
                // closing.
                if (tipMsg != "核销成功" && !string.IsNullOrEmpty(tipMsg) && !_cts.IsCancellationRequested)
                {
                    ShowConfirmDialog(tipMsg);
                }

                if (!isOK && !_cts.IsCancellationRequested)
                {
                    SetTipsTxt(tipMsg);
                    SetCtlEnable(true);
                    viewModel.IsPaying = false;
                }

                _log.DebugFormat("Thread end: '{0}'", "JHTGPay");
                inChecking = false;
            }
        }


        /// <summary>
        /// Returns an empty string when the coupon may be used, or the message to show. Amount
        /// coupons are rejected when OpenType is 5, and any coupon ending before today is rejected.
        /// For a product coupon it finds the local product, lets the user pick a quantity and, for
        /// OpenType 4, checks the covered cart lines against the remaining amount. Amount coupons
        /// get a quantity of 1.
        /// </summary>
        string CheckPrepare()
        {
            isProdCoupon = false;
            if (prepareData[0].skuInfo != null && !string.IsNullOrEmpty(prepareData[0].skuInfo.thirdSkuId))
            {
                isProdCoupon = true;
            }

            // With OpenType 5 only product coupons with a SKU id are accepted.
            if (viewModel.OpenType == 5)
            {
                if (!IsProdCoupon)
                {
                    return "金额券请前往结账页面内核销。";
                }

                if (prepareData[0].skuInfo == null || string.IsNullOrEmpty(prepareData[0].skuInfo.thirdSkuId))
                {
                    return "未返回商家系统商品ID，无法进行前置核销。";
                }
            }

            #region 判断券是否过期

            try
            {
                // endTime is compared with today's midnight, so a coupon ending today still
                // passes. A date that does not parse is not treated as expired.
                if (!string.IsNullOrEmpty(prepareData[0].endTime))
                {
                    DateTime endTime;
                    if (DateTime.TryParse(prepareData[0].endTime, out endTime))
                    {
                        DateTime sysTime;
                        DateTime.TryParse(DateTime.Now.ToString("yyyy-MM-dd"), out sysTime);

                        if (endTime < sysTime)
                        {
                            return "核销失败，团购券已过期。";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("判断券结束日期错误。", ex);
                return "判断券结束日期错误。";
            }

            #endregion

            string prodCode = prepareData[0].skuInfo == null ? "" : prepareData[0].skuInfo.thirdSkuId;

            if (IsProdCoupon && !string.IsNullOrEmpty(prodCode))
            {
                List<GoodTemp> list = tradeProdBc.GetProdId(prodCode);

                // An unknown SKU id rejects the coupon. Only the first matching product is used,
                // and only a product with Status 0 goes on.
                if (list.Count > 0)
                {
                    GoodTemp prod = list[0];

                    if (prod.Status == 0)
                    {
                        decimal prodQty = 0M;
                        // A cart line counts only if its status is not 2 and it is not deleted,
                        // refunded, free, package-retail or already bound to a coupon, and its
                        // barcode equals the SKU id. Unweighed lines need a quantity above 0;
                        // weighed lines need isTiWeight false and a quantity of at least 1.
                        List<RetailProdInfo> canSaleProd = CurrUserLogin.CurrRetailProdInfo.FindAll(p =>
                        {
                            if (p.Status != 2)
                            {
                                if (((p.Isweigh == null || p.Isweigh == "0") && p.Quantity > 0) ||
                                    (p.Isweigh == "1" && p.isTiWeight == false && p.Quantity >= 1))
                                {
                                    if (!p.IsPackageRetail && !p.IsFree && !p.IsDel && !p.IsRefund
                                    && string.IsNullOrEmpty(p.JHTGCode)
                                    )
                                    {
                                        return p.BarCode == prodCode;
                                    }
                                }
                            }

                            return false;
                        });

                        if (viewModel.OpenType == 4)
                        {
                            if (canSaleProd.Count <= 0)
                            {
                                _log.Debug("团购券核销失败，未添加指定商品至购物车。");
                                return "团购券核销失败，未添加指定商品至购物车。";
                            }

                            // The chooser is capped at the whole-number total of those lines; for
                            // example quantities 1.5 and 2 give floor(3.5) = 3. For other open
                            // types prodQty stays 0.
                            prodQty = canSaleProd.Sum(p => p.Quantity);
                        }

                        // The chooser opens only while this form is visible; otherwise
                        // verification stops with the closed message.
                        if (IsHandleCreated && Visible)
                        {
                            using (FrmJHTGChooseProd frm = new FrmJHTGChooseProd(prepareData, Convert.ToInt32(Math.Floor(prodQty)), viewModel.OpenType == 5))
                            {
                                if (frm.ShowDialog(this) == DialogResult.OK)
                                {
                                    jhtgProd = JsonUtil.DeepCopy(prod);
                                    jhtgProdCnt = frm.ProdCnt;

                                    if (viewModel.OpenType == 4)
                                    {
                                        decimal marketAmt = 0M;
                                        decimal addQ = jhtgProdCnt;

                                        // The coupon covers cart lines in order at each line's
                                        // unit total until the chosen quantity is used up.
                                        // Example: 3 chosen over a line of 2 totaling 20 and a
                                        // line of 5 totaling 50 gives 20 + 10 × 1 = 30.
                                        foreach (RetailProdInfo rpi in canSaleProd)
                                        {
                                            if (rpi.IsPackage && rpi.GoodTemps != null)
                                            {
                                                rpi.GoodTemps.Sum(x => x.AddPrice);
                                            }
                                            if (rpi.GoodsSpecs != null && rpi.GoodsSpecs.Count > 0)
                                                rpi.GoodsSpecs.Sum(spec => spec.price ?? 0);

                                            if (rpi.Quantity <= addQ)
                                            {
                                                marketAmt += rpi.Total / rpi.Quantity * rpi.Quantity;

                                                addQ -= rpi.Quantity;
                                            }
                                            else
                                            {
                                                marketAmt += rpi.Total / rpi.Quantity * addQ;

                                                addQ = 0M;
                                                break;
                                            }
                                        }

                                        // When RoundRange is 2, the sale's automatic discount
                                        // total is subtracted before the comparison.
                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 2)
                                        {
                                            marketAmt -= CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;
                                        }

                                        // The covered amount must not exceed
                                        // viewModel.CouponAmount, or the coupon is refused.
                                        if (marketAmt > viewModel.CouponAmount)
                                        {
                                            _log.Debug("可核销金额大于本单剩余未支付金额，不允许核销。");
                                            return "可核销金额大于本单剩余未支付金额。";
                                        }
                                    }
                                }
                                else
                                {
                                    _log.Debug("取消单品券商品选择。");
                                    return "取消单品券商品选择。";
                                }
                            }
                        }
                        else
                        {
                            _log.Debug("本窗体已被关闭。");
                            return "本窗体已被关闭。";
                        }
                    }
                    else
                    {
                        _log.Debug("单品券中的商品不允许销售。");
                        return "单品券中的商品不允许销售。";
                    }
                }
                else
                {
                    _log.Debug("单品券中的商品条码不存在。");
                    return "单品券中的商品条码不存在。";
                }
            }
            else
            {
                // Amount coupons count as a single unit, so JHTGPay uses the market amount once.
                jhtgProdCnt = 1;
            }

            return "";
        }

        /// <summary>
        /// 解析验券数据JSON
        /// </summary>
        /// <param name="strJson">验券接口返回的数据</param>
        /// <returns></returns>
        string ParsePrepare(string strJson)
        {
            string tipMsg;

            // The only caller passes PrepareStr, so this emptiness check and the parse below read
            // the same string.
            if (string.IsNullOrEmpty(PrepareStr))
            {
                tipMsg = "团购券信息识别失败，请确认后重试。";
                _log.Debug("验券接口未返回结果集字符串。");
                return tipMsg;
            }

            JObject jResult = JsonUtil.JsonToJObject(strJson);

            // Success requires code equal to "ok". Otherwise the service's message is shown if
            // present and non-empty, else a default text.
            if (jResult == null || jResult["code"] == null || jResult["code"].ToString() != "ok")
            {
                if (jResult != null && jResult.ContainsKey("message"))
                {
                    tipMsg = jResult["message"].ToString();
                    if (string.IsNullOrEmpty(tipMsg))
                    {
                        tipMsg = "团购券信息识别失败，请确认后重试。";
                    }
                }
                else
                {
                    tipMsg = "团购券信息识别失败，请确认后重试。";
                }

                _log.Debug("验券接口未返回结果code不为ok。");
                return tipMsg;
            }

            JArray jArray = (JArray)jResult["data"];

            if (jArray == null || jArray.Count <= 0)
            {
                tipMsg = "未返回券核销数据列表";
                return tipMsg;
            }

            // Entries are appended to prepareData, which PrepareThread cleared; CheckPrepare and
            // JHTGPay read entry 0.
            for (int i = 0; i < jArray.Count; i++)
            {
                prepareData.Add(JsonUtil.JsonToObject<PrepareData>(jArray[i].Obj2String()));
            }

            return "";
        }

        /// <summary>
        /// Only an empty code is rejected; the code was trimmed earlier, so a blank entry also
        /// fails.
        /// </summary>
        bool CheckInput()
        {
            if (string.IsNullOrEmpty(viewModel.CouponCode))
            {
                ShowConfirmDialog("请输入券码。");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Does nothing once the form is hidden or has no handle. From the worker thread the change
        /// goes through InvokeAndClose; it locks or frees the channel buttons and the code box.
        /// </summary>
        void SetCtlEnable(bool enb)
        {
            if (IsHandleCreated && Visible)
            {
                if (pnlBtn.InvokeRequired)
                {
                    this.InvokeAndClose(new ThreadStart(delegate
                    {
                        pnlBtn.Enabled = enb;
                    }));
                }
                else
                {
                    pnlBtn.Enabled = enb;
                }

                if (txtBox.InvokeRequired)
                {
                    this.InvokeAndClose(new ThreadStart(delegate
                    {
                        txtBox.Enabled = enb;
                    }));
                }
                else
                {
                    txtBox.Enabled = enb;
                }
            }
        }

        /// <summary>
        /// Follows the same visibility rule. The tip label starts hidden in the designer and is
        /// made visible with the first message.
        /// </summary>
        void SetTipsTxt(string str)
        {
            if (IsHandleCreated && Visible)
            {
                if (lblTips.InvokeRequired)
                {
                    this.InvokeAndClose(new ThreadStart(delegate
                    {
                        lblTips.Text = str;
                        lblTips.Visible = true;
                    }));
                }
                else
                {
                    lblTips.Text = str;
                    lblTips.Visible = true;
                }
            }
        }

        /// <summary>
        /// The keyboard's Cancel sets DialogResult, which closes the modal form through
        /// FormClosing, so the confirmation for running work still applies.
        /// </summary>
        private void keyBoardWidget1_CancelButtonClicked(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion
    }
}
