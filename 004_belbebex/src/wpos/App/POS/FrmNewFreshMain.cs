/*
 * Runs the main sale screen of a point-of-sale terminal. On load it lays out the weighing area,
 * cart list, search bar, keyboard and bottom function bar from the shared POS options and the mode
 * value in _sign, and sets the payment button's label. It also handles the whole-order remark and
 * the clear-cart action. Most state is shared through the static CurrUserLogin: the cart list,
 * current trade, payment details and options. Clearing records coupon and paid lines, logs deleted
 * lines, uploads refund records on a background thread, then resets the trade, member, desk, print
 * and display state in that order.
 */
using log4net;
using belbebex.pos.cds.master;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.Interfaces;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosPayOut;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;
using belbebex.wpos.App.POS.POSMain;
using belbebex.wpos.App.POS.PosBill;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS
{
    public partial class FrmNewFreshMain : UserControl
    {

        #region 变量

        public Action<object> OnStartUser = null;
        /// <summary>
        /// Raised as (this, 1) only from the finally block of btnQingKong_Click, after the clear
        /// was confirmed and only when sender is not null.
        /// </summary>
        public Action<object, int> OnClearGoods = null;

        public Action<object, RetailProdInfo, int> OnAIChooseGoods = null;
        belbebex.pos.ui.Controls.GoodsBtn goodsBtn = null;  //功能面板

        public TradeProdBC _tradeProdBC;
        public FrmNewMainController _frmMainController;
        private PosConfigBC _posConfigBc = new PosConfigBC();
        private PosMemberBC _posMemberBc = new PosMemberBC();
        private int _sign;
        /// <summary>
        /// Returns the shared cart list itself. Calling Clear() through this property empties the
        /// list that every other reader of CurrUserLogin.CurrRetailProdInfo sees.
        /// </summary>
        public List<RetailProdInfo> _retailProdInfo
        {
            get {
                return CurrUserLogin.CurrRetailProdInfo;
            }
        }

        /// <summary>
        /// Picks the weighing control to match the layout chosen in SetConWidth. WeighingArea 3
        /// uses newPosWeighingWidget1, because that layout disposes pnlWeight. Any other value uses
        /// posBottomWeigh1.
        /// </summary>
        public IWeighing WeighingWidget
        {
            get
            {
                // Checked first so the designer gets a control without reading the CurrUserLogin
                // options.
                if (Theme.IsDesignMode(this))
                {
                    return posBottomWeigh1;
                }
                IWeighing weighing;
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea == 3)
                {
                    weighing = newPosWeighingWidget1;
                }
                else
                {
                    weighing = posBottomWeigh1;
                }
                return weighing;
            }
        }

        [Description("关闭事件.")]
        [Browsable(true)]
        public event Action<object> CloseClick;

        [Description("更多按钮的点击事件.")]
        [Browsable(true)]
        public event Action<object> MoreClick;

        private System.Diagnostics.Stopwatch ReIdentifytimer = new System.Diagnostics.Stopwatch();

        private string LastWeight = "0";

        /// <summary>
        /// 会员相关方法封装
        /// </summary>
        public bool _isPreVip;
        public decimal total;
        public decimal payTotal;
        public decimal changeTotal;
        public PosMemberUtil posMemberUtil;


        PosReportBC _posReportBc = new PosReportBC();

        private PosPrintController posPrintController = new PosPrintController(); //打印日志

        /// <summary>
        /// 公用变量 缓存起调用储存过程返回的数据集 STACK 续单数据
        /// </summary>
        public PosStackSell PosStackSellForGood;

        /// <summary>
        /// Pending-order record attached to the current cart. When it is not null at clear time,
        /// its ID is deleted through RemainProdController and the field is set back to null.
        /// </summary>
        private RSum currentSum;
        private bool LastLibralstable;
        private PosSale _lastPosSale;
        private FrmNewBillDetail _frmBillDetail;
        #endregion

        #region 挂单参数是白色主题调用初始化

        /// <summary>
        /// These pending-order button images and colours are the dark-theme defaults. SetConWidth
        /// replaces them when ThemeColor is "WhiteTheme".
        /// </summary>
        private Image Default_Disbursements_Image = Properties.Resources.新版挂单;

        private Image Selected_Disbursements_Image = Properties.Resources.新版挂单悬浮;

        /// <summary>
        /// Both defaults hold the same colour. Only the white theme gives distinct default and
        /// selected font colours.
        /// </summary>
        private Color Selected_Disbursements_FontColor = Color.FromArgb(0, 192, 188);
        private Color Default_Disbursements_FontColor = Color.FromArgb(0, 192, 188);
        private Color billNumberForeColor = Color.White;
        #endregion

        List<RSum> _rSum;
        /// <summary>
        /// 初始化加载主窗体
        /// </summary>
        public FrmNewFreshMain()
        {
            InitializeComponent();
            // Control.CheckForIllegalCrossThreadCalls is static, so this applies to every control
            // in the process. Touching a control from a non-UI thread then throws
            // InvalidOperationException. The upload thread started in btnQingKong_Click uses only
            // captured data, not controls.
            CheckForIllegalCrossThreadCalls = true;

            posMemberUtil = new PosMemberUtil();
            txtCodeSaleView.IsGoodSearch = true;
            // Runs after InitializeComponent because it reads the sizes and visibility of
            // designer-created panels.
            SetPnlRightBottom();
        }

        /// <summary>
        /// 设置底部容器大小
        /// </summary>
        private void SetPnlRightBottom()
        {
            _log.Debug("底部功能条Visible：" + posBottomFunction1.Visible.ToString() + "底部功能条Height：" + posBottomFunction1.Height.ToString());
            posBottomFunction1.Visible = true;
            posBottomFunction1.Height = 78;
            // The right-bottom panel holds the keyboard, when it is visible, plus the bar. With
            // the keyboard hidden the height is 78; with a visible 300-pixel keyboard panel it is
            // 300 + 78 = 378.
            pnlRightBottom.Height = (pnlKeyBoardAll.Visible ? pnlKeyBoardAll.Height : 0) + posBottomFunction1.Height;
            _log.Info("底部功能条高度：" + pnlRightBottom.Height.ToString());
        }

        #region 调整款式

        /// <summary>
        /// Places the weighing panel from WeighingArea: 0 docks it at the bottom, 1 at the top, 3
        /// uses the top-left widget, and any other value hides it. It then applies theme colours
        /// and, in mode 3, refreshes the top-left view. SetMyControl calls it before any width
        /// calculation.
        /// </summary>
        public void SetConWidth()
        {
            // Re-parented into pnlClient first so the Dock setting below takes effect inside the
            // client panel.
            pnlWeight.Parent = pnlClient;
            switch (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeighingArea)
            {
                case 0: //底部
                    pnlWeight.Dock = DockStyle.Bottom;
                    break;

                case 3: //左上
                    pnlLeft.BackgroundImage = Properties.Resources.新版明细区背景2;
                    pnlWeighWidget.Height = 100;
                    pnlWeight.Visible = false;
                    if (pnlWeight != null && !pnlWeight.IsDisposed)
                    {
                        // Disposed rather than only hidden. For this area value WeighingWidget
                        // returns newPosWeighingWidget1, so nothing reads this panel afterwards.
                        pnlWeight.Dispose();
                    }
                    break;

                case 1://顶部
                    pnlWeight.Dock = DockStyle.Top;
                    break;

                default:
                    pnlWeight.Visible = false;
                    break;
            }
            newRetailstProdView1.SetBindingSource("", false);
            // The white theme swaps in its own images and font colours. Any other theme makes the
            // main panels transparent instead.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")
            {
                BackColor = Color.FromArgb(53, 55, 64);

                Default_Disbursements_Image = Properties.Resources.新版挂单白主题;

                Selected_Disbursements_Image = Properties.Resources.新版挂单悬浮白主题;

                Default_Disbursements_FontColor = Color.FromArgb(36, 116, 255);

                Selected_Disbursements_FontColor = Color.White;

                pnlLeft.BackgroundImage = null;
                pnlLeft.BackgroundImage = Properties.Resources.新版明细区背景白主题;
            }
            else
            {
                BackColor = Color.Transparent;
                newClassification1.BackColor = Color.Transparent;
                pnlRight.BackColor = Color.Transparent;
                pnlRight.UseCustomBackColor = true;
            }

            pnlClient.BackColor = Color.Transparent;
            pnlClient.UseCustomBackColor = true;

            topLeftView1.Visible = true;

            // Only mode 3 calls Viprefreh on the top-left view after layout.
            if (_sign == 3)
            {
                topLeftView1.Viprefreh();
            }
        }

        #endregion

        #region 控件定义

        /// <summary>
        /// 设置控件
        /// </summary>
        private void SetMyControl()
        {
            // Layout must be settled first, because the column width below and rWidth further down
            // read pnlLeft and the cart view sizes.
            SetConWidth();

            //设置列宽
            newRetailstProdView1.SetColumnWidth(newRetailstProdView1.Width - 1, _sign);

            // Detaching before attaching keeps repeated calls from subscribing BtnCancelClick
            // twice. Both the return and fold-up keys route to the same handler.
            keyBoardAll.ReturnClick -= BtnCancelClick;
            keyBoardAll.ReturnClick += BtnCancelClick;

            keyBoardAll.FoldUpClick -= BtnCancelClick;
            keyBoardAll.FoldUpClick += BtnCancelClick;

            // Sets the payment button label. For _sign 0 to 3 the chain below overwrites this
            // first choice, so it only survives for other values. Mode 0 shows the checkout label
            // unless IsTakeAway is set, 1 and 2 show order labels, and 3 shows checkout.
            if (_sign == 1)
            {
                posBottomFunction1.SetBtnPaymentText("落单");
            }
            else
            {
                posBottomFunction1.SetBtnPaymentText("下单");
            }

            if (_sign == 0)
            {
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                {
                    posBottomFunction1.SetBtnPaymentText("结账");
                    posBottomFunction1.btnPayMoney.CtlName = "jiezhang"; //用户点击结账时需要使用，布赋值会导致二级页面“更多”点击结账报错
                }
                else
                {
                    posBottomFunction1.SetBtnPaymentText("下单");
                }
            }
            else if (_sign == 1)
            {
                //外卖
                posBottomFunction1.SetBtnPaymentText("落单");
            }
            else if (_sign == 2)//到
            {
                // Sets the shared option IsTakeAway, not a local flag. btnQingKong_Click sets it
                // back to false and then calls RefeshGoodAll.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway = true;
                posBottomFunction1.SetBtnPaymentText("下单");
            }
            else if (_sign == 3)
            {
                posBottomFunction1.SetBtnPaymentText("结账");
            }
            //预包装功能
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IfContinuousPrepack)
            {
                CurrUserLogin.Mstep = "预包装";
                CurrUserLogin.CurrSaleTradeInfo.TradeFlag = "Y";
                posBottomFunction1.SetBtnPaymentText("打印");
                string descs = "进行商品预包装模式";
                topLeftView1.IsShowPendingOrder = false;
                string parentPrmKey = "100";
                TradeProdBC.WritePosLog(descs, parentPrmKey);
            }
            // The table bottom bar stays visible only when IsLaunchTable is on and the mode is not
            // 3.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable || _sign == 3)//餐饮模块才会显示
            {
                newRetailstProdView1.SetNewTableBottomVisable(false);
            }

            //布局调整
            int rWidth;

            // Example: on a 1920-pixel screen with a 600-pixel pnlLeft, rWidth is 1920 - 600 - 65
            // = 1255 outside table mode. In table mode it is 1320.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable || _sign == 3)
            {
                //页面宽度，减去左侧购物车宽度，再减去键盘的宽度，再减键盘与购物车列表的间距
                rWidth = Screen.PrimaryScreen.Bounds.Width - pnlLeft.Width - 65;
            }
            else
            {
                rWidth = Screen.PrimaryScreen.Bounds.Width - pnlLeft.Width;
            }


            // Screens 1024 pixels wide or narrower hide the delete and change-number buttons to
            // save space on the bottom bar.
            if (Screen.PrimaryScreen.Bounds.Width <= 1024)
            {
                posBottomFunction1.btndelete.Visible = false;
                posBottomFunction1.btnChangeNumber.Visible = false;
            }

            // The keyboard's no-barcode key gets the uncoded-goods label outside table mode and
            // the temporary-dish label in table mode. The button text is set only in the first
            // case.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)//不是餐饮
            {
                keyBoardAll.UnCodeGoods = "无码商品";
                btnUnCodeGoods.Text = "无码商品";
            }
            else
            {
                keyBoardAll.UnCodeGoods = "临时菜品";
            }

            // Example: with rWidth 1255 and a 120-pixel button, the search box is 1255 - 10 - 20 -
            // 120 - 10 = 1095 wide. The button then starts at 10 + 1095 + 15 = 1120 and ends at
            // 1240, 15 pixels short of rWidth.
            txtCodeSaleView.Width = rWidth - 10 - 20 - btnUnCodeGoods.Width - 10;//textbox的右边距10
            btnUnCodeGoods.Left = 10 + txtCodeSaleView.Width + 15;

            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable || _sign == 3)
            {
                newRetailstProdView1.SetNewTableBottomVisable(false);
            }
        }

        /// <summary>
        /// Edits the whole-order remark. The current CurrUserLogin.Description goes into the
        /// dialog's Tag, and on OK the Tag is read back with "as string", so a non-string Tag
        /// stores null. Exceptions are only logged, at Debug level.
        /// </summary>
        public void BtnBeiZhuClick(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("FrmNewMain页面点击了【整单备注】按钮");
                FrmNewBeizhus fbz = new FrmNewBeizhus(true);
                if (CurrUserLogin.Description != null)
                {
                    //赋值备注
                    fbz.Tag = CurrUserLogin.Description;
                }
                if (fbz.ShowDialog(FindForm()) == DialogResult.OK && fbz.Tag != null)
                {
                    CurrUserLogin.Description = fbz.Tag as string;
                }
                fbz.Dispose();
            }
            catch (Exception ex)
            {
                _log.Debug("FrmNewMain页面点击了【整单备注】按钮", ex);
            }
        }

        /// <summary>
        /// Clears the cart. The steps are: real-time check, clear permission, confirmation, then
        /// recording and uploading coupon and paid lines, then resetting all local trade state.
        /// Passing a null sender runs the same clear from code without raising OnClearGoods.
        /// </summary>
        public void btnQingKong_Click(object sender, EventArgs e)
        {
            //实时检索模式，不可用清空按钮
            if (_frmMainController.IsRealTime)
            {
                WindowsControl.ShowTextWindows(FindForm(), "请先退出实时检索模式");
                return;
            }

            _log.Debug("ForNewmMain页面点击了【清空】按钮");

            bool cleared = false;
            try
            {
                // Without the clear right the method returns before the confirmation dialog.
                // cleared stays false, so the finally block raises nothing.
                if (!_frmMainController.CurrCashier.GetCashierRight(AuthorityRight.qingkong, true, FindForm()))
                {
                    WindowsControl.ShowTextWindows(FindForm(), "无此权限无法进行操作");
                    return;
                }
                using (FrmCustomDialog _frmFrmCustomDialog = new FrmCustomDialog("是否清空购物车", "温馨提示", "确认", "取消"))
                {
                    _frmFrmCustomDialog.StartPosition = FormStartPosition.CenterScreen;
                    if (_frmFrmCustomDialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
                // Set only after confirmation. Even if a later step throws and the outer catch
                // returns, the finally block still raises OnClearGoods.
                cleared = true;

                // Failures in recording or uploading are only logged. The local reset after this
                // block runs either way.
                try
                {
                    //如果有本地商品则保存退券明细 没有本地商品 则不保存
                    if (_retailProdInfo.Count > 0)
                    {
                        // Lines already marked IsDel are ignored here and in the delete log below.
                        if (_retailProdInfo.Where(p => !p.IsDel).Count() > 0)
                        {
                            // Each line carrying a JHTGCode becomes one refund pay detail. Its
                            // amount is that line's CoupnSalePrice.
                            var jhtg = _retailProdInfo.FindAll(p => !string.IsNullOrEmpty(p.JHTGCode) && !p.IsDel);
                            List<HistLsPayDetailEntityInfo> XYinfo = new List<HistLsPayDetailEntityInfo>();
                            if (jhtg.Count != 0)
                            {
                                #region 加载券信息

                                // Payment settings come from the first configured payment whose
                                // code is "JHTG". If none exists, each detail gets only PayID
                                // "(无)" and a timestamp.
                                var paytype = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentcode == "JHTG").FirstOrDefault();
                                // RecOrder counts from 1, in cart order, and only when the payment
                                // type was found.
                                int j = 1; //但笔支付排序

                                foreach (var item in jhtg)
                                {
                                    HistLsPayDetailEntityInfo _HistLsPayDetailEntityInfo = new HistLsPayDetailEntityInfo();
                                    if (paytype != null)
                                    {
                                        _HistLsPayDetailEntityInfo.RecOrder = j;
                                        j++;
                                        _HistLsPayDetailEntityInfo.id = paytype.id;
                                        _HistLsPayDetailEntityInfo.PayType = paytype.paymentcode;
                                        _HistLsPayDetailEntityInfo.IsBalance = false;
                                        _HistLsPayDetailEntityInfo.PayName = paytype.paymentname;
                                        _HistLsPayDetailEntityInfo.IsChange = paytype.tochange;
                                        _HistLsPayDetailEntityInfo.IsByHand = false;
                                        _HistLsPayDetailEntityInfo.IsGetCode = paytype.IsGetCode;
                                        _HistLsPayDetailEntityInfo.ExchgRate = Convert.ToDecimal(paytype.currencyrate);
                                        _HistLsPayDetailEntityInfo.NoDsc = paytype.Nodsc;
                                        _HistLsPayDetailEntityInfo.IsNeedInsert = true;
                                        _HistLsPayDetailEntityInfo.IsScore = Convert.ToBoolean(paytype.isscore);
                                        //退券后金额是负数进冲金金额
                                        _HistLsPayDetailEntityInfo.IsPay = 1;
                                        _HistLsPayDetailEntityInfo.PayTotal = item.CoupnSalePrice; //退券后金额
                                        _HistLsPayDetailEntityInfo.YHQCode = item.JHTGCode;
                                        _HistLsPayDetailEntityInfo.belbebexChannel = item.JHTGCode;//单品支持多支付 每笔支付标识
                                        _HistLsPayDetailEntityInfo.belbebexChannelCode = item.JHTGWayCode;
                                        // The 3 ms pause keeps consecutive coupons from getting
                                        // the same suffix. At 14:25:36.789 the formatted time is
                                        // "142536789", and Substring(3, 6) gives "536789", which
                                        // is appended to LsNo.
                                        System.Threading.Thread.Sleep(3);
                                        _HistLsPayDetailEntityInfo.OutTradeNo = CurrUserLogin.CurrSaleTradeInfo.LsNo + System.DateTime.Now.ToString("HHmmssfff").Substring(3, 6);

                                        if (paytype.isvoucher == 1)
                                        {
                                            _HistLsPayDetailEntityInfo.isvoucher = true;
                                        }
                                        else
                                        {
                                            _HistLsPayDetailEntityInfo.isvoucher = false;
                                        }
                                    }
                                    else
                                    {
                                        _HistLsPayDetailEntityInfo.PayID = "(无)";
                                    }
                                    _HistLsPayDetailEntityInfo.LastUpdateAt = DateTime.Now;
                                    XYinfo.Add(_HistLsPayDetailEntityInfo);
                                }

                                #endregion 加载券信息

                                _frmMainController.JHTGPowerDownSave(true);
                            }

                            // Existing details with IsPay 1 or 2 are added after the coupon
                            // details, so the upload covers both.
                            XYinfo.AddRange(CurrUserLogin.CurrHistLsPayDetailEntityInfo.Where(pd=>pd.IsPay==1|| pd.IsPay==2).ToList());

                            // Deleted lines are written to the delete log with type 7, using the
                            // sale number, member ID and table ID before the reset below, which
                            // also empties the cart.
                            PosCalculate.SaveDelete_Detail(_retailProdInfo.Where(p => !p.IsDel).ToList(), 7,
                                    CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.VipID, CurrUserLogin.CurrSaleTradeInfo.TableId);
                            // The upload, transaction deletion, TradeDataReset and new sale code
                            // happen only when there is at least one detail. A cart with no
                            // payments is only written to the delete log and then cleared below.
                            if (XYinfo.Count > 0)
                            {
                                #region 惠支付订单退款记录上传

                                try
                                {
                                    List<HistLsPayDetailEntityInfo> hzfinfo = XYinfo.ToList();
                                    if (hzfinfo!=null&&hzfinfo.Count>0)
                                    {
                                         _log.Info("惠支付异常支付记录开始上传");  
                                        // Captured on the UI thread before the thread starts and
                                        // before the reset and Clear below. The thread uses only
                                        // these locals and remark.
                                        CurrTradeInfo currSaleTradeInfo= JsonUtil.DeepCopy(CurrUserLogin.CurrSaleTradeInfo);
                                        List<RetailProdInfo> currRetailProdInfo= JsonUtil.DeepCopy(_retailProdInfo);
                                        List<HistLsPayDetailEntityInfo> currHistLsPayDetail= JsonUtil.DeepCopy(hzfinfo);
                                        string remark = CurrUserLogin.Description;
                                         // IsBackground keeps this thread from holding the process
                                         // open. Exceptions from the upload are caught and logged
                                         // inside the thread, not by the surrounding catch.
                                         new Thread(() =>
                                        {
                                            _log.DebugFormat("Thread start: '{0}'", "HZFupLoad");
                                            try
                                            {
                                                HZFupLoad hf = new HZFupLoad();
                                                hf.SaveHZFAbnormalPaymentRecords(currSaleTradeInfo, currRetailProdInfo, currHistLsPayDetail, 0, 0, 1, remark);
                                            }
                                            catch (Exception ex)
                                            {
                                                _log.Error("惠支付异常支付记录上传异常",ex);
                                            }
                                            _log.DebugFormat("Thread end: '{0}'", "HZFupLoad");
                                        })
                                        { IsBackground = true }.Start();
                                    }
                                }
                                catch (AggregateException ex)
                                {
                                    _log.Error("惠支付异常支付记录上传请求失败", ex);
                                }

                                #endregion

                                CurrTransactionInfo.DelCurrTransactionInfo(JsonUtil.DeepCopy(CurrUserLogin.CurrSaleTradeInfo).LsNo);
                                // The trade is reset before a new sale code is fetched and the
                                // settlement display refreshed. The transaction for the old LsNo
                                // is deleted first.
                                PosCalculate.TradeDataReset(false, true, CurrUserLogin.CurrNewRetailListProdView, CurrUserLogin.NewCommodity);
                                PosCalculate.GetSaleCode();
                                SettlementRefresh();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("清空数据传入后台发生故障", ex);
                }
                // Runs whether or not the recording step above succeeded, so the shared cart is
                // always emptied after confirmation.
                _retailProdInfo.Clear();
                //清空会员信息
                //重置会员ID
                CurrUserLogin.CurrSaleTradeInfo.VipID= 0;
                CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
                // Computed after VipCode was set to "", so _isPreVip ends up false.
                _isPreVip = !string.IsNullOrEmpty(CurrUserLogin.CurrSaleTradeInfo.VipCode);
                CurrUserLogin.CurrSaleTradeInfo.VipName = "";
                CurrUserLogin.CurrSaleTradeInfo.Address = "";
                CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "";
                CurrUserLogin.CurrSaleTradeInfo.PhoneNo = "";

                //清空桌台信息
                CurrUserLogin.CurrSaleTradeInfo.DeskNo = "";
                CurrUserLogin.CurrSaleTradeInfo.CustType = "0";
                CurrUserLogin.CurrSaleTradeInfo.SaleType = string.Empty;
                //清空打印会员信息
                CurrUserLogin.CurrReadAllOpt._printTradeInfo.DeskNo = "";
                CurrUserLogin.CurrReadAllOpt._printTradeInfo.CustType = "0";
                CurrUserLogin.CurrReadAllOpt._printTradeInfo.Address = "";
                CurrUserLogin.CurrReadAllOpt._printTradeInfo.VipCode = "";
                CurrUserLogin.CurrReadAllOpt._printTradeInfo.VipID = 0;
                CurrUserLogin.CurrReadAllOpt._printTradeInfo.VipName = "";
                CurrUserLogin.CurrReadAllOpt._printTradeInfo.PhoneNo = "";
                CurrUserLogin.CurrReadAllOpt._printTradeInfo.MobilePhone = "";

                _frmMainController.UpdatePlu(null, false, false, false, true, true, "", false, FindForm());

                CurrUserLogin.CurrReadAllOpt.PosStackList.ForEach(x => x.lockquantity = 0);//按清空键后所有续单锁定数量归零

                CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight = 0;//清空时重置锁定重量

                belbebex.pos.ui.Forms.WindowsControl.ShowTextWindows(FindForm(), "已选商品已清空");
                CurrUserLogin.CurrReadAllOpt.CurrGuide = new PosEmployee();
                topLeftView1.btnVip.BtnText = "录入会员";
                // Goes through WeighingWidget so the control matching the current WeighingArea
                // layout is the one cleared.
                newRetailstProdView1.LblOriginalAmount = "0.00";
                newRetailstProdView1.LblDescAmount = "0.00";
                newRetailstProdView1.SetCount(0);
                WeighingWidget.Tag = null;
                WeighingWidget.UnitPrice = "0.00";
                WeighingWidget.GoodsName = "将商品放入秤盘";
                // In prepack mode the button keeps its print label. Otherwise it goes back to
                // checkout and gets the CtlName that the "more" page needs.
                if (CurrUserLogin.Mstep != "预包装")
                {
                    posBottomFunction1.SetBtnPaymentText("结账");
                    posBottomFunction1.btnPayMoney.CtlName = "jiezhang"; //用户点击结账时需要使用，布赋值会导致二级页面“更多”点击结账报错
                }
                else
                {
                    posBottomFunction1.SetBtnPaymentText("打印");
                }
                // Both the form's member helper and the shared one in CurrTransactionInfo are
                // replaced, so no member state from the old cart remains.
                posMemberUtil = new PosMemberUtil();
                CurrTransactionInfo.CurrPosMemberUtil = new PosMemberUtil();

                if (currentSum != null)
                {
                    RemainProdController prodCtrl = new RemainProdController();
                    string errMsg = "";
                    // If deletion fails, a dialog reports it and the pending list is not
                    // refreshed. currentSum is set to null in both cases.
                    if (!prodCtrl.DelRemainProd(currentSum.ID, out errMsg))
                    {
                        string msg = "挂账数据清除失败";
                        FrmNewConfirmDialog _frmBox = new FrmNewConfirmDialog(true, true, false);
                        _frmBox.SetInit(msg);
                        _frmBox.ShowDialog(FindForm());
                        _frmBox.Dispose();
                    }
                    else
                    {
                        RefreshPendingOrder();
                    }
                    currentSum = null;
                }
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1)
                {
                    CdsMaster.SendShoppingCartData(CurrUserLogin.CurrRetailProdInfo);
                }
                CustomerDisplay.CustomDisplayClear();
                keyBoardAll.txtCode.Text = "";
                // A clear made during return mode also leaves return mode.
                if (CurrUserLogin.Mstep == "退货")
                {
                    OutofReturnProd();
                }
                // A take-away flag set earlier, for example by mode 2 in SetMyControl, is turned
                // off here, and the full goods view is rebuilt. Otherwise only the goods display
                // is refreshed.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)
                {
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway= false;
                    RefeshGoodAll();
                }
                else 
                {
                    RefreshGoodsShow();
                }
            }
            catch (Exception ex)
            {
                // Returning here still runs the finally block, so a confirmed clear raises
                // OnClearGoods even after an error.
                _log.Error("FormNewFreshMain 页面点击【清空】按钮异常", ex);
                return;
            }
            finally
            {
                // A null sender marks a call from code rather than a click; OnClearGoods is raised
                // only for a real click once the clear is confirmed.
                if (cleared && sender != null && OnClearGoods != null)//条目形式不要进来清空相关的东东
                {
                    OnClearGoods(this, 1);
                }
            }
        }

        /// <summary>
        /// 点击商品cell包装单行事件
        /// </summary>
        private void cellProd_Enter(object sender, EventArgs e)
        {
            _log.Debug("FormNewFreshMain 页面点击了左侧菜单列表");
        }

        #endregion

        /// <summary>
        /// Re-runs the controller's UpdatePlu for the currently selected cart line, passing
        /// isReturnGoods through. The remaining arguments are fixed. The clear path calls the same
        /// method with a null line and false in the second position.
        /// </summary>
        public void UpdatePlu(bool isReturnGoods = false)
        {
            _frmMainController.UpdatePlu(_frmMainController.GetselectGoodsInfo(), true, isReturnGoods, false, true, true, "", false, FindForm());
        }

        #region 控件

        private System.ComponentModel.IContainer components = null;
        private MetroPanel pnlClient;
        private NewFreshPosBottomWeigh posBottomWeigh1;
        /// <summary>
        /// Docked at the bottom or top, hidden, or disposed by SetConWidth, depending on
        /// WeighingArea.
        /// </summary>
        private MetroPanel pnlWeight;
        private MetroPanel pnlLeft;
        public NewControlsTopLeftView topLeftView1;
        public MetroPanel pnlRight;
        private Panel pnlWeighWidget;
        private NewPosWeighingWidget newPosWeighingWidget1;
        public NewRetailstProdView newRetailstProdView1;
        private MetroPanel pnlRightBottom;
        private Panel pnlKeyBoardAll;
        public KeyBoardAll keyBoardAll;
        public NewFreshPosBottomFunction posBottomFunction1;
        private MetroPanel pnlRightBody;
        public NewClassification newClassification1;
        public MetroPanel pnlSearchGoods;
        public BtnEx btnUnCodeGoods;
        /// <summary>
        /// Search box whose width and the no-barcode button's position SetMyControl derives from
        /// the screen width.
        /// </summary>
        public RadiusTextBoxEx txtCodeSaleView;

        #endregion
    }
}
