/*
 * Shows a member's account and lets the cashier either refund part of the stored balance or return
 * the card, which deletes the member. The constructor picks the mode from its sign argument. On
 * Load, SetInit fetches the member from the server, reads whether the grade allows card return and
 * fills the labels. It also works out a refund cap for each payout route, and RefundTypeChanged
 * turns that into _maxRefundAmountByRefundType, which the amount box is clamped to. btnOK_Click
 * validates the amount, asks for the trading password when one exists and calls the refund or
 * return API. On success it records a local trade, prints a slip, updates stored-value totals and
 * closes with OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using log4net;
using belbebex.pos.context;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.pos.ui;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using Newtonsoft.Json.Linq;

namespace belbebex.wpos.App.Components.PosMember.View
{
    /// <summary>
    ///     会员卡交易 -- 退卡
    /// </summary>
    public partial class FrmNewMemberRefundCard : BaseCornerDialog
    {
        #region 字段属性
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewMemberPointAdjust));
        /// <summary>
        /// Business component used after a successful operation for the local trade insert and the
        /// stored-value totals.
        /// </summary>
        PosMemberBC _posMemberBc;
        /// <summary>
        /// Full member record loaded from the server in SetInit; validation, the API calls,
        /// printing and totals after Load all read it.
        /// </summary>
        private belbebex.pos.model.cashierdb.table.PosMember _posMember;
        /// <summary>
        /// 获取的会员信息（签到获取用于退卡判断）
        /// </summary>
        private belbebex.pos.model.cashierdb.table.PosMember  _member;

        private int _sign;

        public bool _forceOpen = false;

        /// <summary>
        /// Set from the server record; when non-empty, btnOK_Click shows a password dialog before
        /// any API call.
        /// </summary>
        private string passwordForTrading = string.Empty;
        /// <summary>
        /// Shown in the gift total label and printed; it stays "0" when the server record has no
        /// gift total.
        /// </summary>
        private string giveAmoutTotal = "0";
        #region 退款支付方式

        /// <summary>
        /// Payment code of the member's last top-up, or "0" when the server omits it; it selects
        /// the label text and whether online refund confirmation is shown.
        /// </summary>
        private string _lastPayWay = string.Empty;
        private string _lastPayAmount = string.Empty;
        /// <summary>
        /// Starts as the server value, then SetInit rewrites it as the cap for the last-payment
        /// route; RefundTypeChanged parses it.
        /// </summary>
        private string _lastRestAmount = string.Empty;

        /// <summary>
        /// 是否退款
        /// </summary>
        private bool _isARefund
        {
            // Refund mode is read straight from the check state of the refund button.
            get { return BtnARefund.IsChecked; }
            set
            {
                // Both mode buttons and the panels they control are set together so exactly one
                // mode is checked; the card-return warning shows only outside refund mode.
                lblRefundCardTip.Visible = BtnRefundCard.IsChecked = !value;

                pnlRefundType.Visible = BtnARefund.IsChecked = value;

                // Only switching into refund mode changes the title; setting false leaves it to
                // the _isRefundCard setter.
                if (value)
                {
                    moveLbl.Text = "会员退款";
                }
            }
        }

        public bool _isRefundCard
        {
            // Card-return mode is read from its button, mirroring _isARefund.
            get { return BtnRefundCard.IsChecked; }
            set
            {
                // The payout panel is hidden in card-return mode because a returned card is always
                // paid out as cash.
                pnlRefundType.Visible = BtnARefund.IsChecked = !value;

                lblRefundCardTip.Visible = BtnRefundCard.IsChecked = value;

                if (value)
                {
                    moveLbl.Text = "会员退卡";

                    // Forcing the cash route keeps the saved payment code "CSH" for every card
                    // return.
                    btnMoney.IsChecked = true;
                    // Fills the amount with the current cap; from the constructor this is still 0,
                    // so the box shows "0" until SetInit replaces it.
                    _refundAmount = _maxRefundAmountByRefundType.ToString();
                }
            }
        }

        /// <summary>
        /// 退款金额
        /// </summary>
        private string _refundAmount
        {
            get
            {
                // Reads and writes go to the text box, so the amount is always the text the
                // cashier sees, not a parsed number.
                return txtRefundAmount.Text;
            }
            set
            {
                txtRefundAmount.Text = value;
            }
        }

        /// <summary>
        /// 允许退款
        /// </summary>
        private bool isAllowRefund = false;


        /// <summary>
        /// 根据退款方式限额
        /// </summary>
        private decimal _maxRefundAmountByRefundType = 0M;

        #endregion

        protected override CreateParams CreateParams
        {
            get
            {
                // Extends the base style on each handle creation, since the window reads
                // CreateParams at that time.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   //这一项是用于消除窗体闪烁效果的定义。
                return cp;
            }
        }
        #endregion


        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="sign"></param>
        public FrmNewMemberRefundCard(int sign = 0, belbebex.pos.model.cashierdb.table.PosMember posMember = null)
        {
            // Controls must exist before the mode setters below touch them.
            InitializeComponent();
            // This is a static Control setting, so it affects cross-thread checks for every
            // control in the process, not just this form.
            CheckForIllegalCrossThreadCalls = true;

            _posMemberBc = new PosMemberBC();
            _member = posMember;

            _sign = sign;

            // A sign of 1 opens in refund mode; any other value, including the default 0, opens in
            // card-return mode.
            if (sign == 1)
            {
                _isARefund = true;
            }
            else
            {
                _isRefundCard = true;
            }

            //确定按钮
            btnOK.BtnClick += btnOK_Click;

            // IsHandleCreated is checked first because reading Handle would force the window
            // handle to be created during construction.
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, IsHandleCreated ? Handle.ToString() : "0");
        }

        /// <summary>
        /// 会员退款/退卡信息初始化
        /// </summary>
        private void SetInit()
        {

            // With no member passed in, nothing is fetched and the labels keep their designer
            // defaults.
            if (_member != null)
            {
                metrotbNum.Text = _member.vipcode;
                labcardnum.Text = _member.idcode;
                labfacename.Text = _member.cardFaceNum;
                // Set only when neither card verification succeeds; it triggers the fallback
                // lookup by member id below.
                bool oldeFail = false;

                // Strips leading characters that are not ASCII letters or digits. For example,
                // "#A123" stops at index 1 and becomes "A123"; a code made only of such characters
                // becomes empty.
                if (!string.IsNullOrEmpty(metrotbNum.Text))
                {
                    string c = metrotbNum.Text;

                    char[] a = c.ToCharArray();

                    int index = 0;

                    for (int i = 0; i < a.Length; i++)
                    {

                        if ((a[i] >= 48 && a[i] <= 57) || (a[i] >= 65 && a[i] <= 90) || (a[i] >= 97 && a[i] <= 122))
                        {
                            break;
                        }
                        else
                        {
                            index = index + 1;
                        }
                    }
                    c = c.Substring(index, c.Length - index);
                    // The code is verified twice, stripped and as entered, so either form can
                    // match a card on the server.
                    var jsonCheckCard = JsonUtil.JsonToJObject(PosApi.VerifyUserCard(c, CurrUserLogin.SecretKey));
                    var jsonCheckCard1 = JsonUtil.JsonToJObject(PosApi.VerifyUserCard(metrotbNum.Text.Trim(), CurrUserLogin.SecretKey));

                    if ("SUCCESS".Equals((string)jsonCheckCard1["Result"]) || "SUCCESS".Equals((string)jsonCheckCard["Result"]))
                    {
                        // When both verifications succeed, the member id from the unstripped code
                        // is used.
                        var obj = JsonUtil.JsonToJObject(PosApi.QryVipById((string)("SUCCESS".Equals((string)jsonCheckCard1["Result"]) ? jsonCheckCard1 : jsonCheckCard)["Vip"]));

                        // If verification passed but this lookup fails, oldeFail stays false, so
                        // no fallback runs and _posMember remains null.
                        if ("SUCCESS".Equals((string)obj["result"]))
                        {
                            JObject memObj = (JObject)obj["data"];

                            _posMember = DowloadBaseData.JsonToPosMember(memObj);
                            // Missing fields default to an empty password (no prompt later) and
                            // "0" for the amounts and payment code.
                            passwordForTrading = memObj["passwordForTrading"] == null ? "" : memObj["passwordForTrading"].ToString();
                            giveAmoutTotal = memObj["giftAmountTotal"] == null ? "0" : memObj["giftAmountTotal"].ToString();
                            _lastPayWay = memObj["lastPaymentCode"] == null ? "0" : memObj["lastPaymentCode"].ToString();
                            _lastPayAmount = memObj["lastPayAmount"] == null ? "0" : memObj["lastPayAmount"].ToString();
                            _lastRestAmount = memObj["lastRestAmount"] == null ? "0" : memObj["lastRestAmount"].ToString();
                        }
                    }
                    else
                    {
                        oldeFail = true;
                    }
                }

                // Fallback that looks the member up by the id of the passed-in record when neither
                // card code verified.
                if (!string.IsNullOrEmpty(metrotbNum.Text) &&oldeFail   )
                {
                    //获取会员信息
                    var memObj = JsonUtil.JsonToJObject(PosApi.QryVipById(_member.id.ToString()));

                    if ("SUCCESS".Equals((string)memObj["result"]))
                    {
                        var jData = (JObject)memObj["data"];
                        if (jData != null)
                        {
                            _posMember = DowloadBaseData.JsonToPosMember(jData);
                            passwordForTrading = jData["passwordForTrading"] == null ? "" : jData["passwordForTrading"].ToString();
                            giveAmoutTotal = jData["giftAmountTotal"] == null ? "0" : jData["giftAmountTotal"].ToString();
                            _lastPayWay = jData["lastPaymentCode"] == null ? "0" : jData["lastPaymentCode"].ToString();
                            _lastPayAmount = jData["lastPayAmount"] == null ? "0" : jData["lastPayAmount"].ToString();
                            _lastRestAmount = jData["lastRestAmount"] == null ? "0" : jData["lastRestAmount"].ToString();
                        }

                        //无卡会员
                        if (_posMember != null && (string.IsNullOrEmpty(_posMember.idcode) || _posMember.idcode == "0"))
                        {
                            if (_isARefund)
                            {
                                moveLbl.Text = "会员退款";
                                lblRefundAmount.Text = "退款金额：";
                            }
                            else
                            {
                                moveLbl.Text = "会员退卡";
                                lblRefundAmount.Text = "退款金额：";
                            }

                        }
                    }
                }

                // From here on _posMember is assumed non-null. If neither lookup loaded it, the
                // form shows a message and closes.
                if (_posMember == null)
                {
                    // The dialog is shown before closing so the cashier sees why the form went
                    // away.
                    FrmNewConfirmDialog failDlg = new FrmNewConfirmDialog(true, true, false);
                    failDlg.SetInit("获取会员信息失败，请检查会员账户。", false);
                    failDlg.ShowDialog(this);
                    failDlg.Dispose();
                    Close();
                    return;
                }
                // Card return is allowed only if this grade lookup answers "0" with a grade object
                // whose allowRefund is not "False" or "false"; any other answer leaves
                // isAllowRefund false.
                var memCheckObj = JsonUtil.JsonToJObject(PosApi.checkVipType(_posMember.gradeid));

                if ("0".Equals((string)memCheckObj["success"]))
                {

                    JObject gradeObj = ((memCheckObj["object"] == null) || (memCheckObj["object"].ToString() == "")) ? null : (JObject)memCheckObj["object"];
                    if (gradeObj != null)
                    {
                        if (gradeObj["allowRefund"].ToString().Equals("False") || gradeObj["allowRefund"].ToString().Equals("false"))
                        {
                            isAllowRefund = false;
                        }
                        else
                        {
                            isAllowRefund = true;
                        }
                    }
                }
                /*---------显示会员信息-----------*/
                mtbMemName.Text = _posMember.vipname;
                // The phone number is masked by the helper before display.
                mtbMemTel.Text = PosFuncPub.GetVipEncryptPhone(_posMember.phone1);
                mtbMemAllRecharge.Text = _posMember.vipstoretotal == null ? "" : _posMember.vipstoretotal.ToString();
                mtbMemAllGive.Text = giveAmoutTotal;
                mtbMemAllPoint.Text = _posMember.sumscore == null ? "" : _posMember.sumscore.ToString();
                mtbMemUserPoint.Text = _posMember.remainingscore == null ? "" : _posMember.remainingscore.ToString();
                mtbMemCurrentBalance.Text = _posMember.vipstore == null ? "" : _posMember.vipstore.ToString();
                // The box first gets the full balance; it is overwritten with the cash cap at the
                // end of SetInit.
                _refundAmount = _posMember.vipstore == null ? "" : _posMember.vipstore.ToString();
                // The configured payment list is searched first; the switch below only names
                // well-known codes when the list has no match.
                PosPayment payment = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(x => x.paymentcode == _lastPayWay).FirstOrDefault();
                if (payment != null)
                {
                    mtbMemLastWay.Text = payment.paymentname;
                }
                else
                {
                    switch (_lastPayWay)
                    {
                        case "CSH":
                            mtbMemLastWay.Text = "现金";
                            break;

                        case "CRD":
                            mtbMemLastWay.Text = "银行卡";
                            break;

                        case "ZFB":
                            mtbMemLastWay.Text = "支付宝";
                            break;

                        case "WX":
                            mtbMemLastWay.Text = "微信";
                            break;

                        case "HZF":
                            mtbMemLastWay.Text = "惠支付";
                            break;
                        default:
                            mtbMemLastWay.Text = "其他";
                            break;
                    }
                }

                // For routes other than ZFB, WX and HZF, the last-payment cap is the whole
                // balance.
                if (_lastPayWay != "ZFB" && _lastPayWay != "WX" && _lastPayWay != "HZF")
                {
                    _lastRestAmount = _posMember.vipstore.GetValueOrDefault().ToString();
                }
                else
                {
                    // A blank remaining amount counts as zero so the parse below does not fail on
                    // it.
                    if(string.IsNullOrWhiteSpace(_lastRestAmount))
                    {
                        _lastRestAmount = "0";
                    }

                    // Online routes are capped at the smaller of the remaining amount and the
                    // balance, e.g. remaining "80" and balance 50.5 give "50.50".
                    _lastRestAmount = Math.Min(decimal.Parse(_lastRestAmount), _posMember.vipstore.GetValueOrDefault()).ToString("0.00");
                }

                // Both route buttons show their cap so the cashier can see the limit before
                // choosing.
                btnMoney.BtnText = string.Format("现金\r\n(限额：{0})", _posMember.vipstore.GetValueOrDefault());
                btnLastPayment.BtnText = string.Format("上次支付方式\r\n(限额：{0})", _lastRestAmount);

                btnMoney.IsChecked = true;

                // Called directly so _maxRefundAmountByRefundType reflects the cash route before
                // the amount is filled in.
                RefundTypeChanged(null, null);

                // The cash cap equals the balance, so the box opens with the full balance.
                _refundAmount = _maxRefundAmountByRefundType.ToString();
            }

        }

        /// <summary>
        /// 加载初始化数据
        /// </summary>
        private void FrmNewMemberRefundCard_Load(object sender, EventArgs e)
        {
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}", DateTime.Now, Handle,
                Owner == null ? "NULL" : Owner.GetType().ToString());

            // Runs on Load rather than in the constructor, so the window exists and dialogs can
            // use this form as owner.
            SetInit();
        }

        #region 退卡/退款
        /// <summary>
        /// 确定  退卡/退款
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only card return depends on the grade flag; refunds skip this check.
            if (_isRefundCard && !isAllowRefund)
            {
                //提示当前会员卡不可退
                FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true, true, false);
                dlg.SetInit("当前会员卡不可退，请确认", false);
                dlg.ShowDialog(this);
                dlg.Dispose();
                return;
            }

            if (string.IsNullOrEmpty(_refundAmount))
            {
                FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true, true, false);
                var str = "请输入退款金额";

                dlg.SetInit(str, false);
                dlg.ShowDialog(this);
                dlg.Dispose();
                return;
            }
            // A zero amount is refused only in refund mode; a card return may go ahead with
            // nothing paid out.
            if (!string.IsNullOrEmpty(_refundAmount.Trim()) && _isARefund
                && Convert.ToDecimal(_refundAmount.Trim()) == 0)
            {
                FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true, true, false);
                var str = "当前余额为零,不能退款";
                dlg.SetInit(str, false);
                dlg.ShowDialog(this);
                dlg.Dispose();
                return;
            }

            // Cancelling the password dialog aborts the whole operation.
            if (!string.IsNullOrEmpty(passwordForTrading))
            {
                using (FrmNewMemberSetPwd dlg = new FrmNewMemberSetPwd(true, passwordForTrading,false))
                {
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }

            // Compares against the balance, not the route cap, which the text-changed handler
            // enforces. With a null balance the lifted comparison is false, so this check passes.
            if (_posMember.vipstore < Convert.ToDecimal(_refundAmount))
            {

                FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true, true, false);
                var str = "退卡金额不能大于当前金额";
                if (_isARefund)
                {
                    str = "退款金额不能大于当前金额";
                }
                dlg.SetInit(str, false);
                dlg.ShowDialog(this);
                dlg.Dispose();
                return;
            }

            try
            {
                string result = "";

                if (_isARefund)
                {
                    // The chosen payout route is passed to the refund API as a flag.
                    var lastPayWay = btnLastPayment.IsChecked;

                    if (lastPayWay)
                    {
                        // Only the online codes get an extra confirmation; cancelling it returns
                        // before any API call.
                        switch (_lastPayWay)
                        {
                            case "HZF":
                            case "ZFB":
                            case "WX":
                                {
                                    using (FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true,true,false))
                                    {
                                        frm.SetInit("线上支付将原路退回，请确认是否退款？", "退款提示", "确认退款", "取消退款", true);
                                        if (frm.ShowDialog(this) != DialogResult.OK)
                                        {
                                            return;
                                        }
                                    }
                                }
                                break;
                        }
                    }

                    result = PosApi.RefundVipStore(_posMember.idcode, "", _refundAmount, _posMember.id.ToString(), lastPayWay);
                }
                else
                {
                    // Members without a card are deleted by id; others are returned by card code.
                    if (string.IsNullOrEmpty(_posMember.idcode) || _posMember.idcode == "0")
                    {
                        result = PosApi.DeleCode(_posMember.id, "", _refundAmount);
                    }
                    else
                    {
                        //退卡
                        result = PosApi.VipRefundCard(_posMember.idcode, "", _refundAmount);
                    }
                }

                JObject vipCardObj = JsonUtil.JsonToJObject(result);
                // Success is accepted from any of three response fields.
                if ("SUCCESS".Equals((string)vipCardObj["Result"]) || "SUCCESS".Equals((string)vipCardObj["result"]) || "TRUE".Equals(vipCardObj["isSuccess"].ToString().ToUpper()))

                {
                    FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true, true, false);
                    var str = "退卡成功！";
                    // The message chosen last wins: refund over cardless deletion over the default
                    // card-return text.
                    if ((string.IsNullOrEmpty(_posMember.idcode) || _posMember.idcode == "0"))
                    {
                        str = "无卡会员删除成功！";
                    }
                    if (_isARefund)
                    {
                        str = "退款成功！";
                    }
                    dlg.SetInit(str, false);
                    dlg.ShowDialog(this);
                    dlg.Dispose();
                    var logTxt = "会员退卡";
                    if ((string.IsNullOrEmpty(_posMember.idcode) || _posMember.idcode == "0"))
                    {
                        logTxt = "无卡会员删除";
                    }

                    // After a refund the member is fetched again so the printed balance and totals
                    // reflect the server; after a card return the local balance is set to zero
                    // instead.
                    if(_isARefund)
                    {
                        logTxt = "会员退款";

                        //重新查询会员信息
                        var memObj = JsonUtil.JsonToJObject(PosApi.QryVipById(_posMember.id.ToString()));

                        if ("SUCCESS".Equals((string)memObj["result"]))
                        {
                            var jData = (JObject)memObj["data"];
                            if (jData != null)
                            {
                                _posMember = DowloadBaseData.JsonToPosMember(jData);
                            }
                        }
                    }
                    else
                    {
                        _posMember.vipstore = 0;
                    }
                    _log.Debug("会员退款成功");


                    //保存明细
                    string PayWayCode = btnMoney.IsChecked ? "CSH" : _lastPayWay;
                    string PayWayName = btnMoney.IsChecked ? "现金" : mtbMemLastWay.Text;
                    // The amount is stored as a positive value whatever sign was typed.
                    SavePayInfo(_posMember, PayWayCode, Math.Abs(Convert.ToDecimal(_refundAmount)));
                    //打印
                    var memberObj = new MemberEntity.MemberPointAdjustEntity
                    {
                        memberCode = _posMember.idcode,
                        memberName = _posMember.vipname,
                        memAllGive = giveAmoutTotal == "" ? "0" : giveAmoutTotal,
                        memAllRecharge = (_posMember.vipstoretotal).ToString(),
                        memCurrentBalance = (_posMember.vipstore).ToString(),
                        memUserPoint = (_posMember.remainingscore).ToString(),
                        memRefundAmount = _refundAmount.Trim(),
                        payWay = PayWayName,
                    };
                    PosPrintController ctrl = new PosPrintController();
                    _log.Debug("会员退款成功后打印");
                    // The slip title is the operation text chosen above, so one print routine
                    // serves refund, card return and cardless deletion.
                    ctrl.PrintPointAdjust(logTxt, memberObj, true);
                    _log.Debug("会员退款成功后打印成功");

                    //增加储值合计
                    _posMemberBc.AddChuZhiTotal(ServiceLocator.CurrentUser.LoginName,
                        ServiceLocator.CurrentUser.LoginTime, 0, CurrUserLogin.CurrReadAllOpt.ChuzhiCount,
                        Convert.ToDecimal(_posMember.vipstore.GetValueOrDefault()), Convert.ToDecimal(_refundAmount), 0, 0);
                    // Raises the shared isClearData flag on the current options object before
                    // closing.
                    CurrUserLogin.CurrReadAllOpt.isClearData = true;
                    // OK tells the caller the operation succeeded.
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true, true, false);
                    var str = "，请检查会员账户。";
                    if (_isARefund)
                    {
                        str = "，请检查会员账户。";
                    }
                    // The server message may come as "message" or "Message"; the lowercase field
                    // is used when present.
                    dlg.SetInit(((string)vipCardObj["message"] == null ? (string)vipCardObj["Message"] : (string)vipCardObj["message"]) + str, false);
                    dlg.ShowDialog(this);
                    dlg.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Any exception here, from the API, the response parsing or the amount conversion,
                // is shown with a mode-specific suffix, and the form stays open.
                FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true, true, false);
                var str = "会员退卡异常，请检查会员账户！";
                if (_isARefund)
                {
                    str = "会员退款异常，请检查会员账户！";
                }
                dlg.SetInit(ex.Message + str, false);
                dlg.ShowDialog(this);
                dlg.Dispose();
            }
        }



        /// <summary>
        /// 保存本次交易信息
        /// </summary>
        /// <param name="posMember"></param>
        /// <param name="payCode"></param>
        /// <param name="refundAmount"></param>
        private void SavePayInfo(belbebex.pos.model.cashierdb.table.PosMember posMember, string payCode, decimal refundAmount)
        {
            // Each record gets a fresh GUID as its local id; both card and member code are filled
            // from vipcode.
            VipTradeHistory vipModel = new VipTradeHistory();
            vipModel.localid = Guid.NewGuid().ToString();
            vipModel.cardno = posMember.vipcode;
            vipModel.vipcode = posMember.vipcode;
            vipModel.vipname = posMember.vipname;
            vipModel.payamount = refundAmount;
            // Type codes are fixed for every record this form writes; the cashier fields come from
            // the current login.
            vipModel.storetype = "3";
            vipModel.tradedate = DateTime.Now;
            vipModel.tradetype = 2;
            vipModel.id = posMember.id;
            vipModel.makeid = CurrUserLogin.CurrentUserRight.CashierID;
            vipModel.paywaycode = payCode;
            vipModel.createby = CurrUserLogin.CurrentUserRight.CashierCode;
            vipModel.createat = DateTime.Now;;
            vipModel.lastupdateat = DateTime.Now;
            vipModel.lastupdateby = CurrUserLogin.CurrentUserRight.CashierCode;
            _posMemberBc.InsertVipTrade(vipModel);
        }

        private void FrmMemberRefundCard_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes without any operation.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }

            if (e.KeyCode == Keys.Return)
            {
                // Return runs the same path as the OK button, including all validation.
                btnOK_Click(btnOK, EventArgs.Empty);
            }
        }
        #endregion

        #region 单选按钮

        /// <summary>
        /// 退款  退卡单选按钮点击事件
        /// </summary>
        private void RadioButtonClicked(object sender, EventArgs e)
        {
            var btEx = sender as BtnEx;
            if (btEx != null)
            {
                // The mode is chosen by the Tag text, which the designer sets to match each
                // button, so changing a Tag breaks the switch; other tags are ignored.
                var tag = btEx.Tag;
                if (tag != null)
                {
                    var type = tag.ToString();
                    switch (type)
                    {
                        case "退卡":
                            _isRefundCard = true;
                            break;
                        case "退款":
                            _isARefund = true;
                            break;
                    }
                }
            }
        }

        #endregion
        #region 退款支付方式选择
        /// <summary>
        /// 重置允许退款金额
        /// </summary>
        private void RefundTypeChanged(object sender, EventArgs e)
        {
            // The cash route allows the whole balance, or 0 before a member is loaded.
            if (btnMoney.IsChecked)
            {
                if (_posMember != null)
                {
                    _maxRefundAmountByRefundType = _posMember.vipstore.GetValueOrDefault();
                }
                else
                {
                    _maxRefundAmountByRefundType = 0;
                }
            }
            else
            {
                // Before SetInit the remaining amount is empty, so this route's cap falls back to
                // 0.
                if (!decimal.TryParse(_lastRestAmount, out _maxRefundAmountByRefundType))
                {
                    _maxRefundAmountByRefundType = 0;
                }
            }

            decimal refundAmount;

            if (decimal.TryParse(_refundAmount, out refundAmount))
            {
                // Switching routes lowers the amount to the new cap. For example, balance 100,
                // last-payment cap "30.00" and amount 100 give "30.00".
                if (refundAmount > _maxRefundAmountByRefundType)
                {
                    _refundAmount = _maxRefundAmountByRefundType.ToString();
                }
            }

            // Selecting all lets the next keypress replace the amount instead of appending to it.
            txtRefundAmount.SelectAll();
        }
        #endregion

        #region 输入框事件
        /// <summary>
        /// 文本框输入事件
        /// </summary>
        private void txtRefundAmount_TextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            var box = sender as RadiusTextBoxEx;
            // Only digits and '.' are tested; everything else except backspace (8) is blocked.
            if (box != null && ((e.KeyChar > 47 && e.KeyChar < 58) || (e.KeyChar == 46)))
            {
                string regCheck = @"^[0-9]*.{0,1}[0-9]{0,2}$";
                int beginPt = box.GetSelectionStart;
                int length = box.GetSelectionLength;
                // temp is the text the box would hold once the typed key replaces the current
                // selection.
                string temp = box.Text.Remove(beginPt, length).Insert(beginPt, e.KeyChar.ToString());
                // Leading zeros followed by a digit are removed from the current box text, e.g.
                // "0" then typing 5 gives a temp of "05" and drops the zero.
                var zeroMatch = System.Text.RegularExpressions.Regex.Match(temp, @"^(0(?=\d))+");
                if (zeroMatch.Success)
                {
                    box.Text = box.Text.Remove(0, zeroMatch.Length);
                }
                // Rejects keys that would break the pattern, e.g. "12.34" is accepted and "12.345"
                // is not.
                if (!System.Text.RegularExpressions.Regex.IsMatch(temp, regCheck))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }
            // The event is also passed on to the form's own key-press handling.
            base.OnKeyPress(e);
        }


        private void txtRefundAmount_TextBoxExChanged(object sender, EventArgs e)
        {
            //1、文本为空不处理
            if (string.IsNullOrWhiteSpace(_refundAmount))
                return;


            //2.1、当文本为小数点时，自动填充为0.
            if (txtRefundAmount.Text == ".")
            {
                // A lone "." becomes "0." and the caret moves to the end so typing continues after
                // it.
                txtRefundAmount.Text = "0.";
                txtRefundAmount.SelectionStart = txtRefundAmount.Text.Length;
            }

            //2、取最大值
            decimal refundAmount;

            if (decimal.TryParse(_refundAmount, out refundAmount))
            {
                // Typed amounts above the route cap are replaced by the cap, e.g. cap 50 and input
                // 60 give "50".
                if (refundAmount > _maxRefundAmountByRefundType)
                {
                    _refundAmount = _maxRefundAmountByRefundType.ToString();
                }
            }
        }
        #endregion
    }
}
