/*
 * Builds and drives the grid of payment-method buttons on the new checkout form. One shared
 * controller turns the enabled payments in CurrUserLogin.CurrReadAllOpt.PayInfoList into BtnEx
 * buttons, two per row in paymentPanel, pre-selects one, and pages through the list six at a time.
 * The expected order is GetInstance, then ResetVariable to clear the previous sale's lists and
 * buttons, then InitPages, which filters the payments and passes them to IniBasePage for layout.
 * ValidPosPayment holds every accepted payment in display order and is the list that paging
 * slices. lstPayBtn holds the buttons that ChoosePrePayment and ChooseNextPayment step through
 * using idxPayBtn, while PageButtonClick moves nCurrentPageNum and hands an index range to
 * SetPayControls.
 */
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosPayOut.Controller
{
    public partial class NewPayOutController : IDisposable
    {
        /// <summary>
        /// Static and set only by the constructor, so both hold the arguments of the GetInstance
        /// call that last created an instance.
        /// </summary>
        private static PosPayOutNewBC _posPayOutNewBc;
        private PosMemberBC _posMemberBc = new PosMemberBC();
        public decimal changeTotal;
        public CurrTradeInfo directBillTradeInfocopy;

        /// <summary>
        /// Payments kept by InitPages for the current mode; IniBasePage filters them again before
        /// showing them.
        /// </summary>
        public List<PosPayment> posPayments = new List<PosPayment>();
        private string payCodeNew = "";
        /// <summary>
        /// Every payment IniBasePage accepted, in order, including those that get no button on the
        /// first page; page N covers indexes 6*(N-1) up to 6*N.
        /// </summary>
        private List<PosPayment> ValidPosPayment = new List<PosPayment>();
        /// <summary>
        /// nCurrentPageNum starts at 1 after layout and nPageCount is 1 unless more than eight
        /// payments were accepted.
        /// </summary>
        private int nCurrentPageNum;
        private int nPageCount;
        private bool _isDictBill = false;
        private static FrmNewPayMeony _mFrmNewPayOut;
        private List<PosPayment> mPosPayment = new List<PosPayment>();
        bool _isExpressPaymen;
        private decimal _payOut;
        private HZFupLoad mHZFupLoad = new HZFupLoad();
        private bool ishoujierefound = false;
        string _saleType = string.Empty;
        /// <summary>
        /// Buttons of the first page in display order, rebuilt by IniBasePage; the keyboard helpers
        /// index into it with idxPayBtn.
        /// </summary>
        private List<BtnEx> lstPayBtn = new List<BtnEx>();

        public List<RetailProdInfo> JHTGCheckAddProdInfo = new List<RetailProdInfo>();
        /// <summary>
        /// Position in lstPayBtn read by ChoosePrePayment and ChooseNextPayment; -1 after a page
        /// change means no button on the new page is current yet.
        /// </summary>
        int idxPayBtn = 0;
        //银行卡
        Image Default_CRD_Image = global::belbebex.wpos.Properties.Resources.新版结账支付方式银行卡默认状态;
        Image Selected_CRD_Image = global::belbebex.wpos.Properties.Resources.新版结账支付方式银行卡选中状态;
        //支付宝
        Image Default_ZFB_Image = global::belbebex.wpos.Properties.Resources.新版结账方式支付宝默认状态;
        Image Selected_ZFB_Image = global::belbebex.wpos.Properties.Resources.新版结账支付方式支付宝点击状态;
        //微信
        Image Default_WX_Image = global::belbebex.wpos.Properties.Resources.新版结账支付方式微信默认状态;
        Image Selected_WX_Image = global::belbebex.wpos.Properties.Resources.新版结账支付方式微信选中状态;
        //会员钱包
        Image Default_HYQB_Image = global::belbebex.wpos.Properties.Resources.新版结账支付方式储值卡默认状态;
        Image Selected_HYQB_Image = global::belbebex.wpos.Properties.Resources.新版结账支付方式储值卡选中状态;
        //美团团购
        Image Default_MTTG_Image = global::belbebex.wpos.Properties.Resources.新版结账支付方式美团默认状态;
        Image Selected_MTTG_Image = global::belbebex.wpos.Properties.Resources.新版结账支付方式美团选中状态;
        //惠支付
        Image Default_HZF_Image = global::belbebex.wpos.Properties.Resources.新版结账支付方式惠支付默认状态;
        Image Selected_HZF_Image = global::belbebex.wpos.Properties.Resources.新版结账支付方式惠支付选中状态;
        //现金
        Image Default_CSH_Image = global::belbebex.wpos.Properties.Resources.新版结账支付方式现金默认状态;
        Image Selected_CSH_Image = global::belbebex.wpos.Properties.Resources.新版结账支付方式现金点击状态;
        //自定义
        Image Default_ZDY_Image = global::belbebex.wpos.Properties.Resources.新版结账支付方式自定义默认状态;
        Image Selected_ZDY_Image = global::belbebex.wpos.Properties.Resources.新版结账支付方式自定义选中状态;
        //抖音
        Image Default_DYQ_Image = global::belbebex.wpos.Properties.Resources.新版结账支付方式抖音默认状态;
        Image Selected_DYQ_Image = global::belbebex.wpos.Properties.Resources.新版结账支付方式抖音选中状态;
        
        /// <summary>
        /// Both font colours are white, so a selected button's text colour does not differ from an
        /// unselected one.
        /// </summary>
        Color Selected_Paymeth_FontColor = Color.White;
        Color Default_Paymeth_FontColor = Color.White;
        /// <summary>
        /// Background given to the previous and next page buttons when the list needs paging.
        /// </summary>
        Image Default_Key_Image = global::belbebex.wpos.Properties.Resources.新版结账键盘按键背景_默认状态;

        /// <summary>
        /// Private so instances come only from GetInstance; frmPay defaults to null, but Dispose,
        /// ResetVariable and the layout code all reach through _mFrmNewPayOut and need a form.
        /// </summary>
        private NewPayOutController(PosPayOutNewBC posPayOutBc, FrmNewPayMeony frmPay = null)
        {
            _posPayOutNewBc = posPayOutBc;
            _mFrmNewPayOut = frmPay;
        }

        /// <summary>
        /// Disposes the controls on paymentPanel and drops the shared instance, so the next
        /// GetInstance call builds a new controller and runs ThemeColor again.
        /// </summary>
        public void Dispose()
        {
            foreach (Control control in _mFrmNewPayOut.frmNewPayOut1.paymentPanel.Controls)
            {
                control.Dispose();
            }
            _instance = null;
        }

        private static NewPayOutController _instance = null;
        /// <summary>
        /// Creates the single instance lazily; once it exists, later arguments are ignored and the
        /// existing controller with its first form is returned until Dispose clears _instance.
        /// </summary>
        public static NewPayOutController GetInstance(PosPayOutNewBC posPayOutBc, FrmNewPayMeony frmPay = null)
        {
            if (_instance == null)
            {
                _instance = new NewPayOutController(posPayOutBc, frmPay);
                _instance.ThemeColor();
            }
            return _instance;
        }

        //逻辑变量重置
        public void ResetVariable()
        {
            // IniBasePage appends to ValidPosPayment without clearing it, so this reset must run
            // before InitPages or payments would be listed twice and the page count would grow.
            if (ValidPosPayment != null)
            {
                ValidPosPayment.Clear();
            }
            payCodeNew = "";
            changeTotal = 0;
            directBillTradeInfocopy = null;
            nCurrentPageNum = 0;
            nPageCount = 0;
            if (posPayments != null)
            {
                posPayments.Clear();
            }
            // The member and upload helpers are replaced by new objects rather than cleared.
            _posMemberBc = new PosMemberBC();
            _isDictBill = false;
            if (mPosPayment != null)
            {
                mPosPayment.Clear();
            }
            _isExpressPaymen = false;
            _payOut = 0;
            mHZFupLoad = new HZFupLoad();
            // ToList copies the buttons first so they can be removed from Controls inside the
            // loop; only BtnEx controls go, so the page buttons stay on the panel.
            _mFrmNewPayOut.frmNewPayOut1.paymentPanel.Controls.OfType<BtnEx>().ToList().ForEach(x =>
            {
                x.Dispose();
                _mFrmNewPayOut.frmNewPayOut1.paymentPanel.Controls.Remove(x);
            });
            // Both page buttons are re-enabled; IniBasePage disables PrePageButton again when the
            // list spans more than one page.
            _mFrmNewPayOut.frmNewPayOut1.NextPageButton.Enabled = true;
            _mFrmNewPayOut.frmNewPayOut1.PrePageButton.Enabled = true;
        }

        //分页
        public void InitPages( bool isMembersPay)
        {
            // In return mode ("退货") only cash and custom ZDY payments are offered, minus the three
            // named services; otherwise every payment with paymentstatus 0 except CKZF is offered.
            if (CurrUserLogin.Mstep.Equals("退货"))
            {
                posPayments = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p =>
                                p.paymentstatus == 0 && p.paymentcode != "CKZF" &&
                                (p.paymentcode.Equals("CSH") ||
                                (p.paymentcode.Contains("ZDY") &&
                                !p.paymentname.Equals("惠支付") && !p.paymentname.Equals("美团支付") && !p.paymentname.Equals("美团团购")))).ToList();
            }
            else
            {
                posPayments = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p =>
                                    p.paymentstatus == 0 && p.paymentcode != "CKZF").ToList();
            }
            // With no payment left, the panel is emptied instead of laid out.
            if (posPayments.Count > 0)
            {
                IniBasePage(isMembersPay);
            }
            else
            {
                foreach (Control control in _mFrmNewPayOut.frmNewPayOut1.paymentPanel.Controls)
                {
                    control.Dispose();
                }

                _mFrmNewPayOut.frmNewPayOut1.paymentPanel.Controls.Clear();
            }
        }

        private void IniBasePage(bool isMembersPay)
        {
            // The panel is split into two columns and four rows, so each button is half the panel
            // wide and a quarter high: a 400 by 320 panel gives 200 by 80 buttons.
            int i = 0;
            int height = _mFrmNewPayOut.frmNewPayOut1.paymentPanel.Height / 4;
            int width = _mFrmNewPayOut.frmNewPayOut1.paymentPanel.Width / 2;
            var isMoreThane8 = false;
            // validCount applies the same exclusions as the loop below, so it equals the number of
            // payments the loop accepts; it decides whether slots seven and eight hold payments or
            // the page buttons.
            int validCount = posPayments.Count(p => p.paymentcode != "CKZF" &&
                !(CurrUserLogin.Mstep == "退货" && (p.paymentcode == "ZFB" || p.paymentcode == "WX" || p.paymentcode == "微信")) &&
                !(p.paymentcode == "DJQ" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BankPosType != 0));
            // Emptied before rebuilding so it holds only the buttons created by this layout.
            lstPayBtn.Clear();
            #region 动态生成支付方式
            foreach (PosPayment payInfo in posPayments)
            {
                #region 部分支付方式界面不显示
                if (payInfo.paymentcode == "CKZF")
                {
                    continue;
                }
                // Together the two return-mode checks hide ZFB, WX and 微信, matching the exclusions
                // in validCount.
                if (CurrUserLogin.Mstep == "退货")
                {
                    if (payInfo.paymentcode == "ZFB" || payInfo.paymentcode == "WX")
                    {
                        continue;
                    }
                }
                //优惠券刷卡是否显示
                if (payInfo.paymentcode == "DJQ" && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BankPosType != 0)
                {
                    continue;
                }
                if (CurrUserLogin.Mstep == "退货")     //退货时是否显示刷卡
                {
                    if (payInfo.paymentcode == "ZFB" || payInfo.paymentcode == "微信")
                    {
                        continue;
                    }
                }
                #endregion
                // Only with ProgramVersion "New" is anything built or added to ValidPosPayment;
                // for any other value the list stays empty and a single page with hidden page
                // buttons results.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ProgramVersion == "New")
                {
                    // i counts accepted payments, not entries of posPayments, and the first six
                    // accepted payments always get a button.
                    if (i < 6)
                    {
                        #region 普通按钮
                        BtnEx btnpaymeth = new BtnEx();
                        btnpaymeth.IsThemeButton = false;
                        btnpaymeth.Width = width;
                        btnpaymeth.Height = height;
                        btnpaymeth.BtnForeColor = Default_Paymeth_FontColor;
                        // Even i goes in the left column and odd i in the right; with Top = (i /
                        // 2) * height, i = 5 lands in the right column of the third row.
                        if (i % 2 == 0)
                        {
                            btnpaymeth.Left = 0;
                        }
                        else
                        {
                            btnpaymeth.Left = btnpaymeth.Width;
                        }
                        #region 判断支付方式类型
                        // Any code without its own image gets the custom ZDY image.
                        if (payInfo.paymentcode == "CRD")
                        {
                            btnpaymeth.BackgroundImage = Default_CRD_Image;
                        }
                        else if (payInfo.paymentcode == "ZFB")
                        {
                            btnpaymeth.BackgroundImage = Default_ZFB_Image;
                        }
                        else if (payInfo.paymentcode == "WX")
                        {
                            btnpaymeth.BackgroundImage = Default_WX_Image;
                        }
                        else if (payInfo.paymentcode == "HYQB")
                        {
                            btnpaymeth.BackgroundImage = Default_HYQB_Image;
                        }
                        else if (payInfo.paymentcode == "MTTG")
                        {
                            btnpaymeth.BackgroundImage = Default_MTTG_Image;
                        }
                        else if (payInfo.paymentcode == "HZF")
                        {
                            btnpaymeth.BackgroundImage = Default_HZF_Image;
                        }
                        else if (payInfo.paymentcode == "CSH")
                        {
                            btnpaymeth.BackgroundImage = Default_CSH_Image;
                        }else if (payInfo.paymentcode == "DYQ")
                        {
                            btnpaymeth.BackgroundImage = Default_DYQ_Image;
                        }
                        else
                        {
                            btnpaymeth.BackgroundImage = Default_ZDY_Image;
                        }
                        #endregion
                        btnpaymeth.BackgroundImageLayout = ImageLayout.Stretch;
                        btnpaymeth.Top = (i / 2) * btnpaymeth.Height;
                        btnpaymeth.FillColor = Color.Transparent;
                        btnpaymeth.BtnFont= new Font("微软雅黑", 13F);
                        btnpaymeth.Text = "        " + payInfo.paymentname;
                        btnpaymeth.Name = payInfo.paymentcode;
                        btnpaymeth.Tag = payInfo.paymentcode;
                        btnpaymeth.BtnClick += NewPaymentButtonClick;
                        btnpaymeth.MouseEffecting += new EventHandler(Btn_ButtonPaymentMouseMove);
                        btnpaymeth.MouseEffected += new EventHandler(Btn_ButtonPaymentMouseLeave);
                        SetShortKeyName(btnpaymeth, payInfo.paymentcode);
                        _mFrmNewPayOut.frmNewPayOut1.paymentPanel.Controls.Add(btnpaymeth);
                        lstPayBtn.Add(btnpaymeth);
                        // Because && binds tighter than ||, the first button is selected unless
                        // this is a member payment and an HYQB payment exists; then the HYQB
                        // button is selected instead, but only if HYQB falls in a slot that gets a
                        // button.
                        if (i == 0 && (isMembersPay && posPayments.FirstOrDefault(p => p.paymentcode == "HYQB") == null || !isMembersPay))
                        {
                            //default select
                            btnpaymeth.IsChecked = true;
                            // The click handler is invoked directly with null event arguments, the
                            // same call the keyboard helpers make.
                            NewPaymentButtonClick(btnpaymeth, null);
                        }
                        else
                        {
                            //if exist memberpay
                            if (isMembersPay && payInfo.paymentcode == "HYQB")
                            {
                                btnpaymeth.IsChecked = true;
                                NewPaymentButtonClick(btnpaymeth, null);
                            }
                        }
                        #endregion
                    }
                    else if (i >= 6 && i < 8)
                    {
                        #region 多余键位
                        // Slots seven and eight (i = 6 and 7) hold payments only when every
                        // accepted payment fits in eight slots: with 8 payments both are filled,
                        // with 7 only the left one.
                        if (validCount <= 8)
                        {
                            BtnEx btnpaymeth = new BtnEx();
                            btnpaymeth.IsThemeButton = false;
                            btnpaymeth.Width = width;
                            btnpaymeth.Height = height;
                            if (i % 2 == 0)
                            {
                                btnpaymeth.Left = 0;
                            }
                            else
                            {
                                btnpaymeth.Left = btnpaymeth.Width;
                            }
                            #region 判断支付方式类型
                            if (payInfo.paymentcode == "CRD")
                            {
                                btnpaymeth.BackgroundImage = Default_CRD_Image;
                            }
                            else if (payInfo.paymentcode == "ZFB")
                            {
                                btnpaymeth.BackgroundImage = Default_ZFB_Image;
                            }
                            else if (payInfo.paymentcode == "WX")
                            {
                                btnpaymeth.BackgroundImage = Default_WX_Image;
                            }
                            else if (payInfo.paymentcode == "HYQB")
                            {
                                btnpaymeth.BackgroundImage = Default_HYQB_Image;
                            }
                            else if (payInfo.paymentcode == "MTTG")
                            {
                                btnpaymeth.BackgroundImage = Default_MTTG_Image;
                            }
                            else if (payInfo.paymentcode == "HZF")
                            {
                                btnpaymeth.BackgroundImage = Default_HZF_Image;
                            }
                            else if (payInfo.paymentcode == "CSH")
                            {
                                btnpaymeth.BackgroundImage = Selected_CSH_Image;
                            }
                            else if (payInfo.paymentcode == "DYQ")
                            {
                                btnpaymeth.BackgroundImage = Default_DYQ_Image;
                            }else
                            {
                                btnpaymeth.BackgroundImage = Default_ZDY_Image;
                            }
                            #endregion
                            btnpaymeth.BackgroundImageLayout = ImageLayout.Stretch;
                            btnpaymeth.Top = (i / 2) * btnpaymeth.Height;
                            btnpaymeth.FillColor = Color.Transparent;
                            btnpaymeth.BtnForeColor = Default_Paymeth_FontColor;
                            btnpaymeth.BtnFont = new Font("微软雅黑", 13F);
                            btnpaymeth.BtnText = "        " + payInfo.paymentname;
                            btnpaymeth.Name = payInfo.paymentcode;
                            btnpaymeth.Tag = payInfo.paymentcode;
                            btnpaymeth.MouseEffecting += new EventHandler(Btn_ButtonPaymentMouseMove);
                            btnpaymeth.MouseEffected += new EventHandler(Btn_ButtonPaymentMouseLeave);
                            btnpaymeth.BtnClick += NewPaymentButtonClick;
                            SetShortKeyName(btnpaymeth, payInfo.paymentcode);
                            _mFrmNewPayOut.frmNewPayOut1.paymentPanel.Controls.Add(btnpaymeth);
                            lstPayBtn.Add(btnpaymeth);
                            // isMoreThane8 becomes true when a payment fills the fourth row, which
                            // keeps the page buttons hidden below.
                            isMoreThane8 = true;
                            //if exist memberpay
                            if (isMembersPay && payInfo.paymentcode == "HYQB")
                            {
                                btnpaymeth.IsChecked = true;
                                NewPaymentButtonClick(btnpaymeth, null);
                            }
                        }
                        else if (validCount > 8)
                        {
                            //a翻页
                            _mFrmNewPayOut.frmNewPayOut1.NextPageButton.Top = height * 3;
                            // With more than eight payments the fourth row goes to the page
                            // buttons, previous on the left and next on the right; this runs for
                            // both i = 6 and i = 7 and sets the same values twice.
                            _mFrmNewPayOut.frmNewPayOut1.NextPageButton.Left = width;
                            _mFrmNewPayOut.frmNewPayOut1.NextPageButton.Size = new Size(width, height);
                            _mFrmNewPayOut.frmNewPayOut1.NextPageButton.BackgroundImage = Default_Key_Image;
                            _mFrmNewPayOut.frmNewPayOut1.NextPageButton.BackgroundImageLayout = ImageLayout.Stretch;
                            _mFrmNewPayOut.frmNewPayOut1.NextPageButton.BackColor = Color.Transparent;
                            _mFrmNewPayOut.frmNewPayOut1.NextPageButton.ForeColor = Default_Paymeth_FontColor;
                            _mFrmNewPayOut.frmNewPayOut1.NextPageButton.UseCustomForeColor = true;
                            _mFrmNewPayOut.frmNewPayOut1.PrePageButton.Top = height * 3;
                            _mFrmNewPayOut.frmNewPayOut1.PrePageButton.Left = 0;
                            _mFrmNewPayOut.frmNewPayOut1.PrePageButton.Size = new Size(width, height);
                            _mFrmNewPayOut.frmNewPayOut1.PrePageButton.BackgroundImage = Default_Key_Image;
                            _mFrmNewPayOut.frmNewPayOut1.PrePageButton.BackgroundImageLayout = ImageLayout.Stretch;
                            _mFrmNewPayOut.frmNewPayOut1.PrePageButton.BackColor = Color.Transparent;
                            _mFrmNewPayOut.frmNewPayOut1.PrePageButton.ForeColor = Default_Paymeth_FontColor;
                            _mFrmNewPayOut.frmNewPayOut1.PrePageButton.UseCustomForeColor = true;
                            // PrePageButton starts disabled because the layout shows the first
                            // page.
                            _mFrmNewPayOut.frmNewPayOut1.PrePageButton.Enabled = false;
                        }
                        #endregion
                    }
                    // Every accepted payment is recorded here, including those from i = 8 on that
                    // get no button on the first page.
                    ValidPosPayment.Add(payInfo);
                    i++;
                }
            }
            nCurrentPageNum = 1;
            // Up to eight payments fit on one page without paging; beyond that each page shows six
            // and the count rounds up, so 9 gives 2 pages, 12 gives 2 and 13 gives 3.
            if (ValidPosPayment.Count <= 8)
            {
                nPageCount = 1;
                _mFrmNewPayOut.frmNewPayOut1.NextPageButton.Visible = false;
                _mFrmNewPayOut.frmNewPayOut1.PrePageButton.Visible = false;
            }
            else
            {
                nPageCount = ValidPosPayment.Count % 6 > 0 ? (ValidPosPayment.Count / 6) + 1 : ValidPosPayment.Count / 6;
            }
            // Page buttons become visible only when paging is needed and the fourth row does not
            // hold payments.
            if (nPageCount > 1 && !isMoreThane8)
            {
                _mFrmNewPayOut.frmNewPayOut1.NextPageButton.Visible = true;
                _mFrmNewPayOut.frmNewPayOut1.PrePageButton.Visible = true;
            }
            #endregion
        }

        private void SetShortKeyName(BtnEx btn, string payCode)
        {
            // Gives the six listed payment codes a fixed CtlName; any other code, custom ones
            // included, keeps whatever CtlName the button already had.
            switch (payCode)
            {
                case "CSH":
                    btn.CtlName = "xianjinzhifu";
                    break;
                case "HYQB":
                    btn.CtlName = "chuzhizhifu";
                    break;
                case "ZFB":
                    btn.CtlName = "zhifubao";
                    break;
                case "WX":
                    btn.CtlName = "weixinzhifu";
                    break;
                case "HZF":
                    btn.CtlName = "huizhifu";
                    break;
                case "JF":
                    btn.CtlName = "jifenzhifu";
                    break;
            }
        }

        public void ChoosePrePayment()
        {
            // Steps the selection one button back; an index of -1, left by a page change, selects
            // the last button in lstPayBtn.
            if (idxPayBtn == -1)
            {
                NewPaymentButtonClick(lstPayBtn.Last(), null);
                return;
            }
            // At the first button the list moves back a page only when PrePageButton is both
            // enabled and visible, then that page's last button is selected; otherwise nothing
            // happens.
            if (idxPayBtn == 0)
            {
                if (_mFrmNewPayOut.frmNewPayOut1.PrePageButton.Enabled && _mFrmNewPayOut.frmNewPayOut1.PrePageButton.Visible)
                {
                    PageButtonClick(_mFrmNewPayOut.frmNewPayOut1.PrePageButton, null);
                    // The index is taken from lstPayBtn after the page change, so it points at the
                    // end of the new page's buttons.
                    idxPayBtn = lstPayBtn.Count - 1;
                    NewPaymentButtonClick(lstPayBtn[idxPayBtn], null);
                    return;
                }
            }
            else
            {
                NewPaymentButtonClick(lstPayBtn[idxPayBtn - 1], null);
            }
        }

        public void ChooseNextPayment()
        {
            // Mirrors ChoosePrePayment: -1 selects the first button, and at the last button the
            // list moves forward only when NextPageButton is enabled and visible.
            if (idxPayBtn == -1)
            {
                NewPaymentButtonClick(lstPayBtn.First(), null);
                return;
            }
            // At the last button with no usable next page, the call does nothing.
            if (idxPayBtn == lstPayBtn.Count - 1)
            {
                if (_mFrmNewPayOut.frmNewPayOut1.NextPageButton.Enabled && _mFrmNewPayOut.frmNewPayOut1.NextPageButton.Visible)
                {
                    PageButtonClick(_mFrmNewPayOut.frmNewPayOut1.NextPageButton, null);
                    idxPayBtn = 0;
                    NewPaymentButtonClick(lstPayBtn[idxPayBtn], null);
                    return;
                }
            }
            else
            {
                NewPaymentButtonClick(lstPayBtn[idxPayBtn + 1], null);
            }
        }
        public void PageButtonClick(object sender, EventArgs e)
        {
            #region 动态生成支付按钮绑定事件
            // A sender that is not an ImageButton only returns focus to txtPayOut, with its text
            // selected.
            ImageButton btn = sender as ImageButton;
            if (btn != null)
            {
                // The test asks whether the tag's text occurs inside "NextPage", so a tag of
                // "NextPage" moves forward and any tag that is not part of that word moves back.
                if (("NextPage").Contains(btn.Tag.ToString()))
                {
                    nCurrentPageNum++;
                    int paycount = ValidPosPayment.Count;
                    int maxidx = 0;
                    // The end index is capped at the number of payments: with 14 payments, page 3
                    // covers indexes 12 to 14 instead of 12 to 18.
                    if ((nCurrentPageNum * 6) > paycount)
                    {
                        maxidx = ValidPosPayment.Count;
                    }
                    else
                    {
                        maxidx = (nCurrentPageNum * 6);
                    }
                    SetPayControls(6 * (nCurrentPageNum - 1), maxidx);
                    _mFrmNewPayOut.frmNewPayOut1.txtPayOut.SelectAll();
                    _mFrmNewPayOut.frmNewPayOut1.txtPayOut.Focus();
                    // -1 makes the next ChoosePrePayment or ChooseNextPayment start from the last
                    // or first button of the new page.
                    idxPayBtn = -1;
                }
                else
                {
                    // Going back needs no cap because every page before the last is full: with 14
                    // payments, page 2 covers indexes 6 to 12.
                    nCurrentPageNum--;
                    SetPayControls(6 * (nCurrentPageNum - 1), 6 * (nCurrentPageNum - 1) + 6);
                    _mFrmNewPayOut.frmNewPayOut1.txtPayOut.SelectAll();
                    _mFrmNewPayOut.frmNewPayOut1.txtPayOut.Focus();
                    idxPayBtn = -1;
                }
            }
            else
            {
                _mFrmNewPayOut.frmNewPayOut1.txtPayOut.SelectAll();
                _mFrmNewPayOut.frmNewPayOut1.txtPayOut.Focus();
            }
            #endregion
        }
    }
}
