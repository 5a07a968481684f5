/*
 * Tops up a member's stored balance, or sells that member a times card, and takes the payment in
 * the same dialog. SetInit fills the member labels and builds one button per allowed payment
 * method. Load then lists the times cards in panel1 and, on a worker task, fetches the store rules
 * that set the gift amount as the pay amount changes. btnOK_Click checks limits and rights,
 * collects money through PayResult, calls the store or card service on a delegate thread while the
 * UI keeps pumping messages, and on success SaveMemberInfo records the trade locally and prints a
 * receipt. The fields _posPayment, _checkTimerCardId, _storeRuleDetails, _orderNumber and
 * _hzfTmpPayInfo carry state between these steps. A non-empty _checkTimerCardId switches the
 * rights check, the service call and the receipt to the times-card path.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.core.diagnostics;
using belbebex.core.extension;
using belbebex.pos.context;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Properties;

#endregion

namespace belbebex.wpos.App.Components.PosMember.View
{
    using PosMember = belbebex.pos.model.cashierdb.table.PosMember;

    /// <summary>
    /// Modal dialog built on BaseCornerDialog. Only a successful top-up or card purchase sets
    /// DialogResult.OK and puts the updated member object in Tag; every failure leaves the dialog
    /// open so the cashier can retry or close it.
    /// </summary>
    public class FrmNewMemberUpdate : BaseCornerDialog
    {
        /// <summary>
        /// One logger shared by every instance of this form; it records the user's steps, the
        /// server replies and the payment failures.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewMemberUpdate));
        public FrmNewMemberUpdate()
        {
            InitializeComponent();
            // This static Control property turns on the cross-thread check for controls in the
            // process. Code that runs on a worker thread, such as GetStoreRule, therefore reaches
            // its controls through InvokeAndClose rather than touching them directly.
            CheckForIllegalCrossThreadCalls = true;
            _posMemberBc = new PosMemberBC();
            // The log line checks IsHandleCreated first, because reading Handle on a form whose
            // handle does not exist yet would create the window early just to log it; "0" is
            // logged in that case.
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, IsHandleCreated?Handle.ToString() : "0");
        }

        /// <summary>
        /// Adds an extended window style to the parameters used whenever the window handle is
        /// created, so the style applies from the first handle onward and again on any handle
        /// recreation.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // ORs the bit into the base ExStyle instead of assigning it, which keeps every
                // style that BaseCornerDialog already set.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Holds the id of the selected times-card type, and is empty for a plain balance top-up.
        /// Many branches test it with string.IsNullOrEmpty: ButtonClick sets and clears it, and
        /// btnOK_Click, PayResult, Print and RuleBtn_Click all choose their path from it.
        /// </summary>
        private string _checkTimerCardId = string.Empty;
        /// <summary>
        /// Filled from the selected card's JSON in ButtonClick. btnOK_Click stamps it with a
        /// purchase date on success, and Print passes it to the receipt on the times-card path. The
        /// same instance is reused for the life of the form.
        /// </summary>
        private readonly TimesCardInfo _timesCardInfo = new TimesCardInfo();

        /// <summary>
        /// The JObject Tag of the card button now selected, or null when none is. ButtonClick
        /// compares it by reference with the clicked button's Tag, so clicking the same card a
        /// second time deselects it.
        /// </summary>
        private JObject CiKaBtnTag;

        /// <summary>
        /// Set by GetPayInfo just before the lookup lambda reads it; it has no other use.
        /// </summary>
        private string _payCodeNew;
        /// <summary>
        /// The gift amount of the last rule matched in txtPay_TextChanged. btnOK_Click compares the
        /// gift box with it to decide which gift value to send to the server.
        /// </summary>
        private decimal _currGiveAmount;
        /// <summary>
        /// Rules returned by _posMemberBc.GetStoreRule on the Load worker task. This list stays
        /// null until that call returns, and GetAdaptRule and ShowRules both handle null.
        /// </summary>
        private List<StoreRuleDetail> _storeRuleDetails;
        /// <summary>
        /// The member handed to SetInit. btnOK_Click later updates its vipstore from the server
        /// reply and puts it in Tag on success.
        /// </summary>
        private PosMember _mPosMemberUtil;
        private readonly PosMemberBC _posMemberBc;
        /// <summary>
        /// Paid and gift amounts of the last saved trade, set in SaveMemberInfo and read by Print
        /// on a background task for the receipt totals.
        /// </summary>
        private decimal _payed , _giftAmount;
        /// <summary>
        /// Passed to VipStore and to the receipt. In the shown code it is only assigned false, in
        /// the HZF branch of PayResult.
        /// </summary>
        private bool _manualMarking;

        /// <summary>
        /// Read-only state of the gift box, with the lblGive label swapped in its place. When
        /// read-only, txtgive is hidden and disabled and lblGive shows the value; when editable, it
        /// is the reverse.
        /// </summary>
        public bool TxtGiveReadOnly
        {
            get => txtgive.ReadOnly;
            set
            {
                txtgive.ReadOnly = value;
                // A fixed-gift flag of "TRUE" in any letter case, as returned by GetStoreRule,
                // overrides the caller and forces read-only. Before GetStoreRule has run, the flag
                // is empty, so the value passed in is kept.
                if (_isfixedStore.ToUpper().Equals("TRUE"))
                {
                    txtgive.ReadOnly = true;
                }
                // Enabled and Visible follow the final ReadOnly value, not the requested one, so
                // the override on the line above also hides the box.
                txtgive.Enabled = !txtgive.ReadOnly;
                lblGive.Visible = txtgive.ReadOnly;
                txtgive.Visible = !txtgive.ReadOnly;
            }
        }

        /// <summary>
        /// Payment methods offered as buttons, chosen in SetInit from the logged-in options;
        /// LoadPaymentInformation lays them out in this order.
        /// </summary>
        private List<PosPayment> _payWayList = new List<PosPayment>();
        /// <summary>
        /// The payment method now chosen. It starts as the first list entry and is replaced
        /// whenever a payment button is clicked. It is null when the list is empty, and btnOK_Click
        /// then asks the cashier to choose one.
        /// </summary>
        private PosPayment _posPayment;

        /// <summary>
        /// Must be called before the form is shown. It binds the OK button, fills the member
        /// labels, stores the grade used to filter rules, and builds the payment buttons. Load
        /// later relies on _mPosMemberUtil that is set here.
        /// </summary>
        public void SetInit(PosMember posMemberUtil, string vipGrade = "")
        {
            // Unsubscribing before subscribing keeps exactly one OK handler even if SetInit runs
            // more than once on the same form.
            btnOK.BtnClick -= btnOK_Click;
            btnOK.BtnClick += btnOK_Click;
            _mPosMemberUtil = posMemberUtil;
            metrotbNum.Text = posMemberUtil.idcode;
            mtbMemTel.Text = PosFuncPub.GetVipEncryptPhone(posMemberUtil.phone1);
            labfacename.Text=posMemberUtil.cardFaceNum;
            mtbMemName.Text = posMemberUtil.vipname;
            _vipGrade = vipGrade;
            // Keeps payments flagged isStore == 1 that are not vouchers and not in the excluded
            // code list, and drops those whose paymentstatus is 1. The resulting order is the
            // button order on screen.
            _payWayList = CurrUserLogin.CurrReadAllOpt.PayInfoList.Where(p => p.isStore==1 &&
            p.isvoucher != 1 && p.paymentcode != "HYQB" &&p.paymentcode != "YHQ" 
            &&p.paymentcode != "MYQ" && p.paymentcode != "MTTG" && p.paymentcode != "CKZF" 
            &&p.paymentcode != "JF" && p.paymentcode != "DYQ" && p.paymentcode != "CIT" && p.paymentcode != "JHTG" && p.paymentstatus != 1).ToList();
            // FirstOrDefault makes the first allowed payment the default choice, and gives null
            // when nothing passed the filter.
            _posPayment = _payWayList.FirstOrDefault();
            // With an empty list the loop body never runs, so the null _posPayment is never
            // dereferenced there.
            LoadPaymentInformation();
        }
        /// <summary>
        /// Each payment code has a default and a selected background image. Codes without their own
        /// pair, such as custom "ZDY_" payments, use the ZDY images.
        /// </summary>
        Image Default_CRD_Image = Resources.新版结账支付方式银行卡默认状态;
        Image Selected_CRD_Image = Resources.新版结账支付方式银行卡选中状态;
        Image Default_ZFB_Image = Resources.新版结账方式支付宝默认状态;
        Image Selected_ZFB_Image = Resources.新版结账支付方式支付宝点击状态;
        Image Default_WX_Image = Resources.新版结账支付方式微信默认状态;
        Image Selected_WX_Image = Resources.新版结账支付方式微信选中状态;
        Image Default_HYQB_Image = Resources.新版结账支付方式储值卡默认状态;
        Image Selected_HYQB_Image = Resources.新版结账支付方式储值卡选中状态;
        Image Default_MTTG_Image = Resources.新版结账支付方式美团默认状态;
        Image Selected_MTTG_Image = Resources.新版结账支付方式美团选中状态;
        Image Default_HZF_Image = Resources.新版结账支付方式惠支付默认状态;
        Image Selected_HZF_Image = Resources.新版结账支付方式惠支付选中状态;
        Image Default_CSH_Image = Resources.新版结账支付方式现金默认状态;
        Image Selected_CSH_Image = Resources.新版结账支付方式现金点击状态;
        Image Default_ZDY_Image = Resources.新版结账支付方式自定义默认状态;
        Image Selected_ZDY_Image = Resources.新版结账支付方式自定义选中状态;

        Image Default_DYQ_Image = Resources.新版结账支付方式抖音默认状态;
        Image Selected_DYQ_Image = Resources.新版结账支付方式抖音选中状态;
        /// <summary>
        /// Both font colours are white, so a payment button's selected state shows only through its
        /// background image.
        /// </summary>
        Color Selected_Paymeth_FontColor = System.Drawing.Color.White;
        Color Default_Paymeth_FontColor = System.Drawing.Color.White;
        /// <summary>
        /// A single pay-detail object that GetPayInfo overwrites and returns on every call, so all
        /// the lists it returns share this same instance.
        /// </summary>
        private readonly HistLsPayDetailEntityInfo _tmpPayInfo = new HistLsPayDetailEntityInfo();
        /// <summary>
        /// Builds one BtnEx per entry in _payWayList inside pnlPayWay, in a grid four buttons wide,
        /// with the current _posPayment drawn as selected.
        /// </summary>
        private void LoadPaymentInformation()
        {
            // Button size in pixels; the grid arithmetic below depends on these two values.
            int width = 110;
            int height = 70;
            var xCounter = 1;
            var yCounter = 1;

            foreach (var payment in _payWayList)
            {
                var button = new BtnEx();
                button.IsThemeButton = false;
                button.BtnForeColor = Selected_Paymeth_FontColor;

                // The initial image is chosen by comparing both the current choice and this button
                // against each code. A "ZDY_" custom code counts as selected only when it equals
                // the current code exactly. A current code outside the listed cases falls to the
                // else branch and gets a default image.
                if (_posPayment.paymentcode == "CRD" && payment.paymentcode == "CRD")
                    button.BackgroundImage = Selected_CRD_Image;
                else if (_posPayment.paymentcode == "ZFB" && payment.paymentcode == "ZFB")
                    button.BackgroundImage = Selected_ZFB_Image;
                else if (_posPayment.paymentcode == "WX" && payment.paymentcode == "WX")
                    button.BackgroundImage = Selected_WX_Image;
                else if (_posPayment.paymentcode == "HYQB" && payment.paymentcode == "HYQB")
                    button.BackgroundImage = Selected_HYQB_Image;
                else if (_posPayment.paymentcode == "MTTG" && payment.paymentcode == "MTTG")
                    button.BackgroundImage = Selected_MTTG_Image;
                else if (_posPayment.paymentcode== "HZF" && payment.paymentcode == "HZF")
                    button.BackgroundImage = Selected_HZF_Image;
                else if (_posPayment.paymentcode == "CSH" && payment.paymentcode == "CSH")
                    button.BackgroundImage = Selected_CSH_Image;
                else if (_posPayment.paymentcode == "DYQ" && payment.paymentcode == "DYQ")
                    button.BackgroundImage = Selected_DYQ_Image;
                else if
                   ((_posPayment.paymentcode == "MYQ" && payment.paymentcode == "MYQ") ||
                   (_posPayment.paymentcode == "MZK" && payment.paymentcode == "MZK") ||
                   (_posPayment.paymentcode == "YHQ" && payment.paymentcode == "YHQ"))
                    button.BackgroundImage = Selected_ZDY_Image;
                else if (_posPayment.paymentcode.Contains("ZDY_") && payment.paymentcode.Contains("ZDY_")&& payment.paymentcode == _posPayment.paymentcode)
                    button.BackgroundImage = Selected_ZDY_Image;
                else
                {
                    

                    // Unselected buttons get their code's default image, and any code not listed
                    // here gets the ZDY default.
                    if (payment.paymentcode == "CRD")
                        button.BackgroundImage = Default_CRD_Image;
                    else if (payment.paymentcode == "ZFB")
                        button.BackgroundImage = Default_ZFB_Image;
                    else if (payment.paymentcode == "WX")
                        button.BackgroundImage = Default_WX_Image;
                    else if (payment.paymentcode == "HYQB")
                        button.BackgroundImage = Default_HYQB_Image;
                    else if (payment.paymentcode == "MTTG")
                        button.BackgroundImage = Default_MTTG_Image;
                    else if (payment.paymentcode == "HZF")
                        button.BackgroundImage = Default_HZF_Image;
                    else if (payment.paymentcode == "CSH")
                        button.BackgroundImage =Default_CSH_Image;
                    else if (payment.paymentcode == "DYQ")
                        button.BackgroundImage =Default_DYQ_Image;
                    else
                        button.BackgroundImage = Default_ZDY_Image;
                    button.BtnForeColor = Default_Paymeth_FontColor;
                }
                button.FillColor = Color.Transparent;
                button.BtnFont = new System.Drawing.Font("微软雅黑", 13F);
                button.BackgroundImageLayout = ImageLayout.Stretch;
                button.Width = width;
                button.Height = height;
                // Eight leading spaces shift the payment name to the right inside the button.
                button.BtnText = "        " + payment.paymentname;
                // The code is stored in both Name and Tag; the click handler reads the Tag to pick
                // images.
                button.Name = payment.paymentcode;
                button.Tag = payment.paymentcode;
                // x = 5·col + 110·(col−1) and y = 82·(row−1). For example, columns 1 to 4 start at
                // x = 5, 125, 245 and 365, so the fourth button ends at 475 inside the 480-pixel
                // panel. Row 2 starts at y = 82.
                button.Location = new System.Drawing.Point((5 * xCounter) + width * (xCounter - 1), ((yCounter - 1) * (12 + height)));
                // The click handler repaints every button in pnlPayWay and then records the
                // clicked payment. It casts each child to BtnEx, which holds because this method
                // is the only code shown that adds controls to pnlPayWay.
                button.BtnClick +=
                    (sender, e) =>
                    {
                        BtnEx button2 = sender as BtnEx;
                        foreach (var item in pnlPayWay.Controls)
                        {
                            var itemm = item as BtnEx;
                            // Buttons are matched by displayed text, not by reference. A second
                            // button with the same name as the clicked one is therefore neither
                            // highlighted nor reset.
                            if (itemm.BtnText == button2.BtnText)
                            {
                                if (button2 != null)
                                {
                                    // The clicked button gets its code's selected image, and codes
                                    // without a pair get the ZDY selected image.
                                    if (button2.Tag.ToString() == "CRD")
                                        button2.BackgroundImage = Selected_CRD_Image;
                                    else if (button2.Tag.ToString() == "ZFB")
                                        button2.BackgroundImage = Selected_ZFB_Image;
                                    else if (button2.Tag.ToString() == "WX")
                                        button2.BackgroundImage = Selected_WX_Image;
                                    else if (button2.Tag.ToString() == "HYQB")
                                        button2.BackgroundImage = Selected_HYQB_Image;
                                    else if (button2.Tag.ToString() == "MTTG")
                                        button2.BackgroundImage = Selected_MTTG_Image;
                                    else if (button2.Tag.ToString() == "HZF")
                                        button2.BackgroundImage = Selected_HZF_Image;
                                    else if (button2.Tag.ToString() == "CSH")
                                        button2.BackgroundImage = Selected_CSH_Image;
                                    else if (button2.Tag.ToString() == "DYQ")
                                        button2.BackgroundImage = Selected_DYQ_Image;
                                    else
                                        button2.BackgroundImage = Selected_ZDY_Image;
                                    button2.ForeColor = Selected_Paymeth_FontColor;
                                }
                            }
                            else
                            {

                                // Every other button is put back to its default image, so at most
                                // one button looks selected after a click.
                                if (itemm.Tag.ToString() == "CRD")
                                    itemm.BackgroundImage = Default_CRD_Image;
                                else if (itemm.Tag.ToString() == "ZFB")
                                    itemm.BackgroundImage = Default_ZFB_Image;
                                else if (itemm.Tag.ToString() == "WX")
                                    itemm.BackgroundImage = Default_WX_Image;
                                else if (itemm.Tag.ToString() == "HYQB")
                                    itemm.BackgroundImage = Default_HYQB_Image;
                                else if (itemm.Tag.ToString() == "MTTG")
                                    itemm.BackgroundImage = Default_MTTG_Image;
                                else if (itemm.Tag.ToString() == "HZF")
                                    itemm.BackgroundImage = Default_HZF_Image;
                                else if (itemm.Tag.ToString() == "CSH")
                                    itemm.BackgroundImage = Default_CSH_Image;
                                else if (itemm.Tag.ToString() == "DYQ")
                                    itemm.BackgroundImage = Default_DYQ_Image;
                                else
                                    itemm.BackgroundImage = Default_ZDY_Image;
                                itemm.BtnForeColor = Default_Paymeth_FontColor;
                            }
                        }
                        // foreach gives each iteration its own variable, so each handler sets the
                        // payment its own button was built for.
                        _posPayment = payment;
                    };

                button.MouseEffecting += (sender, e) =>
                {
                };

                button.MouseEffected += (sender, e) =>
                {
                };



                // The button is added at its computed Location; pnlPayWay is AutoScroll, so rows
                // past the panel's 166-pixel height scroll.
                pnlPayWay.Controls.Add(button);



                // Column counter: after the fourth button it wraps to column 1 of the next row.
                // For example, the fifth payment lands at x = 5, y = 82.
                xCounter++;

                if (xCounter > 4)
                {
                    xCounter = 1;
                    yCounter++;
                }
            }
        }
        /// <summary>
        /// The member grade passed to SetInit. Rules apply when their pointedVipType equals this
        /// grade or is empty.
        /// </summary>
        string _vipGrade = "";

        /// <summary>
        /// 加载次卡信息
        /// </summary>
        private void SubCard()
        {

            // Runs on the UI thread during Load and blocks it while PosApi.TimesAllCard returns.
            // When the reply lacks an "isSuccess" of true in any letter case, no cards are shown.
            JObject timeCard = JsonUtil.JsonToJObject(PosApi.TimesAllCard());
            if (timeCard?["isSuccess"]?.ToString().ToUpper() == "TRUE")
            {
                // The card list is read from jsonMap.rows of the reply.
                JArray jsonArr = (JArray)(timeCard?["jsonMap"]?["rows"]);

                this.InvokeAndClose((ThreadStart)(() =>
                {
                    // With panel1 480 pixels wide this gives (480 − 10) / 142 = 3 cards per row.
                    int maxCols = (panel1.Width - 10) / 142;//最多几列 10：右侧间距 包含了卡片间距 卡片间距为11
                    // Integer division, so the outer loop runs count/3 + 1 rows. For example, 7
                    // cards give 3 rows of 3, 3 and 1, and 6 cards give a third row that stays
                    // empty because current reaches the count.
                    int rowCounts = jsonArr.Count / maxCols;
                    int current = 0;
                    for (int i = 0; i < rowCounts + 1; i++)
                    {
                        for (int j = 0; j < maxCols; j++)
                        {
                            // Stops filling once every card has been consumed; the outer loop then
                            // runs out its remaining rows with nothing left to place.
                            if (current >= jsonArr.Count)
                            {
                                break;
                            }
                            DateTime endTime;
                            try
                            {
                                // Interval types "1" and "2" are treated as not expired by setting
                                // the end one day ahead. Any other type uses the card's endTime.
                                if (jsonArr[current]["tmIntervalType"]?.ToString() == "1")
                                {

                                    endTime = DateTime.Now.AddDays(1);
                                }
                                else if (jsonArr[current]["tmIntervalType"]?.ToString() == "2")
                                {
                                    endTime = DateTime.Now.AddDays(1);
                                }
                                else
                                {
                                    // A missing endTime gives a null string, which
                                    // Convert.ToDateTime turns into DateTime.MinValue, so such a
                                    // card counts as expired and is skipped. A string that cannot
                                    // be parsed goes to the catch instead, and that card is kept.
                                    endTime = Convert.ToDateTime(jsonArr[current]["endTime"]?.ToString());
                                }
                            }
                            catch
                            {
                                endTime = DateTime.Now.AddDays(1);
                            }
                            // Expired cards take no grid slot. current moves on and j is
                            // decremented so the continue reuses the same column for the next
                            // card.
                            if (endTime <= DateTime.Now)
                            {
                                current++;
                                j--;
                                if (current >= jsonArr.Count)
                                {
                                    break;
                                }
                                continue;
                            }
                            // Each card button shows three lines: type name, goods name with total
                            // times, and price. Each missing field shows as blank.
                            BtnEx lblBtn = new BtnEx();
                            string text = "";
                            text += jsonArr[current]["typeName"]?.ToString() + "\n";
                            text += jsonArr[current]["tmGoodsName"]?.ToString() + " X " + jsonArr[current]["tmTotalTimes"]?.ToString() + "\n";
                            text += "￥" + jsonArr[current]["tmPrice"]?.ToString();
                            lblBtn.BtnText = text;
                            lblBtn.Width = 142;
                            lblBtn.Height = 90;
                            lblBtn.IsThemeButton = true;
                            lblBtn.BtnType = belbebex.pos.ui.themes.BtnType.Label;
                            lblBtn.IsAllowCheckd = true;
                            // x = 11·(col+1) + 142·col and y = 15·(row+1) + 90·row. For example,
                            // columns 0 to 2 start at 11, 164 and 317, and rows 0 to 2 start at
                            // 15, 120 and 225; panel1 scrolls past 132 pixels.
                            lblBtn.Location = new Point(11 * (j + 1) + lblBtn.Width * j, 15 * (i + 1) + lblBtn.Height * i);
                            // The card's JToken is kept in Tag; ButtonClick casts it back to
                            // JObject to read price, times and ids.
                            lblBtn.Tag = jsonArr[current];
                            lblBtn.BtnClick += ButtonClick;
                            panel1.InvokeAndClose((MethodInvoker)(() =>
                            {
                                panel1.SuspendLayout();
                                panel1.Controls.Add(lblBtn);
                                panel1.ResumeLayout();
                            }));
                            // Advances only after a card is placed; the expired branch above
                            // advances by itself.
                            current++;
                        }
                    }
                }));
            }
        }

        /// <summary>
        /// Toggles the times-card selection. Choosing a card locks the pay amount to its price and
        /// disables the gift; choosing it again unlocks and clears both boxes.
        /// </summary>
        private void ButtonClick(object sender, EventArgs e)
        {
            var lblBtn = sender as BtnEx;
            JObject mTag = (JObject)(lblBtn)?.Tag;
            string cikaId = mTag?["id"]?.ToString();
            string msg = mTag?["tmPrice"]?.ToString();
            // Clears the checked mark on every BtnEx in panel1 first, so at most one card is shown
            // checked after the click.
            foreach (Control control in lblBtn.Parent.Controls)
            {
                if (control is BtnEx btn)
                {
                    btn.IsChecked = false;
                }
            }
            // The first selection stores the clicked card. After that, clicking the same card
            // clears the selection, and clicking another card switches to it.
            if (CiKaBtnTag == null)
            {
                CiKaBtnTag = (JObject)lblBtn.Tag;
            }
            else
            {
                CiKaBtnTag = CiKaBtnTag == (JObject)lblBtn.Tag ? null : (JObject)lblBtn.Tag;

            }
            // No card selected: the form returns to plain top-up with an empty pay box and a zero
            // gift. TxtGiveReadOnly = false can still be overridden by the fixed-gift flag.
            if (CiKaBtnTag == null)
            {
                _checkTimerCardId = "";
                txtPay.ReadOnly = false;
                txtPay.Text = "";
                txtgive.Text = "";
                lblGive.Text = "0";
                TxtGiveReadOnly = false;
            }
            else
            {
                // The card type id drives the purchase call and the rights check in btnOK_Click.
                _checkTimerCardId = cikaId;
                lblBtn.IsChecked = true;
                try
                {
                    // A price or times value that cannot be converted becomes 0 on the receipt
                    // data instead of stopping the selection.
                    _timesCardInfo.tmPrice = Convert.ToDecimal(msg);
                }
                catch
                {
                    _timesCardInfo.tmPrice = 0;
                }
                try
                {
                    _timesCardInfo.tmTotalTimes = Convert.ToInt32(mTag?["tmTotalTimes"]?.ToString());
                }
                catch
                {
                    _timesCardInfo.tmTotalTimes = 0;
                }
                _timesCardInfo.tmGoodsName = mTag?["tmGoodsName"]?.ToString();
                _timesCardInfo.tmGoodsId = mTag?["tmGoodsId"]?.ToString();
                _timesCardInfo.typeId = cikaId;
                _timesCardInfo.typeName = mTag?["typeName"]?.ToString();
                // The price string goes straight into the read-only pay box, and the gift box is
                // emptied and locked, so a card purchase carries no gift amount.
                txtPay.ReadOnly = true;
                TxtGiveReadOnly = true;
                txtPay.Text = msg;
                txtgive.Text = "";
                lblGive.Text = "0";
            }
        }

        /// <summary>
        /// Fixed-gift flag returned by reference from GetStoreRule. TxtGiveReadOnly treats "TRUE"
        /// in any letter case as locking the gift box.
        /// </summary>
        private string _isfixedStore = string.Empty;
        /// <summary>
        /// Runs on a thread-pool task started in Load, so all control access goes through
        /// InvokeAndClose. Its continuation, ShowRules, runs on the UI context afterward. Because
        /// every exception is caught here, the task always completes normally.
        /// </summary>
        public void GetStoreRule()
        {
            try
            {
                string isSuccess = string.Empty;
                // The member's id and grade select the rules. isSuccess and _isfixedStore are both
                // filled through ref parameters.
                _storeRuleDetails = _posMemberBc.GetStoreRule(_mPosMemberUtil.id, _mPosMemberUtil.gradeid, ref isSuccess,ref _isfixedStore);
                // When the flag is "FALSE" in any letter case, the pay box is made editable and
                // focused, but only if rules came back. Without rules only a log line is written.
                if (isSuccess.ToUpper().Equals("FALSE"))
                {
                    this.InvokeAndClose((ThreadStart)(() =>
                    {
                        if (_storeRuleDetails != null && _storeRuleDetails.Count > 0)
                        {
                            txtPay.ReadOnly = false;
                            txtPay.Focus();
                        }
                        else
                        {
                            _log.Info("未获取到可用储值规则");
                        }
                    }));
                }
                else
                {
                    // Any other flag value, including empty, resets the gift labels to zero and
                    // hides txtgive.
                    this.InvokeAndClose((ThreadStart)(() =>
                    {
                        metroLabel11.Width = 110;
                        metroLabel11.Text = "赠送金额：  0";
                        txtgive.Visible = false;
                        lblGiftScore.Width = 110;
                        lblGiftScore.Text = "赠送积分：  0";
                    }));
                }
                // The gift box stays editable only when the fixed flag is "FALSE"; any other
                // value, including empty, locks it.
                this.InvokeAndClose((ThreadStart) (() =>
                {
                    if (_isfixedStore.ToUpper().Equals("FALSE"))
                    {
                        TxtGiveReadOnly = false;
                    }

                    else
                    {
                        TxtGiveReadOnly = true;
                    }

                }));
               
            }
            catch (Exception e)
            {
                // Failures are only logged; _storeRuleDetails then keeps whatever it held, which
                // is null on first load, and ShowRules shows the "no rules" label.
                _log.Error("储值规则获取失败", e);
            }

        }

        /// <summary>
        /// Runs each time the pay amount changes. It picks the matching rule, fills the gift box
        /// and the score and coupon lines, and clears the amount when it passes the 999999.99
        /// limit.
        /// </summary>
        private void txtPay_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtPay.Text))
            {
                // A lone "." becomes "0." and the caret moves to the end, so typing can go on
                // after the digit.
                if (txtPay.Text == ".")
                {
                    txtPay.Text = "0.";
                    txtPay.SelectionStart = txtPay.Text.Length;
                }
                // GetAdaptRule also shows an error dialog and returns null when the text is not a
                // number.
                StoreRuleDetail adaptRule = GetAdaptRule(txtPay.Text);
                if (adaptRule != null)
                {
                    _currGiveAmount = adaptRule.presentLimit;
                    SetGiftScoreVisible(true);
                    // The gift box handler is detached while the rule's gift is written. Otherwise
                    // it would run and hide the score and coupon lines that were just made
                    // visible.
                    txtgive.TextBoxExChanged -= txtGive_TextBoxExChanged;
                    txtgive.Text = adaptRule.presentLimit.ToString("0.##");
                    if (string.IsNullOrEmpty(txtgive.Text.Trim()))
                    { lblGive.Text = "0"; }
                    else { lblGive.Text = txtgive.Text; }
                    // Reattached right after, so later edits by the cashier still go through the
                    // limit check and hide the rule details.
                    txtgive.TextBoxExChanged += txtGive_TextBoxExChanged;
                    lblGiftScore.Text = "赠送积分：" + adaptRule.giftScore.ToString("0.##");
                    lblGiftCouponsNames.Text = "赠送优惠券：" + adaptRule.giftCouponsNames;

                }
                else
                {
                    // No matching rule: gift and score go back to zero. _currGiveAmount keeps its
                    // previous value here.
                    txtgive.Text = "0";
                    lblGive.Text = "0";
                    lblGiftScore.Text = "赠送积分：0";
                }
                // The limit check runs after the rule lookup, so a rule may already have been
                // shown for an amount that is then cleared.
                if (Convert.ToDecimal(txtPay.TxtContent) > 999999.99m)
                {
                    FrmNewConfirmDialog _FrmNewConfirmDialog = new FrmNewConfirmDialog();
                    _FrmNewConfirmDialog.SetInit("储值金额不可大于999999.99");
                    _FrmNewConfirmDialog.ShowDialog(this);
                    _FrmNewConfirmDialog.Dispose();
                    txtPay.Text = "";
                }
            }
            else
            {
                // An empty pay box gives a zero gift and zero score.
                txtgive.Text = "0";
                lblGive.Text = "0";
                lblGiftScore.Text = "赠送积分：0";
            }

        }






        /// <summary>
        /// Returns the rule with the highest payLimit not above the amount. For example, with rules
        /// for 100 and 500 and a pay of 300, the list is tried as 500 then 100, and the 100 rule
        /// wins. A pay of 50 matches nothing and returns null.
        /// </summary>
        private StoreRuleDetail GetAdaptRule(string pay)
        {
            StoreRuleDetail rule = null;
            // An empty amount returns null without any dialog.
            if (string.IsNullOrEmpty(pay)) return null;
            decimal payValue;
            // Text that cannot be converted shows a "numbers only" dialog and returns null, so
            // callers treat it as having no rule.
            try
            {
                payValue = Convert.ToDecimal(pay);
            }
            catch
            {
                FrmNewConfirmDialog _FrmConfirmDialog = new FrmNewConfirmDialog();
                _FrmConfirmDialog.SetInit("金额请输入纯数字");
                _FrmConfirmDialog.ShowDialog(this);
                _FrmConfirmDialog.Dispose();
                return null;
            }
            // Rules still null, because GetStoreRule has not finished or failed, give null.
            if (_storeRuleDetails != null)
            {
                // A rule applies to this grade or to all grades when pointedVipType is empty.
                var vRules = _storeRuleDetails.FindAll(v => v.pointedVipType == _vipGrade || v.pointedVipType == "").ToList();
                DateTime currTime = DateTime.Now;
                // A rule is active when the current time is inside its start and end times, or
                // when both are DateTime.MinValue, which marks a rule with no time window.
                var currRules = vRules.FindAll(v => (v.startTime <= currTime && v.endTime >= currTime) ||
               (v.startTime == DateTime.MinValue && v.endTime == DateTime.MinValue)).OrderByDescending(p => p.payLimit).ToList();
                if (currRules != null && currRules.Count > 0)
                {
                    // Ascending sort then Reverse gives highest payLimit first. OrderBy is stable,
                    // so among rules with equal payLimit the one listed last in _storeRuleDetails
                    // is tried first.
                    currRules = currRules.AsEnumerable().OrderBy(s => s.payLimit).ToList();
                    currRules.Reverse();
                    // The first rule whose payLimit the amount reaches is the largest qualifying
                    // one, so the loop breaks there.
                    foreach (StoreRuleDetail sRule in currRules)
                    {
                        if (payValue >= sRule.payLimit)
                        {
                            rule = sRule;
                            break;
                        }
                    }
                }
            }
            return rule;
        }

        /// <summary>
        /// 发起储值支付
        /// </summary>
        private bool PayResult()
        {
            // Takes the money for the chosen payment and returns true when it is collected.
            // _orderNumber is cleared first and set only by a successful WX, ZFB or HZF payment.
            bool result = false;
            PosPayment posPayment = _posPayment;
            _orderNumber = "";
            // Cash needs no server order and no payment dialog.
            if (posPayment.paymentcode == "CSH")
            {
                result = true;
            }
            else
            {
                // For every non-cash method a store order is created first, and its storeNo ties
                // the payment dialog to that order. A failed order, or a reply without storeNo,
                // returns false and no money is taken.
                string orderJson = PosApi.addPosStoreOrder(_mPosMemberUtil.id.ToString(), txtPay.Text.Trim());
                _log.Debug("新增pos储值订单：" + orderJson);
                JObject orderObj = JsonUtil.JsonToJObject(orderJson);
                if ((bool)orderObj["isSuccess"])
                {
                    string storeNo = (string)((JObject)orderObj["data"])?["storeNo"];
                    if (storeNo != null)
                    {
                        // WX and ZFB use the shared NewPaymentInfoDialog instance. Its fields are
                        // reset before the new values are set, so nothing carries over from an
                        // earlier use.
                        if (posPayment.paymentcode == "WX")
                        {
                            HistLsPayDetailEntityInfo wxPayInfo = new HistLsPayDetailEntityInfo();
                            NewPaymentInfoDialog wxDialog = NewPaymentInfoDialog.GetInstance(false);
                            wxDialog.TmpPayInfo = new HistLsPayDetailEntityInfo();
                            wxDialog.storeNo = string.Empty;
                            wxDialog.pay = 0;
                            wxDialog.lsno = string.Empty;
                            wxDialog.json = string.Empty;
                            wxDialog.tradeNo = string.Empty;
                            wxDialog.pay = Convert.ToDecimal(txtPay.Text);
                            wxDialog.TmpPayInfo = wxPayInfo;
                            wxDialog.storeNo = storeNo;
                            // Same call as the ZFB branch except for the first SetInit argument.
                            wxDialog.SetInit(1, 0, null, false, "", "", false, false, 0);
                            if (wxDialog.ShowDialog(this) == DialogResult.OK)
                            {
                                // The trade number is kept in _orderNumber. VipStore sends it, and
                                // a failed store after payment reverses the payment with it.
                                _orderNumber = wxDialog.tradeNo;
                                result = true;
                            }
                        }
                        else if (posPayment.paymentcode == "ZFB")
                        {
                            HistLsPayDetailEntityInfo zfbPayInfo = new HistLsPayDetailEntityInfo();
                            NewPaymentInfoDialog zfbDialog = NewPaymentInfoDialog.GetInstance(false);
                            zfbDialog.TmpPayInfo = new HistLsPayDetailEntityInfo();
                            zfbDialog.storeNo = string.Empty;
                            zfbDialog.pay = 0;
                            zfbDialog.lsno = string.Empty;
                            zfbDialog.json = string.Empty;
                            zfbDialog.tradeNo = string.Empty;
                            zfbDialog.TmpPayInfo = zfbPayInfo;
                            zfbDialog.pay = Convert.ToDecimal(txtPay.Text);
                            zfbDialog.storeNo = storeNo;
                            zfbDialog.SetInit(0, 0, null, false, "", "", false, false, 0);
                            if (zfbDialog.ShowDialog(this) == DialogResult.OK)
                            {
                                _orderNumber = zfbDialog.tradeNo;
                                result = true;
                            }
                        }
                        else if (posPayment.paymentcode == "HZF")
                        {
                            _manualMarking = false;
                            // The HZF pay info carries the payment id and code; this object, not a
                            // new one, becomes the dialog's TmpPayInfo.
                            HistLsPayDetailEntityInfo hzfPayInfo = new HistLsPayDetailEntityInfo() { id = posPayment.id, PayType = posPayment.paymentcode };
                            NewPaymentInfoDialog hzfDialog = NewPaymentInfoDialog.GetInstance(false);
                            hzfDialog.TmpPayInfo = new HistLsPayDetailEntityInfo();
                            hzfDialog.storeNo = string.Empty;
                            hzfDialog.pay = 0;
                            hzfDialog.lsno = string.Empty;
                            hzfDialog.json = string.Empty;
                            hzfDialog.tradeNo = string.Empty;
                            hzfDialog.pay = Convert.ToDecimal(txtPay.Text);
                            hzfDialog.storeNo = storeNo;
                            hzfDialog.TmpPayInfo = hzfPayInfo;
                            // The second SetInit argument is 1 for a top-up and 2 for a times-card
                            // purchase; the third-to-last argument is true only for HZF.
                            hzfDialog.SetInit(2, string.IsNullOrEmpty(_checkTimerCardId) ? 1 : 2, null, false, "", "", true, false, 0);
                            if (hzfDialog.ShowDialog(this) == DialogResult.OK)
                            {
                                // For HZF the order number comes from OutTradeNo on the pay info
                                // object handed to the dialog.
                                _orderNumber = hzfPayInfo.OutTradeNo;
                                result = true;
                                // A deep copy is kept so the failure uploads in btnOK_Click still
                                // have this payment's data after the dialog instance is reused.
                                _hzfTmpPayInfo = JsonUtil.DeepCopy<HistLsPayDetailEntityInfo>(hzfDialog.TmpPayInfo);
                                // An IsSearchSucces value of 3 forces result to false, so no store
                                // or card call follows. Any record with IsPay == 2 is uploaded on
                                // a background thread first.
                                if (hzfDialog.IsSearchSucces == 3)
                                {
                                    try
                                    {
                                        List<HistLsPayDetailEntityInfo> abnormalPays = new List<HistLsPayDetailEntityInfo>() { hzfDialog.TmpPayInfo };
                                        // Only the records marked IsPay == 2 are sent; when none
                                        // remain, nothing is uploaded.
                                        abnormalPays = abnormalPays.Where(x => x.IsPay == 2).ToList();
                                        if (abnormalPays.Count > 0)
                                        {
                                            _log.Info("惠支付异常支付记录开始上传");
                                            // The upload works on deep copies, so the thread does
                                            // not read the dialog's live data.
                                            CurrTradeInfo tmpCurrSaleTradeInfo = JsonUtil.DeepCopy<CurrTradeInfo>(hzfDialog._currSaleTradeInfo);
                                            // The gift box is read as the free total, and an empty
                                            // box counts as 0.
                                            tmpCurrSaleTradeInfo.FreeTotal = Convert.ToDecimal(string.IsNullOrEmpty(txtgive.Text.Trim()) ? "0" : txtgive.Text.Trim());
                                            // Total = FreeTotal + TotalPay. For example, a gift of
                                            // 20 with TotalPay 100 gives Total 120.
                                            tmpCurrSaleTradeInfo.Total = tmpCurrSaleTradeInfo.FreeTotal + tmpCurrSaleTradeInfo.TotalPay;
                                            // Flow number: "CZ" plus tenant id, POS code and the
                                            // current UTC tick count, so two uploads made at
                                            // different ticks get different numbers.
                                            string lsNo = "CZ" + CurrUserLogin.PosTenantId + CurrUserLogin.PosCode + DateTime.UtcNow.Ticks.ToString();
                                            tmpCurrSaleTradeInfo.LsNo = lsNo;
                                            // Rebuilds the pay-detail list as a deep copy, so the
                                            // background upload receives data of its own and not
                                            // the filtered list built above.
                                            List<HistLsPayDetailEntityInfo> currHistLsPayDetail = JsonUtil.DeepCopy<List<HistLsPayDetailEntityInfo>>(abnormalPays);
                                            string remark = CurrUserLogin.Description;
                                            // A background thread, so a pending upload does not
                                            // keep the process alive. Its exceptions are caught
                                            // and logged inside the thread, because nothing waits
                                            // on it.
                                            new Thread(() =>
                                            {
                                                _log.DebugFormat("Thread start: '{0}'", "SaveHZFAbnormalPaymentRecords");
                                                try
                                                {
                                                    HZFupLoad hzfUpLoad = new HZFupLoad();
                                                    hzfUpLoad.SaveHZFAbnormalPaymentRecords(tmpCurrSaleTradeInfo, null, currHistLsPayDetail, 0, string.IsNullOrEmpty(_checkTimerCardId) ? 1 : 2, 1, remark);
                                                }
                                                catch (Exception exception)
                                                {
                                                    _log.Error(exception.ToString());
                                                }
                                                _log.DebugFormat("Thread end: '{0}'", "SaveHZFAbnormalPaymentRecords");
                                            }) { IsBackground = true }.Start();
                                        }
                                    }
                                    catch (AggregateException ex)
                                    {
                                        _log.Error("惠支付异常支付记录上传请求失败", ex);
                                    }
                                    // Set after the upload is started, so an HZF payment in this
                                    // state never counts as paid here.
                                    result = false;
                                }
                            }
                        }
                        else if (posPayment.paymentcode == "JF")
                        {
                            // Point payment: the dialog receives the amount through Tag and
                            // returns the points to use through Tag.
                            HistLsPayDetailEntityInfo pointPayInfo = new HistLsPayDetailEntityInfo();
                            using (NewMenberPointPay pointPay = new NewMenberPointPay(null))
                            {
                                pointPay.TmpPayInfo = pointPayInfo;
                                pointPay.Tag = txtPay.Text;
                                if (pointPay.ShowDialog(this) == DialogResult.OK)
                                {
                                    PosMember member = pointPay._posMember;
                                    decimal point = Convert.ToDecimal(pointPay.Tag);
                                    // Adds the score change with type 2 for the member the dialog
                                    // returned. The reply counts as success when either "Result"
                                    // or "result" equals "SUCCESS".
                                    JObject scoreObj = JsonUtil.JsonToJObject(PosApi.AddVipScore(2, point.ToString(), "", member.id, ""));
                                    if ("SUCCESS".Equals((string)scoreObj["Result"]) || "SUCCESS".Equals((string)scoreObj["result"]))
                                    {
                                        result = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Any other method, such as bank card or custom, counts as paid once
                            // the store order exists, with no payment dialog.
                            result = true;
                        }
                    }
                }
            }
            // False means btnOK_Click skips the store call, and no reversal is attempted.
            return result;
        }

        /// <summary>
        /// Maps a payment code to the pay-type string sent to VipStore. For example, "CSH" gives
        /// "1" and "WX" gives "4", and an unknown code gives "6".
        /// </summary>
        private string ChangeType(string paymentCode)
        {
            string type;
            if (paymentCode.Equals("CSH"))
            {
                type = "1";
            }
            else if (paymentCode.Equals("CRD"))
            {
                type = "2";
            }
            else if (paymentCode.Equals("ZFB"))
            {
                type = "3";
            }
            else if (paymentCode.Equals("WX"))
            {
                type = "4";
            }
            else if (paymentCode.Equals("HZF"))
            {
                type = "5";
                // HZF sends "5", or "QR" when the logged-in options set HZFPaymentMethod to 1.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod == 1)
                {
                    type = "QR";
                }
            }
            else
            {
                type = "6";
            }
            return type;
        }

        /// <summary>
        /// Runs on a background task started by SaveMemberInfo. It prints the receipt from the
        /// fields that SaveMemberInfo and btnOK_Click filled, then calls OpenTheBox.
        /// </summary>
        private void Print()
        {
            PosPrintController printController = new PosPrintController();
            _log.Debug("储值成功打印小票");
            _log.Debug(string.Format("会员储值成功打印时的数据。_payed：{0},_total:{1},_giftAmount:{2}", _payed.ToString(), _total.ToString(), _giftAmount.ToString()));
            // An empty card id means a plain top-up; a non-empty one prints the card receipt with
            // _timesCardInfo.
            if (string.IsNullOrEmpty(_checkTimerCardId))
            {
                // The third amount is _total − _payed − _giftAmount. For example, a reported
                // balance of 620 after paying 500 with an 80 gift passes 40.
                printController.VipPrintTotal(_code, _payed, _total - _payed - _giftAmount, _total, _payWayName, false, null, false, "", 0m, null, _vipName, _manualMarking, _giftScore, _giftCouponsNames, _vipPhone, false, "");
                CurrUserLogin.CurrReadAllOpt.isJiezhang = true;
                // Only the top-up path marks the options as settled and stores the pay details
                // built by GetPayInfo for the payment code.
                CurrUserLogin.CurrReadAllOpt._printPayments = GetPayInfo(_payCode);
                printController.OpenTheBox(false);
            }
            else
            {
                // The card receipt takes the name from _mPosMemberUtil, where the top-up path uses
                // _vipName.
                printController.VipPrintTotal(_code, _payed, _total - _payed - _giftAmount, _total, _payWayName, true, _timesCardInfo, false, "", 0m, null, _mPosMemberUtil.vipname, _manualMarking, _giftScore, _giftCouponsNames, _vipPhone, false, "");
                printController.OpenTheBox(false);
            }
            _log.Debug("储值成功打印小票成功");
        }


        /// <summary>
        /// Wraps the payment found for payCode in a one-item list of pay details for printing.
        /// </summary>
        List<HistLsPayDetailEntityInfo> GetPayInfo(string payCode)
        {

            List<HistLsPayDetailEntityInfo> _HistLsPayDetailList = new List<HistLsPayDetailEntityInfo>();

            #region 判断是否储值
            // The code goes through a field because the FindAll lambda reads _payCodeNew rather
            // than the parameter.
            _payCodeNew = payCode;
            var payInfo = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(
                    p => (p.paymentcode == _payCodeNew)).FirstOrDefault();
            // When the payment is found, the shared _tmpPayInfo is filled from it. RecOrder 9999
            // puts this entry at a fixed order value.
            if (payInfo != null)
            {
                _tmpPayInfo.RecOrder = 9999;
                _tmpPayInfo.id = payInfo.id;
                _tmpPayInfo.PayType = payInfo.paymentcode;
                _tmpPayInfo.PayName = payInfo.paymentname;
                _tmpPayInfo.IsChange = payInfo.tochange;
                _tmpPayInfo.IsGetCode = payInfo.IsGetCode;
                _tmpPayInfo.ExchgRate = Convert.ToDecimal(payInfo.currencyrate);
                _tmpPayInfo.NoDsc = payInfo.Nodsc;
                _tmpPayInfo.IsNeedInsert = true;
                _tmpPayInfo.IsScore = Convert.ToBoolean(payInfo.isscore);
                _tmpPayInfo.isvoucher = payInfo.isvoucher == 1 ? true:false;
            }
            else
            {
                // Only PayID is set when no payment matches. Because _tmpPayInfo is shared, fields
                // from an earlier match stay as they were.
                _tmpPayInfo.PayID = "(无)";
            }
            #endregion
            // A new list on each call, but always holding the same _tmpPayInfo instance.
            _HistLsPayDetailList.Add(_tmpPayInfo);
            return _HistLsPayDetailList;
        }

        /// <summary>
        /// Receipt data. btnOK_Click and SaveMemberInfo fill these before Print reads them.
        /// </summary>
        string _payWayName = "";
        string _payCode = "";
        /// <summary>
        /// Starts at 1 until SaveMemberInfo copies the member's vipstore into it after a successful
        /// insert.
        /// </summary>
        decimal _total = 1;
        string _code = "";
        string _vipName = "";
        string _giftScore = "";
        string _giftCouponsNames = "";
        string _vipPhone = "";
        string _giftMoney = "";
        /// <summary>
        /// Request token made from the local time to the second. btnOK_Click renews it on each
        /// click, so the retries within one click send the same token.
        /// </summary>
        string _token = DateTime.Now.ToString("yyyyMMddHHmmss");

        /// <summary>
        /// Runs only after the server confirms success. It builds the local trade record, adds to
        /// the shift totals, saves the record and totals, and on a saved record starts printing.
        /// </summary>
        void SaveMemberInfo(PosMember posMember)
        {
            // The local copy shadows the field, so the record and receipt use the payment chosen
            // when this method started.
            PosPayment _posPayment = this._posPayment;
            VipTradeHistory Mytradehist = new VipTradeHistory();
            // A new GUID makes each local trade row unique, even for repeated top-ups by the same
            // member.
            Mytradehist.localid = Guid.NewGuid().ToString();
            Mytradehist.cardno = posMember.vipcode;
            Mytradehist.vipcode = posMember.vipcode;
            Mytradehist.vipname = posMember.vipname;
            _code = metrotbNum.Text;
            _vipName = posMember.vipname;
            // Paid amount from the pay box. For example, "500" gives payamount 500 and _payed 500.
            Mytradehist.payamount = Convert.ToDecimal(txtPay.Text.Trim());
            _payed = Mytradehist.payamount == null ? 0 : (decimal)Mytradehist.payamount;
            // The gift amount comes from the server's storeGift in _giftMoney, not from the gift
            // box; an empty value counts as 0.
            Mytradehist.giftamount = (string.IsNullOrEmpty(_giftMoney) ? 0 : (Convert.ToDecimal(_giftMoney)));
            _giftAmount = Mytradehist.giftamount == null ? 0 : (decimal)Mytradehist.giftamount;
            // storetype "1" and tradetype 3 mark the row's kind, and every top-up and card
            // purchase uses the same values.
            Mytradehist.storetype = "1";
            Mytradehist.tradedate = DateTime.Now;
            Mytradehist.tradetype = 3;
            Mytradehist.id = posMember.id;
            Mytradehist.makeid = CurrUserLogin.CurrentUserRight.CashierID;
            Mytradehist.paywaycode = _posPayment.paymentcode;
            Mytradehist.createby = CurrUserLogin.CurrentUserRight.CashierCode;
            Mytradehist.createat = DateTime.Now;
            Mytradehist.lastupdateat = DateTime.Now;
            Mytradehist.lastupdateby = CurrUserLogin.CurrentUserRight.CashierCode; 

            // For a card purchase the paid amount is also counted as card sales. For example, 500
            // adds 500 to both CiKaTotal and ChuzhiTotal.
            decimal iiCiKaStoreMo = 0;
            if (!string.IsNullOrEmpty(_checkTimerCardId))
            {
                iiCiKaStoreMo = Convert.ToDecimal(txtPay.Text);
                CurrUserLogin.CurrReadAllOpt.CiKaTotal += Convert.ToDecimal(txtPay.Text);
            }
            // Shift totals change before the insert, so they grow even when the local insert below
            // fails.
            CurrUserLogin.CurrReadAllOpt.ChuzhiTotal += Convert.ToDecimal(txtPay.Text);
            CurrUserLogin.CurrReadAllOpt.ChuzhiCount += 1;
            // The gift total grows only for a non-zero gift. For example, a gift of 80 adds 80.
            if (_giftAmount != 0)
            {
                CurrUserLogin.CurrReadAllOpt.ZengsongTotal += _giftAmount;
            }
           
            // The return value decides whether the receipt is printed.
            var iData = _posMemberBc.InsertVipTrade(Mytradehist);
             
            // An empty gift box is filled with the server's gift amount.
            if (string.IsNullOrEmpty(txtgive.Text)) txtgive.Text = _giftAmount.ToString();
            // Stores the running totals for the logged-in user and login time. The top-up and gift
            // are passed separately, and card sales as the last argument.
            bool b = _posMemberBc.AddChuZhiTotal(ServiceLocator.CurrentUser.LoginName, ServiceLocator.CurrentUser.LoginTime, Convert.ToDecimal(txtPay.Text), CurrUserLogin.CurrReadAllOpt.ChuzhiCount, 0, 0, Convert.ToDecimal(_giftAmount), iiCiKaStoreMo);
            _log.Debug("会员编码：" + ServiceLocator.CurrentUser.LoginName + ",时间：" + DateTime.Now.ToString() + "充值金额：" + txtPay.Text + b + ",赠送金额输入框值：" + _giftAmount.ToString());
            // A failed local insert only logs, so the member is charged but no receipt prints.
            if (iData)
            {
                this._payWayName = _posPayment.paymentname;
                this._payCode = _posPayment.paymentcode;
                // _total takes the member's new balance from the server, and Print uses it for the
                // balance arithmetic.
                this._total = Convert.ToDecimal(posMember.vipstore);
                _vipPhone = mtbMemTel.Text.Trim();
                // Printing runs off the UI thread, so the dialog can close while the receipt
                // prints; exceptions go to LogExceptions.
                Task.Factory.StartNew(Print).LogExceptions();
            }
            else
            {
                // The server has already credited the member, so only the local trade row is
                // missing.
                _log.Debug("充值成功，本地流水保存失败");
            }
        }
        /// <summary>
        /// Payment trade number from PayResult. It is sent with VipStore and used to reverse the
        /// payment when the store call fails.
        /// </summary>
        string _orderNumber = "";

        /// <summary>
        /// Handles the OK button and the Enter key. It checks input and rights, takes payment,
        /// calls the store or card service up to twice, then saves and closes, or reports the
        /// failure and undoes it.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The button is disabled during processing, and the wait loops below call
            // Application.DoEvents. This guard makes a second click or Enter key handled inside
            // those loops return at once.
            if (!btnOK.Enabled)
                return;
            try
            {
                // Inputs and payment buttons are locked for the whole operation; the finally block
                // unlocks them on every exit path, including the early returns.
                btnOK.Enabled = false;
                txtPay.Enabled = false;
                txtgive.Enabled = false;
                _log.Info("点击确定");
                foreach (var control in pnlPayWay.Controls)
                {
                    var btn = control as BtnEx;
                    btn.Enabled = false;
                }
                // The same 999999.99 cap as in txtPay_TextChanged, checked again in case the box
                // was filled some other way.
                if (!string.IsNullOrEmpty(txtPay.TxtContent)&& Convert.ToDecimal(txtPay.TxtContent) > 999999.99m)
                {
                    FrmNewConfirmDialog _FrmNewConfirmDialog = new FrmNewConfirmDialog();
                    _FrmNewConfirmDialog.SetInit("储值金额不可大于999999.99");
                    _FrmNewConfirmDialog.ShowDialog(this);
                    _FrmNewConfirmDialog.Dispose();
                    txtPay.Text = "";
                    return;
                }
                if (!string.IsNullOrEmpty(txtgive.TxtContent) && Convert.ToDecimal(txtgive.TxtContent) > 999999.99m)
                {
                    FrmNewConfirmDialog _FrmNewConfirmDialog = new FrmNewConfirmDialog();
                    _FrmNewConfirmDialog.SetInit("赠送金额不可大于999999.99");
                    _FrmNewConfirmDialog.ShowDialog(this);
                    _FrmNewConfirmDialog.Dispose();
                    // An over-limit gift clears txtPay, not the gift box.
                    txtPay.Text = "";
                    return;
                }
                // Guards against an empty payment list, where SetInit left _posPayment null.
                if (_posPayment == null)
                {
                    _log.Info("会员储值，未选择支付方式。");
                    FrmNewConfirmDialog _FrmConfirmDialog = new FrmNewConfirmDialog();
                    _FrmConfirmDialog.SetInit("请选择支付方式！");
                    _FrmConfirmDialog.ShowDialog(this);
                    _FrmConfirmDialog.Dispose();
                    return;
                }
                // A top-up needs the chuzhi right and a card purchase needs the cikaguomai right;
                // without it the operation stops before any money is taken.
                if (string.IsNullOrEmpty(_checkTimerCardId))
                {
                    if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.chuzhi, true, this))
                    {
                        WindowsControl.ShowTextWindows(this, "无此权限无法进行操作");
                        return;
                    }
                }
                else
                {
                    if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.cikaguomai, true, this))
                    {
                        WindowsControl.ShowTextWindows(this, "无此权限无法进行操作");
                        return;
                    }
                }

                // Local copies keep the rest of the click working on one member and one payment.
                PosMember posMemberUtil = _mPosMemberUtil;
                PosPayment posPaymentUtil = _posPayment;

                // Everything below runs only after payment succeeds.
                if (PayResult())
                {

                    if (!string.IsNullOrEmpty(txtPay.Text))
                    {
                        string giftmoney = "";
                        // An empty gift box is treated as 0 before the comparison below.
                        if (string.IsNullOrEmpty(txtgive.Text.Trim()))
                        {
                            txtgive.Text = "0";
                        }
                        _log.Debug("赠送金额输入框的值：" + txtgive.Text);
                        // The gift sent depends on the box. If it is editable and differs from the
                        // rule, the typed value is sent; if it is editable and equal, the rule's
                        // value is sent; if it is read-only, an empty string is sent. For example,
                        // a rule gift of 10 edited to 15 sends "15".
                        if (txtgive.ReadOnly == false && _currGiveAmount != Convert.ToDecimal(txtgive.Text))
                        {
                            _log.Debug("赠送金额不一致，_currGiveAmount：" + _currGiveAmount.ToString());
                            giftmoney = (txtgive.Text == "" ? "0" : Convert.ToDecimal(txtgive.Text).ToString());
                        }
                        else if (txtgive.ReadOnly == false && _currGiveAmount == Convert.ToDecimal(txtgive.Text))
                        {
                            giftmoney = _currGiveAmount.ToString();
                            _log.Debug("赠送金额一致");
                        }
                        _log.Debug($"txtgive.ReadOnly:{(txtgive.ReadOnly ? "true" : "false")},_currGiveAmount:{_currGiveAmount.ToString()},inputPresent:{giftmoney.ToString()}");
                        string json2;
                        // A fresh token per click; both calls below reuse it.
                        _token = DateTime.Now.ToString("yyyyMMddHHmmss");
                        // The first call runs in this try. If it throws, the catch makes the
                        // second call, and if that reply is not a success the payment is reversed
                        // and the method returns.
                        try
                        {
                            if (string.IsNullOrEmpty(_checkTimerCardId))
                            {
                                // Delegate BeginInvoke runs VipStore on a thread-pool thread; this
                                // works on .NET Framework.
                                var pInvoker = new VipStoreDelegate(VipStore);
                                var ar = pInvoker.BeginInvoke(posMemberUtil.id.ToString(), txtPay.Text, posPaymentUtil.id.ToString(), giftmoney, ChangeType(posPaymentUtil.paymentcode), _token, _orderNumber, _manualMarking, out string josn, null, null);
                                // Polls every 50 ms and pumps messages so the form keeps
                                // repainting during the network call.
                                while (!ar.IsCompleted)
                                {
                                   Application.DoEvents();
                                    Thread.Sleep(50);
                                }
                                // EndInvoke collects the out parameter and rethrows any exception
                                // from VipStore into this try.
                                pInvoker.EndInvoke(out josn, ar);
                                json2 = josn;
                            }
                            else
                            {
                                _log.Info("次卡购买流程");
                                var pInvoker = new BuyTimesDelegate(BuyTimesCard);
                                var ar = pInvoker.BeginInvoke(posMemberUtil.id.ToString(), "", _checkTimerCardId, posMemberUtil.phone1, posPaymentUtil.id.ToString(), out string josn, null, null);
                                while (!ar.IsCompleted)
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(50);
                                }
                                pInvoker.EndInvoke(out josn, ar);
                                json2 = josn;
                            }
                        }
                        catch
                        {
                            // Second call, with the same arguments and token, after the first one
                            // threw.
                            if (string.IsNullOrEmpty(_checkTimerCardId))
                            {
                                var pInvoker = new VipStoreDelegate(VipStore);
                                var ar = pInvoker.BeginInvoke(posMemberUtil.id.ToString(), txtPay.Text, posPaymentUtil.id.ToString(), giftmoney, ChangeType(posPaymentUtil.paymentcode),_token,_orderNumber, _manualMarking, out string josn, null, null);
                                while (!ar.IsCompleted)
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(50);
                                }
                                pInvoker.EndInvoke(out josn, ar);
                                json2 = josn;
                            }
                            else
                            {
                                _log.Info("次卡购买流程");
                                var pInvoker = new BuyTimesDelegate(BuyTimesCard);
                                var ar = pInvoker.BeginInvoke(posMemberUtil.id.ToString(), "", _checkTimerCardId, posMemberUtil.phone1, posPaymentUtil.id.ToString(), out string josn, null, null);
                                while (!ar.IsCompleted)
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(50);
                                }
                                pInvoker.EndInvoke(out josn, ar);
                                json2 = josn;
                            }

                            // Only the second call's reply is checked here; when it is a success,
                            // control leaves the catch and reaches the common success check below.
                            var jo2 = JsonUtil.JsonToJObject(json2);

                            if ("SUCCESS".Equals((string)jo2["result"]) || "TRUE".Equals(jo2?["isSuccess"]?.ToString().ToUpper()))
                            {
                                _log.Info("第二次支付成功");
                            }
                            else
                            {
                                _log.Info("第二次支付失败需要退款");
                                //支付失败需要退款
                                string josn3 = "";
                                // Reverses the collected payment by method: ZFB and WX call their
                                // cancel or reverse services with _orderNumber. Other methods
                                // leave josn3 empty.
                                if (posPaymentUtil.paymentcode == "ZFB")
                                {
                                    josn3 = PosApi.AlipayCancel(_orderNumber);
                                }
                                else if (posPaymentUtil.paymentcode == "HZF")
                                {
                                    // HZF is not refunded automatically. A refund-on-cancel record
                                    // with the amount, the trade number and the current sale's
                                    // flow number is saved instead.
                                    _log.Info("进入惠支付退款流程");
                                    HZFupLoad _HZFupLoad = new HZFupLoad();
                                    var _HZFRefund = new HZFRefundUponCancellation()
                                    {
                                        amount = Convert.ToDecimal(txtPay.Text),
                                        createdAt = DateTime.Now,
                                        createdBy = CurrUserLogin.CurrentUserRight.CashierID.ToString(),
                                        errorreson = "储值失败，发起退款，未发起退款操作",
                                        salecode = CurrUserLogin.CurrSaleTradeInfo.LsNo,
                                        tradeNo = _orderNumber,
                                        type = 0
                                    };
                                    // Saves the refund-on-cancel record built above through a new
                                    // HZFupLoad instance.
                                    _HZFupLoad.SaveHZFRefundUponCancellation(_HZFRefund, 0, null);
                                }
                                else if (posPaymentUtil.paymentcode == "WX")
                                {
                                    // Reverses a WX payment by its trade number; the reply goes
                                    // into josn3 for the message below.
                                    josn3 = PosApi.WxPayScanReverse(_orderNumber,0);
                                }
                                _log.Info(josn3);

                                // HZF always tells the cashier to finish the refund by hand. Other
                                // methods report refunded only when the reverse reply's "result"
                                // is "SUCCESS".
                                if (posPaymentUtil.paymentcode == "HZF")
                                {
                                    WindowsControl.ShowTextWindows(this, "储值失败，金额无法退回，请前往后台手动储值或退回！");
                                }
                                else
                                {
                                    var jo3 = JsonUtil.JsonToJObject(josn3);
                                    WindowsControl.ShowTextWindows(this, "SUCCESS".Equals((string)jo3["result"]) ? "储值失败，金额已退回！" : "储值失败，金额无法退回请后台手动储值！");
                                }
                                // Returns without reaching the transaction cleanup after the try's
                                // main path; the finally block still unlocks the form.
                                return;
                            }
                        }
                        // Reached after the first call succeeds, or after the second call in the
                        // catch returns a success reply.
                        _log.Debug("json2的值为：" + json2);
                        JObject jsonObj2 = JsonUtil.JsonToJObject(json2);
                        // Same success rule as the retry check further down.
                        if ("SUCCESS".Equals((string)jsonObj2["result"]) ||"TRUE".Equals(jsonObj2?["isSuccess"]?.ToString().ToUpper()))
                        {

                            // Marks the current card-number state as a successful operation.
                            CurrUserLogin.CurrReadAllOpt.CurVipCardNum.isSuccess = true;
                            if (string.IsNullOrEmpty(_checkTimerCardId))
                            {
                                // Reads the new balance, gift score, gift coupons and storeGift
                                // from data. If one read fails, the catch sets the balance to 0,
                                // and any values not read yet keep their earlier contents.
                                JObject jsonData = (JObject)jsonObj2["data"];
                                try
                                {
                                    // The cast throws when vipStore is missing, which leads to the
                                    // catch and a 0 balance.
                                    posMemberUtil.vipstore = (decimal)jsonData?["vipStore"];
                                    _giftScore = jsonData?["giftScore"] == null ? "" : jsonData?["giftScore"].ToString();
                                    _giftCouponsNames = jsonData?["giftCouponsNames"] == null ? "" : jsonData?["giftCouponsNames"].ToString();
                                    JObject jsonData2 = (JObject)jsonData["storeHistory"];
                                    _giftMoney = jsonData2?["storeGift"] == null ? "" : jsonData2["storeGift"].ToString();
                                }
                                catch
                                {
                                    // Balance 0 here feeds _total and therefore the receipt
                                    // arithmetic in Print.
                                    posMemberUtil.vipstore = 0;
                                }
                                // The local record and receipt are produced only after the server
                                // confirms.
                                SaveMemberInfo(posMemberUtil);
                                WindowsControl.ShowTextWindows(this, "会员储值成功！");
                                // The caller reads the updated member from Tag after an OK result.
                                this.Tag = posMemberUtil;
                                DialogResult = DialogResult.OK;
                                Close();
                            }
                            else
                            {
                                // Card purchases skip the balance fields and only stamp the
                                // purchase date for the receipt.
                                _timesCardInfo.purchaseTime = DateTime.Now.ToString("yyyy-MM-dd");
                                SaveMemberInfo(posMemberUtil);
                                WindowsControl.ShowTextWindows(this, "购买次卡成功！");
                                this.Tag = posMemberUtil;
                                DialogResult = DialogResult.OK;
                                Close();
                            }
                        }
                        else
                        {
                            // The server message is read from "Message" or, if that is empty, from
                            // "message".
                            string jsonMsg = (string)jsonObj2["Message"];
                            if (string.IsNullOrEmpty(jsonMsg))
                            {
                                jsonMsg = (string)jsonObj2["message"];
                            }
                            FrmNewConfirmDialog _FrmNewConfirmDialog = new FrmNewConfirmDialog();
                            // Offers one retry with OK and Cancel. The retry reuses the token and
                            // the order number, so no new payment is taken.
                            _FrmNewConfirmDialog.SetInit(jsonMsg + "会员储值失败,是否重试？", "提示", "确定", "取消");
                            var res = _FrmNewConfirmDialog.ShowDialog(this);
                            _FrmNewConfirmDialog.Dispose();
                            // Only OK retries. Cancel takes the else branch and, for HZF, uploads
                            // the failed payment.
                            if (res == DialogResult.OK)
                            {
                                if (string.IsNullOrEmpty(_checkTimerCardId))
                                {
                                    var pInvoker = new VipStoreDelegate(VipStore);
                                    var ar = pInvoker.BeginInvoke(posMemberUtil.id.ToString(), txtPay.Text, posPaymentUtil.id.ToString(), giftmoney, ChangeType(posPaymentUtil.paymentcode),_token, _orderNumber, _manualMarking, out string josn, null, null);
                                    while (!ar.IsCompleted)
                                    {
                                      Application.DoEvents();
                                        Thread.Sleep(50);
                                    }
                                    pInvoker.EndInvoke(out josn, ar);
                                    json2 = josn;
                                }
                                else
                                {
                                    _log.Info("次卡购买流程");
                                    var pInvoker = new BuyTimesDelegate(BuyTimesCard);
                                    var ar = pInvoker.BeginInvoke(posMemberUtil.id.ToString(), "", _checkTimerCardId, posMemberUtil.phone1, posPaymentUtil.id.ToString(), out string josn, null, null);
                                    while (!ar.IsCompleted)
                                    {
                                       Application.DoEvents();
                                        Thread.Sleep(50);
                                    }
                                    pInvoker.EndInvoke(out josn, ar);
                                    json2 = josn;
                                }
                                // Result of the single retry; there is no further retry after it.
                                var jo2 = JsonUtil.JsonToJObject(json2);
                                // Two reply shapes count as success: "result" equal to "SUCCESS",
                                // or "isSuccess" equal to true in any letter case.
                                if ("SUCCESS".Equals((string)jo2["result"]) || "TRUE".Equals(jo2?["isSuccess"]?.ToString().ToUpper()))
                                {
                                    // The data object is read only for top-ups; the card path uses
                                    // _timesCardInfo instead.
                                    JObject jsonData = (JObject)jo2["data"];
                                    if (string.IsNullOrEmpty(_checkTimerCardId))
                                    {
                                        try
                                        {
                                            posMemberUtil.vipstore = (decimal)jsonData?["vipStore"];
                                            _giftScore = jsonData?["giftScore"] == null ? "" : jsonData?["giftScore"].ToString();
                                            _giftCouponsNames = jsonData?["giftCouponsNames"] == null ? "" : jsonData?["giftCouponsNames"].ToString();
                                            JObject jsonData2 = (JObject)jsonData["storeHistory"];
                                            _giftMoney = jsonData2?["storeGift"] == null ? "" : jsonData2["storeGift"].ToString();
                                        }
                                        catch
                                        {
                                            posMemberUtil.vipstore = 0;
                                        }
                                        SaveMemberInfo(posMemberUtil);
                                    }
                                    else
                                    {
                                        _timesCardInfo.purchaseTime = DateTime.Now.ToString("yyyy-MM-dd");
                                        SaveMemberInfo(posMemberUtil);
                                        WindowsControl.ShowTextWindows(this, "购买次卡成功！");

                                    }
                                    this.Tag = posMemberUtil;
                                    DialogResult = DialogResult.OK;
                                    Close();
                                }
                                else
                                {
                                    // A failed retry uploads the HZF payment as a failed store,
                                    // with the gift text and card id, when _hzfTmpPayInfo holds
                                    // HZF data from this click.
                                    if (_hzfTmpPayInfo != null && _hzfTmpPayInfo.PayType == "HZF") _posMemberBc.MemberStoredFailedUpload(_hzfTmpPayInfo, txtgive.Text, _checkTimerCardId);
                                    FrmNewConfirmDialog _FrmNewConfirmDialog2 = new FrmNewConfirmDialog();
                                    _FrmNewConfirmDialog2.SetInit("会员储值失败！");
                                    _FrmNewConfirmDialog2.ShowDialog(this);
                                    _FrmNewConfirmDialog2.Dispose();
                                }
                            }
                            else
                            {
                                // Same upload when the cashier declines the retry.
                                if (_hzfTmpPayInfo != null && _hzfTmpPayInfo.PayType == "HZF") _posMemberBc.MemberStoredFailedUpload(_hzfTmpPayInfo, txtgive.Text, _checkTimerCardId);
                            }
                        }
                    }
                }

                // For ZFB, WX and HZF, the current transaction record is deleted by the current
                // sale's flow number. This runs after success, failure and a false PayResult, but
                // not after the early returns above.
                if ("ZFB".Equals(posPaymentUtil.paymentcode) || "WX".Equals(posPaymentUtil.paymentcode) || "HZF".Equals(posPaymentUtil.paymentcode))
                {
                    CurrTransactionInfo.DelCurrTransactionInfo(CurrUserLogin.CurrSaleTradeInfo.DeepCopy().LsNo);
                }
            }
            catch (Exception ex)
            {
                // An exception from any step, including a failed second call, is only logged; the
                // dialog stays open.
                _log.Error("点击确定错误", ex);
            }
            finally
            {
                // Unlocks the form for a retry or further input whatever happened above.
                btnOK.Enabled = true;
                txtPay.Enabled = true;
                txtgive.Enabled = true;
                // A fresh object with no PayType, so the failure uploads in a later click run only
                // if that click's HZF payment fills it again.
                _hzfTmpPayInfo = new HistLsPayDetailEntityInfo();
                foreach (var control in pnlPayWay.Controls)
                {
                    var btn = control as BtnEx;
                    btn.Enabled = true;
                }
                txtPay.Focus();
            }
        }
        /// <summary>
        /// The signature matches VipStore, including the out parameter, so BeginInvoke and
        /// EndInvoke can carry the reply JSON back.
        /// </summary>
        private delegate void VipStoreDelegate(string id, string amount, string paymentId, string inputPresent, string paymentcode, string token, string orderNumer, bool manualMarking, out string jsonMsg);

        /// <summary>
        /// Runs on a thread-pool thread through VipStoreDelegate. It calls PosApi.VipStore and
        /// returns the raw JSON through the out parameter.
        /// </summary>
        public void VipStore(string id, string amount, string paymentId, string inputPresent, string payType, string token, string orderNumber,bool _is_marking_hzf, out string josnMsg)
        {
          var   _json = PosApi.VipStore(id, amount, paymentId, inputPresent, payType, token, orderNumber, _is_marking_hzf);
              josnMsg = _json;
        }

        /// <summary>
        /// 购买次卡网络请求
        /// </summary>
        private delegate void BuyTimesDelegate(string vipid, string cardCode, string typeId,string phone, string paymentId, out string jsonMsg);

        /// <summary>
        /// Runs on a thread-pool thread through BuyTimesDelegate and returns the raw JSON from
        /// PosApi.BuyTimesCard through the out parameter.
        /// </summary>
        public void BuyTimesCard(string vipid, string cardCode, string typeId,string phone, string paymentId, out string josnMsg)
        {
            var _json = PosApi.BuyTimesCard(vipid, "", typeId, phone,paymentId);
            josnMsg = _json;
        }


        /// <summary>
        /// 按下Esc键退出，按下回车键确认
        /// </summary>
        private void FrmMemberUpdate_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are compared by their enum name, so Escape closes the form without confirming.
            if (e.KeyCode.ToString() == "Escape")
            {
                this.Close();
            }
            // Return runs the same handler as the OK button, so its Enabled guard also blocks
            // Enter while an operation is running.
            if (e.KeyCode.ToString() == "Return")
            {
                btnOK_Click(btnOK, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Each activation, including a return from a child dialog, puts the cursor back in the pay
        /// box.
        /// </summary>
        private void FrmNewMemberUpdate_Activated(object sender, EventArgs e)
        {
            txtPay.Focus();
        }



        /// <summary>
        /// Builds one rule button whose text shows the pay limit, the present limit and the rule's
        /// message. The button is sized for pnlStoreRule, 429 pixels wide in a 459-pixel panel with
        /// 15 pixels of right padding.
        /// </summary>
        BtnEx GetARuleBtn(StoreRuleDetail p)
        {
            string s = "充" + p.payLimit.ToString() + "元赠" + p.presentLimit.ToString() + "元" + " " + p.giveMessage + ";";
            BtnEx btn = new BtnEx()
            {
                AutoSize = false,
                Margin = new Padding(5),
                BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(126)))), ((int)(((byte)(134))))),
                BtnBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(126)))), ((int)(((byte)(134))))),
                BtnFont = new System.Drawing.Font("微软雅黑", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(134))),
                BtnForeColor = System.Drawing.Color.White,
                ForeColor = System.Drawing.Color.White,
                BtnText = s,
                BtnType = belbebex.pos.ui.themes.BtnType.Label,
                ConerRadius = 10,
                CtlName = null,
                Cursor = System.Windows.Forms.Cursors.Hand,
                FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(126)))), ((int)(((byte)(134))))),
                ImgBtn_TransFillColor = true,
                ImgLayout = ImageLayout.Stretch,
                IsAllowCheckd = true,
                IsAllowShowRect = true,
                IsChecked = false,
                IsChecked_Tips = false,
                IsClickCancel = false,
                IsRadioButton = true,
                IsRadius = false,
                IsShowRect = false,
                IsShowTips = false,
                IsThemeButton = false,
                Location = new System.Drawing.Point(3, 3),
                RadioButtonGroup = "RefundPaymentType",
                RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203))))),
                RectWidth = 2,
                Size = new System.Drawing.Size(429, 43),
                TabStop = false,
                Tag = p,
                ThemeColor = belbebex.pos.ui.ThemeColorEnum.white,
                TipsBackColor = System.Drawing.Color.Transparent,
                TipsForeColor = System.Drawing.Color.White,
                TipsText = "",

            };
            // The rule itself is kept in Tag, and RuleBtn_Click reads pay and gift from it.
            btn.BtnClick += RuleBtn_Click;
            return btn;
        }

        /// <summary>
        /// Copies a rule's pay and gift into the boxes and shows its score and coupons.
        /// </summary>
        void RuleBtn_Click(object sender, EventArgs e)
        {
            var btn = sender as BtnEx;
            _log.Debug("点击储值规则");
            // Ignored while an OK operation has btnOK disabled, so a rule cannot change the
            // amounts during payment.
            if (btn != null && btnOK.Enabled)
            {
                // A selected times card blocks rule selection until the card is deselected.
                if (!string.IsNullOrEmpty(_checkTimerCardId))
                {
                    WindowsControl.ShowTextWindows(this, "当前选中次卡购买，无法充值！");
                    return;
                }

                if (btn.Tag != null && string.IsNullOrEmpty(_checkTimerCardId))
                {
                    var p = btn.Tag as StoreRuleDetail;
                    if (p != null)
                    {
                        SetGiftScoreVisible(true);
                        txtPay.Text = p.payLimit.ToString("0.##");
                        // As in txtPay_TextChanged, the gift handler is detached so writing the
                        // rule's gift does not hide the score and coupon lines.
                        txtgive.TextBoxExChanged -= txtGive_TextBoxExChanged;
                        txtgive.Text = p.presentLimit.ToString("0.##");
                        if (string.IsNullOrEmpty(txtgive.Text.Trim()))
                        { lblGive.Text = "0"; }
                        else { lblGive.Text = txtgive.Text; }
                        txtgive.TextBoxExChanged += txtGive_TextBoxExChanged;
                        lblGiftScore.Text = "赠送积分：" + p.giftScore.ToString("0.##");
                        lblGiftCouponsNames.Text = "赠送优惠券：" + p.giftCouponsNames;
                    }
                }
            }

        }
        /// <summary>
        /// Runs as the continuation of GetStoreRule on the UI context and rebuilds pnlStoreRule
        /// from the rules that apply now.
        /// </summary>
        private void ShowRules()
        {
            this.InvokeAndClose((ThreadStart)(() =>
            {
                // Uses the same grade and time filters as GetAdaptRule but no sorting, so rules
                // appear in list order.
                if (_storeRuleDetails != null)
                {
                    var vRules = _storeRuleDetails.FindAll(v => v.pointedVipType == _vipGrade || v.pointedVipType == ""); //筛选会员类型
                    DateTime currTime = DateTime.Now;
                    var currRules = vRules.FindAll(v => (v.startTime <= currTime && v.endTime >= currTime) ||
                   (v.startTime == DateTime.MinValue && v.endTime == DateTime.MinValue)); //根据当前时间进行筛选

                    // Old rule buttons are disposed before the list is cleared, because Clear only
                    // removes them from the panel.
                    foreach (Control control in pnlStoreRule.Controls)
                    {
                        control.Dispose();
                    }

                    // An empty filtered list leaves the panel blank; the "not found" label appears
                    // only when the rules are null.
                    pnlStoreRule.Controls.Clear();
                    foreach (var storeRuleDetail in currRules)
                    {
                        var bb = GetARuleBtn(storeRuleDetail);
                        pnlStoreRule.Controls.Add(bb);
                    }
                }
                else
                {
                    // Rules are null when GetStoreRule failed or returned none.
                    var lbl = new System.Windows.Forms.Label()
                    {
                        AutoSize = true,
                        Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Underline),
                        ForeColor = System.Drawing.Color.White,
                        Margin = new Padding(5),
                        Text = "未查找到对应储值规则"
                    };
                    pnlStoreRule.Controls.Add(lbl);
                }
            }));
        }

        /// <summary>
        /// Card loading happens synchronously here, then rule loading starts on a worker task.
        /// </summary>
        private void FrmNewMemberUpdate_Load(object sender, EventArgs e)
        {
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}", DateTime.Now, Handle.ToString(), Owner==null?"NULL":Owner.GetType().ToString());
            // SubCard makes its network call on the UI thread, so the form waits for it during
            // Load.
            SubCard();
            // ShowRules is scheduled on the current synchronization context, so it runs on the UI
            // thread after GetStoreRule; any fault goes to LogExceptions.
            Task.Factory.StartNew(GetStoreRule)
                .ContinueWith(x => ShowRules(), TaskScheduler.FromCurrentSynchronizationContext())
                .LogExceptions();
        }

        /// <summary>
        /// Runs when the gift amount changes, whether the cashier edits it or code writes it while
        /// the handler is attached. It fixes a lone ".", applies the 999999.99 cap, and hides the
        /// rule's score and coupon lines.
        /// </summary>
        private void txtGive_TextBoxExChanged(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtgive.TxtContent))
                {
                    // A lone "." becomes "0." with the caret at the end, as in the pay box.
                    if (txtgive.Text == ".")
                    {
                        txtgive.Text = "0.";
                        txtgive.SelectionStart = txtgive.Text.Length;
                    }
                    // An over-limit gift shows a dialog and clears the gift box.
                    if (Convert.ToDecimal(txtgive.TxtContent) > 999999.99m)
                    {
                        FrmNewConfirmDialog _FrmNewConfirmDialog = new FrmNewConfirmDialog();
                        _FrmNewConfirmDialog.SetInit("赠送金额不可大于999999.99");
                        _FrmNewConfirmDialog.ShowDialog(this);
                        _FrmNewConfirmDialog.Dispose();
                        txtgive.Text = "";
                    }
                }
                // Hides the score and coupon lines whenever this handler runs, so they only stay
                // visible when code sets the gift with this handler detached.
                SetGiftScoreVisible(false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows or hides the gift score and gift coupon labels together.
        /// </summary>
        private void SetGiftScoreVisible(bool isShow)
        {
            lblGiftScore.Visible = isShow;
            lblGiftCouponsNames.Visible = isShow;
        }

        /// <summary>
        /// Deep copy of the last HZF payment info, set in PayResult. btnOK_Click uses it for
        /// failed-store uploads and replaces it in its finally block.
        /// </summary>
        HistLsPayDetailEntityInfo _hzfTmpPayInfo = new HistLsPayDetailEntityInfo();

        /// <summary>
        /// Disposes the dynamically built rule and card buttons before the form closes, and empties
        /// both panels.
        /// </summary>
        private void FrmNewMemberUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (Control control in pnlStoreRule.Controls)
            {
                control.Dispose();
            }

            pnlStoreRule.Controls.Clear();

            foreach (Control control in panel1.Controls)
            {
                control.Dispose();
            }

            panel1.Controls.Clear();
        }

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base dialog dispose
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. lblGive sits over txtgive, starts hidden and is swapped in by
        /// TxtGiveReadOnly. txtPay allows at most 10 characters, and both boxes take decimals with
        /// 2 places. Load, Activated, KeyDown and FormClosing are wired to this form's handlers
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtgive = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtPay = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labfacename = new System.Windows.Forms.Label();
            this.metroLabel3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.metroLabel11 = new System.Windows.Forms.Label();
            this.metroLabel10 = new System.Windows.Forms.Label();
            this.metroLabel9 = new System.Windows.Forms.Label();
            this.mtbMemTel = new System.Windows.Forms.Label();
            this.mtbMemName = new System.Windows.Forms.Label();
            this.metrotbNum = new System.Windows.Forms.Label();
            this.metroLabel6 = new System.Windows.Forms.Label();
            this.metroLabel7 = new System.Windows.Forms.Label();
            this.metroLabel1 = new System.Windows.Forms.Label();
            this.pnlStoreRule = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.keyBoardWidget1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyBoardWidget();
            this.lblGiftScore = new System.Windows.Forms.Label();
            this.lblGiftCouponsNames = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlPayWay = new System.Windows.Forms.Panel();
            this.lblGive = new System.Windows.Forms.Label();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            this.moveLbl.Text = "会员储值";
            this.pnlBottom.Location = new System.Drawing.Point(20, 721);
            this.pnlBody.Controls.Add(this.lblGive);
            this.pnlBody.Controls.Add(this.pnlPayWay);
            this.pnlBody.Controls.Add(this.label2);
            this.pnlBody.Controls.Add(this.lblGiftCouponsNames);
            this.pnlBody.Controls.Add(this.lblGiftScore);
            this.pnlBody.Controls.Add(this.keyBoardWidget1);
            this.pnlBody.Controls.Add(this.label1);
            this.pnlBody.Controls.Add(this.pnlStoreRule);
            this.pnlBody.Controls.Add(this.txtgive);
            this.pnlBody.Controls.Add(this.txtPay);
            this.pnlBody.Controls.Add(this.labfacename);
            this.pnlBody.Controls.Add(this.metroLabel3);
            this.pnlBody.Controls.Add(this.panel1);
            this.pnlBody.Controls.Add(this.metroLabel11);
            this.pnlBody.Controls.Add(this.metroLabel10);
            this.pnlBody.Controls.Add(this.metroLabel9);
            this.pnlBody.Controls.Add(this.mtbMemTel);
            this.pnlBody.Controls.Add(this.mtbMemName);
            this.pnlBody.Controls.Add(this.metrotbNum);
            this.pnlBody.Controls.Add(this.metroLabel6);
            this.pnlBody.Controls.Add(this.metroLabel7);
            this.pnlBody.Controls.Add(this.metroLabel1);
            this.pnlBody.Size = new System.Drawing.Size(984, 671);
            this.txtgive.BackColor = System.Drawing.Color.Transparent;
            this.txtgive.ConerRadius = 15;
            this.txtgive.DecimalPlaces = 2;
            this.txtgive.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtgive.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtgive.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtgive.IconText = null;
            this.txtgive.IsAllowShowRect = true;
            this.txtgive.IsGoodSearch = false;
            this.txtgive.IsNegatice = false;
            this.txtgive.IsRadius = true;
            this.txtgive.IsShowIcon = false;
            this.txtgive.IsShowRect = true;
            this.txtgive.IsThemeTxt = true;
            this.txtgive.Location = new System.Drawing.Point(105, 243);
            this.txtgive.MaxLength = 32767;
            this.txtgive.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtgive.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtgive.Name = "txtgive";
            this.txtgive.Padding = new System.Windows.Forms.Padding(5);
            this.txtgive.PasswordChar = '\0';
            this.txtgive.PromptColor = System.Drawing.Color.Gray;
            this.txtgive.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtgive.PromptText = "";
            this.txtgive.ReadOnly = false;
            this.txtgive.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtgive.RectWidth = 1;
            this.txtgive.SelectionStart = 0;
            this.txtgive.Size = new System.Drawing.Size(350, 41);
            this.txtgive.TabIndex = 93;
            this.txtgive.ThemeColor = belbebex.pos.ui.ThemeColorEnum.white;
            this.txtgive.TxtContent = "";
            this.txtgive.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtgive.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtgive.TxtType = belbebex.pos.ui.Controls.TxtInputType.Decimal;
            this.txtgive.TextBoxExChanged += new System.EventHandler(this.txtGive_TextBoxExChanged);
            this.txtPay.BackColor = System.Drawing.Color.Transparent;
            this.txtPay.ConerRadius = 15;
            this.txtPay.DecimalPlaces = 2;
            this.txtPay.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtPay.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtPay.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtPay.IconText = null;
            this.txtPay.IsAllowShowRect = true;
            this.txtPay.IsGoodSearch = false;
            this.txtPay.IsNegatice = false;
            this.txtPay.IsRadius = true;
            this.txtPay.IsShowIcon = false;
            this.txtPay.IsShowRect = true;
            this.txtPay.IsThemeTxt = true;
            this.txtPay.Location = new System.Drawing.Point(104, 188);
            this.txtPay.MaxLength = 10;
            this.txtPay.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPay.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtPay.Name = "txtPay";
            this.txtPay.Padding = new System.Windows.Forms.Padding(5);
            this.txtPay.PasswordChar = '\0';
            this.txtPay.PromptColor = System.Drawing.Color.Gray;
            this.txtPay.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPay.PromptText = "";
            this.txtPay.ReadOnly = false;
            this.txtPay.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtPay.RectWidth = 1;
            this.txtPay.SelectionStart = 0;
            this.txtPay.Size = new System.Drawing.Size(351, 41);
            this.txtPay.TabIndex = 92;
            this.txtPay.ThemeColor = belbebex.pos.ui.ThemeColorEnum.white;
            this.txtPay.TxtContent = "";
            this.txtPay.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtPay.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtPay.TxtType = belbebex.pos.ui.Controls.TxtInputType.Decimal;
            this.txtPay.TextBoxExChanged += new System.EventHandler(this.txtPay_TextChanged);
            this.labfacename.BackColor = System.Drawing.Color.Transparent;
            this.labfacename.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labfacename.ForeColor = System.Drawing.Color.White;
            this.labfacename.Location = new System.Drawing.Point(103, 52);
            this.labfacename.Name = "labfacename";
            this.labfacename.Size = new System.Drawing.Size(352, 32);
            this.labfacename.TabIndex = 91;
            this.labfacename.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel3.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel3.ForeColor = System.Drawing.Color.White;
            this.metroLabel3.Location = new System.Drawing.Point(15, 52);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(90, 32);
            this.metroLabel3.TabIndex = 90;
            this.metroLabel3.Text = "卡面号：";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Location = new System.Drawing.Point(492, 42);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(480, 132);
            this.panel1.TabIndex = 89;
            this.metroLabel11.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel11.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel11.ForeColor = System.Drawing.Color.White;
            this.metroLabel11.Location = new System.Drawing.Point(15, 242);
            this.metroLabel11.Name = "metroLabel11";
            this.metroLabel11.Size = new System.Drawing.Size(90, 32);
            this.metroLabel11.TabIndex = 79;
            this.metroLabel11.Text = "赠送金额：";
            this.metroLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel10.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel10.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel10.ForeColor = System.Drawing.Color.White;
            this.metroLabel10.Location = new System.Drawing.Point(15, 189);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new System.Drawing.Size(90, 32);
            this.metroLabel10.TabIndex = 80;
            this.metroLabel10.Text = "充值金额：";
            this.metroLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel9.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel9.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel9.ForeColor = System.Drawing.Color.White;
            this.metroLabel9.Location = new System.Drawing.Point(488, 167);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(90, 32);
            this.metroLabel9.TabIndex = 82;
            this.metroLabel9.Text = "支付方式：";
            this.metroLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mtbMemTel.BackColor = System.Drawing.Color.Transparent;
            this.mtbMemTel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.mtbMemTel.ForeColor = System.Drawing.Color.White;
            this.mtbMemTel.Location = new System.Drawing.Point(103, 97);
            this.mtbMemTel.Name = "mtbMemTel";
            this.mtbMemTel.Size = new System.Drawing.Size(352, 32);
            this.mtbMemTel.TabIndex = 86;
            this.mtbMemTel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mtbMemName.BackColor = System.Drawing.Color.Transparent;
            this.mtbMemName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.mtbMemName.ForeColor = System.Drawing.Color.White;
            this.mtbMemName.Location = new System.Drawing.Point(103, 142);
            this.mtbMemName.Name = "mtbMemName";
            this.mtbMemName.Size = new System.Drawing.Size(352, 32);
            this.mtbMemName.TabIndex = 84;
            this.mtbMemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metrotbNum.BackColor = System.Drawing.Color.Transparent;
            this.metrotbNum.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metrotbNum.ForeColor = System.Drawing.Color.White;
            this.metrotbNum.Location = new System.Drawing.Point(103, 7);
            this.metrotbNum.Name = "metrotbNum";
            this.metrotbNum.Size = new System.Drawing.Size(352, 32);
            this.metrotbNum.TabIndex = 88;
            this.metrotbNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel6.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel6.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel6.ForeColor = System.Drawing.Color.White;
            this.metroLabel6.Location = new System.Drawing.Point(15, 97);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(90, 32);
            this.metroLabel6.TabIndex = 85;
            this.metroLabel6.Text = "会员电话：";
            this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel7.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel7.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel7.ForeColor = System.Drawing.Color.White;
            this.metroLabel7.Location = new System.Drawing.Point(15, 7);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(90, 32);
            this.metroLabel7.TabIndex = 87;
            this.metroLabel7.Text = "会员卡号：";
            this.metroLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.Location = new System.Drawing.Point(15, 142);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(90, 32);
            this.metroLabel1.TabIndex = 83;
            this.metroLabel1.Text = "会员姓名：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlStoreRule.AutoScroll = true;
            this.pnlStoreRule.Location = new System.Drawing.Point(19, 436);
            this.pnlStoreRule.Name = "pnlStoreRule";
            this.pnlStoreRule.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.pnlStoreRule.Size = new System.Drawing.Size(459, 225);
            this.pnlStoreRule.TabIndex = 95;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(15, 390);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 32);
            this.label1.TabIndex = 96;
            this.label1.Text = "储值规则：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.keyBoardWidget1.BackColor = System.Drawing.Color.Transparent;
            this.keyBoardWidget1.EnabledCancelAndOKButton = false;
            this.keyBoardWidget1.EnabledDecimalPoint = true;
            this.keyBoardWidget1.EnterButtonText = "确定";
            this.keyBoardWidget1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.keyBoardWidget1.Location = new System.Drawing.Point(498, 376);
            this.keyBoardWidget1.Name = "keyBoardWidget1";
            this.keyBoardWidget1.Size = new System.Drawing.Size(453, 285);
            this.keyBoardWidget1.TabIndex = 97;
            this.keyBoardWidget1.TabStop = false;
            this.lblGiftScore.BackColor = System.Drawing.Color.Transparent;
            this.lblGiftScore.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblGiftScore.ForeColor = System.Drawing.Color.White;
            this.lblGiftScore.Location = new System.Drawing.Point(15, 297);
            this.lblGiftScore.Name = "lblGiftScore";
            this.lblGiftScore.Size = new System.Drawing.Size(440, 32);
            this.lblGiftScore.TabIndex = 99;
            this.lblGiftScore.Text = "赠送积分：";
            this.lblGiftScore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblGiftCouponsNames.BackColor = System.Drawing.Color.Transparent;
            this.lblGiftCouponsNames.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblGiftCouponsNames.ForeColor = System.Drawing.Color.White;
            this.lblGiftCouponsNames.Location = new System.Drawing.Point(15, 344);
            this.lblGiftCouponsNames.Name = "lblGiftCouponsNames";
            this.lblGiftCouponsNames.Size = new System.Drawing.Size(440, 32);
            this.lblGiftCouponsNames.TabIndex = 101;
            this.lblGiftCouponsNames.Text = "赠送优惠券：";
            this.lblGiftCouponsNames.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(488, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 32);
            this.label2.TabIndex = 102;
            this.label2.Text = "次卡购买：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlPayWay.AutoScroll = true;
            this.pnlPayWay.BackColor = System.Drawing.Color.Transparent;
            this.pnlPayWay.Location = new System.Drawing.Point(492, 202);
            this.pnlPayWay.Name = "pnlPayWay";
            this.pnlPayWay.Size = new System.Drawing.Size(480, 166);
            this.pnlPayWay.TabIndex = 103;
            this.lblGive.BackColor = System.Drawing.Color.Transparent;
            this.lblGive.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblGive.ForeColor = System.Drawing.Color.White;
            this.lblGive.Location = new System.Drawing.Point(103, 244);
            this.lblGive.Name = "lblGive";
            this.lblGive.Size = new System.Drawing.Size(352, 32);
            this.lblGive.TabIndex = 104;
            this.lblGive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblGive.Visible = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 801);
            this.Name = "FrmNewMemberUpdate";
            this.ShowInTaskbar = false;
            this.Text = "FrmNewMemberUpdate";
            this.Activated += new System.EventHandler(this.FrmNewMemberUpdate_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmNewMemberUpdate_FormClosing);
            this.Load += new System.EventHandler(this.FrmNewMemberUpdate_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMemberUpdate_KeyDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private IContainer components;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtgive;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtPay;
        private System.Windows.Forms.Label labfacename;
        private System.Windows.Forms.Label metroLabel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label metroLabel11;
        private System.Windows.Forms.Label metroLabel10;
        private System.Windows.Forms.Label metroLabel9;
        private System.Windows.Forms.Label mtbMemTel;
        private System.Windows.Forms.Label mtbMemName;
        private System.Windows.Forms.Label metrotbNum;
        private System.Windows.Forms.Label metroLabel6;
        private System.Windows.Forms.Label metroLabel7;
        private System.Windows.Forms.Label metroLabel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel pnlStoreRule;
        private belbebex.wpos.App.Components.PosKeyBoard.KeyBoardWidget keyBoardWidget1;
        private System.Windows.Forms.Label lblGiftScore;
        private System.Windows.Forms.Label lblGiftCouponsNames;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlPayWay;
        private System.Windows.Forms.Label lblGive;
    }
}
