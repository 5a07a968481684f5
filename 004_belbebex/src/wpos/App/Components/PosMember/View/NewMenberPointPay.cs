/*
 * Lets the cashier pay part or all of a bill with a member's points. The amount due arrives in
 * Tag, and the amount settled by points leaves in Tag with DialogResult OK. The member is found
 * from a typed code, a code containing "WX", or a card read by a polling timer. The flow has two
 * phases kept in _status: the first Enter or card read runs GetVipInfo, GetJFExChange and
 * ShowScorePay to load the member, convert points to yuan and resize the layout, and the next
 * Enter runs the password, grade and partial-payment checks and closes the form. Any edit to the
 * code box after a member is loaded drops back to the first phase, and theme colours are applied
 * in OnLoad before the Load handler starts card polling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.@extension;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using log4net;
using belbebex.wpos.App.Components.SystemSetting.Card;
using belbebex.core.@extension;
using belbebex.wpos.App.Components.SystemSetting;
using System.Threading;
using System.Drawing;
using belbebex.ui.metro.Controls;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.pos.ui;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.pos.model.cashierdb.table;
using Newtonsoft.Json.Linq;

namespace belbebex.wpos.App.Components.PosMember.View
{
    /// <summary>
    /// 会员积分支付查询窗口
    /// </summary>
    public partial class NewMenberPointPay : BaseCornerForm
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewMenberPointPay));
        /// <summary>
        /// Filled with the member and point balance details on a confirmed payment, but only when
        /// the caller has set it; when it is null those writes are skipped and the payment still
        /// goes through with Tag and DialogResult.
        /// </summary>
        public HistLsPayDetailEntityInfo TmpPayInfo;
        /// <summary>
        /// 0 means no member is loaded and the next Enter or card read searches for one; 1 means a
        /// member is loaded and the next Enter attempts the payment. The lookup paths set it to 1
        /// and txtCode_TextBoxExChanged puts it back to 0.
        /// </summary>
        private int _status;

        /// <summary>
        /// Points needed for one yuan. Starts at 1, is replaced by the grade rule's scoreUsage in
        /// GetJFExChange, and keeps its last value when that query does not succeed.
        /// </summary>
        private decimal _pointsFactor = 1;
        /// <summary>
        /// 换算后的可用余额
        /// </summary>
        private decimal _canUseScore;
        /// <summary>
        /// 可用金额
        /// </summary>
        private decimal _canPay;
        private bool _iscardnoORphone = true;
        /// <summary>
        /// Trimmed text of the code box as last searched by GetVipInfo.
        /// </summary>
        private string _code = "";
        /// <summary>
        /// 当前会员
        /// </summary>
        public belbebex.pos.model.cashierdb.table.PosMember _posMember;

        /// <summary>
        /// 用户进程
        /// </summary>
        private List<Thread> _threads;

        /// <summary>
        /// While true, FormClosing cancels every close attempt and the cancel button does nothing;
        /// GetNo sets it back to false after a card read attempt.
        /// </summary>
        public bool _forceOpen;

        /// <summary>
        /// Amount due, captured from Tag in SetInit and compared with the grade's scorePayLimit in
        /// the payment step.
        /// </summary>
        private decimal PayTotal;

        /// <summary>
        /// Outcome of the trading-password step; the grade checks and the payment run only when it
        /// is true.
        /// </summary>
        private bool ispwd;

        private SampleInputDialogTheme themeInfo;

        /// <summary>
        /// Optional helper from the caller; when it carries a member, that member's vipcode
        /// prefills the code box on Load.
        /// </summary>
        private PosMemberUtil posMemberUtil;


        public NewMenberPointPay(PosMemberUtil posMemberUtil = null)
        {
            this.InitializeComponent();//初始化窗口
            // This is a static setting, so it turns on cross-thread access checks for every
            // control in the process, not only for this form.
            Control.CheckForIllegalCrossThreadCalls = true;
            _threads = new List<Thread>();// 会员线程
            // Dragging the title label moves the whole borderless form to the point the label
            // reports.
            this.moveFormLabel1.MoveLoactionEvent += point => { this.Location = point; };
            this.BackColor = Color.FromArgb(35, 41, 57);
            this.posMemberUtil = posMemberUtil;
            // InitializeComponent leaves the timer enabled; switching it off here keeps card
            // polling from starting before the Load handler turns it back on.
            timer1.Enabled = false;
            // Initial theme only; OnLoad replaces it with the theme resolved for this form.
            themeInfo = ThemeHelper.GetSampleInputDialogTheme(Theme.CurrentTheme);
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, this.IsHandleCreated ? this.Handle.ToString() : "0");
        }

        /// <summary>
        /// 窗体初始化
        /// </summary>

        private void SetInit()
        {
            // Unboxes Tag as decimal, so the caller must set Tag to a boxed decimal before the
            // form loads or this cast throws.
            PayTotal = (decimal)this.Tag;
            // When members may only be found by scanning, the red hint is shown and the box is
            // read-only, so its text is set programmatically, as GetNo does after a card read.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SearchMemberOnlyScan)
            {
                this.lblTips.Visible = true;
                this.lblTips.ForeColor = Color.Red;
                this.txtCode.ReadOnly = true;
            }
            else
            {
                this.lblTips.Visible = false;
                this.txtCode.ReadOnly = false;
            }

            // Starts with the compact layout used when no grade limits are shown; ShowScorePay
            // grows the panel and form once a member is loaded.
            this.pnlPayWay.Height = 235;
            this.newKeyCodeSaleNewView1.Location = new Point(18, 296);
            this.Height = 586;
        }

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event, so the theme and any resize are done before
            // NewMenberPointPay_Load runs SetInit.
            themeInfo = Theme.SampleInputDialogThemeInfoOf(this);
            SetTheme();
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                // Only non-default themes resize the form here; the default layout keeps its
                // designer size until SetInit shrinks it.
                ResizeForm();
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// 窗口加载时
        /// </summary>
        private void NewMenberPointPay_Load(object sender, EventArgs e)
        {
            // Card polling starts here; the first tick fires after the 500 ms interval set in the
            // designer.
            this.timer1.Enabled = true;
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}", DateTime.Now, this.Handle.ToString(), this.Owner == null ? "NULL" : this.Owner.GetType().ToString());
            SetInit();
            // A member handed over by the caller prefills the box; the Shown handler then looks it
            // up without an Enter press.
            if (posMemberUtil != null && posMemberUtil.posMember != null)
            {
                txtCode.Text = posMemberUtil.posMember.vipcode;
            }
            // Attached after the prefill, so assigning the vipcode here does not go through the
            // change handler.
            this.txtCode.TextBoxExChanged += txtCode_TextBoxExChanged;
        }

        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the code box drives both phases of QryAndShowVipInfo, depending on _status.
            if (e.KeyCode == Keys.Return)
            {
                QryAndShowVipInfo();
            }
        }


        private void QryAndShowVipInfo()
        {
            // Detached while this method runs because it rewrites txtCode.Text itself, which would
            // otherwise reset _status to 0 and drop the member; the finally block reattaches it on
            // every early return or exception.
            txtCode.TextBoxExChanged -= txtCode_TextBoxExChanged;
            try
            {
                #region 如果已经录入积分支付的金额在使用积分查找
                // Convert.ToDecimal turns a null Tag into 0, and nothing at all happens unless the
                // amount due is above zero.
                decimal payAmount = Convert.ToDecimal(this.Tag);
                if (payAmount > 0)
                {
                    #region 自动检查(0  无会员信息;1  已经查询;)
                    if (_status == 0)
                    {
                        #region 检查是否为微信录入信息
                        // When the first-letters form of the input is at least 19 characters long
                        // and starts with "wx" in either case, it replaces the box text and the
                        // caret moves to the end.
                        string _localCode = PosFuncPub.GetFirstLetters(txtCode.Text);
                        if (!string.IsNullOrEmpty(_localCode) && _localCode.Length >= 19 && _localCode.Substring(0, 2).ToLower() == "wx")
                        {
                            this.txtCode.Text = _localCode;
                            txtCode.SelectionStart = this.txtCode.Text.Length;
                        }
                        #endregion
                        #region 加入调用获取积分信息方法
                        // GetVipInfo sets _posMember on success. The conversion sits in its own
                        // try so a failing rule query leaves 0 points and 0 yuan instead of
                        // aborting the lookup.
                        if (!string.IsNullOrEmpty(this.txtCode.Text) && GetVipInfo())
                        {
                            try
                            {
                                _canUseScore = Convert.ToDecimal(_posMember.remainingscore);
                                // A remainingscore of -999 is treated as no usable points.
                                if (_canUseScore == -999) _canUseScore = 0;
                                _canPay = GetJFExChange(_canUseScore);
                            }
                            catch (Exception ex)
                            {
                                _log.Error("GetJFExChange 失败", ex);
                                _canUseScore = 0;
                                _canPay = 0;
                            }
                            // The box now shows the member's idcode, or phone1 when idcode is
                            // empty, in place of what was typed or scanned.
                            this.txtCode.Text = string.IsNullOrEmpty(_posMember.idcode) ? _posMember.phone1 : _posMember.idcode;
                            lblCanUsePoint.Text = _canUseScore.ToString("0.00");
                            labCanUseMoney.Text = _canPay.ToString("0.00") + "元";
                            //更改状态
                            _status = 1;
                            // Having set _status to 1, the next Enter pays instead of searching
                            // again; ShowScorePay sizes the form for this member's grade limits.
                            ShowScorePay();
                        }
                        #endregion
                    }
                    #endregion
                    #region 手动点击(1  激活期;  2  已经交易成功; )
                    else
                    {
                        // Second phase: a member with no usable points is stopped here with a
                        // message, and _status stays 1.
                        if (_canUseScore <= 0)
                        {
                            FrmHelper.ShowOkDialog(this.FindForm(), "可用积分为0，无法使用积分支付。", false);
                            return;
                        }
                        // 判断是否需要输入密码，优先查询线上
                        if (!_iscardnoORphone)
                        {
                            this.InvokeAndClose(new ThreadStart(() =>
                           {
                               JObject resultObject = JsonUtil.JsonToJObject(PosApi.FindVipByCondition(this.txtCode.Text.Trim()));
                               if ("SUCCESS".Equals((string)resultObject["result"]))
                               {
                                   var pwd = (string)((JObject)resultObject["data"])["passwordForTrading"];
                                   if (pwd == null)
                                   {
                                       ispwd = true;
                                       _iscardnoORphone = true;
                                       return;
                                   }
                                   using (FrmNewMemberSetPwd frm = new FrmNewMemberSetPwd(true, pwd, false))
                                   {
                                       if (frm.ShowDialog(this) == DialogResult.OK)
                                       {
                                           ispwd = true;
                                           _iscardnoORphone = true;
                                           return;
                                       }
                                       else
                                       {
                                           CurrUserLogin.CurrSaleTradeInfo.MobilePhone = _posMember.phone1;
                                           ispwd = false;
                                           TmpPayInfo.VipID = _posMember.id;
                                           TmpPayInfo.vipCode = _posMember.vipcode;
                                           TmpPayInfo.VipName = _posMember.vipname;
                                           TmpPayInfo.OldBalance = 0;
                                           TmpPayInfo.vipCardNo = !string.IsNullOrEmpty(_code) ? "WX" : _code;
                                       }

                                   }
                               }


                           }));
                        }
                        else
                        {
                            // The password is checked against the online record: an empty or
                            // literal "null" passwordForTrading needs no password, otherwise the
                            // password dialog must return OK. If the query does not succeed, ispwd
                            // keeps the value it already held, which is false on first use.
                            JObject resultObject = JsonUtil.JsonToJObject(PosApi.QryVipById(_posMember.id.ToString()));
                            if ("SUCCESS".Equals((string)resultObject["result"]))
                            {
                                //判断后台是否开启会员密码验证
                                string pwd = (string)resultObject["data"]["passwordForTrading"];
                                if (string.IsNullOrEmpty(pwd) || pwd == "null")
                                {
                                    ispwd = true;
                                }
                                else
                                {
                                    using (FrmNewMemberSetPwd frm = new FrmNewMemberSetPwd(true, pwd, false))
                                    {
                                        if (frm.ShowDialog(this) == DialogResult.OK)
                                        {
                                            ispwd = true;
                                        }
                                        else
                                        {
                                            ispwd = false;
                                        }
                                    }
                                }
                            }
                        }
                        if (ispwd)
                        {

                            //判断用户等级是否符合积分支付
                            var pmb = new PosMemberBC();
                            // Grade limits come from the local grade list; deleted grades are
                            // skipped, and a member without a matching grade bypasses every limit
                            // check below.
                            var grade = pmb.GetPosMemberGrades().FindAll(x => x.id == _posMember.gradeid && !x.isdeleted).FirstOrDefault();

                            if (grade != null)
                            {

                                // Points this payment would use, for the smaller of what points
                                // can cover and what is due. Example: _canPay 25, payAmount 30 and
                                // factor 100 give 25 × 100 = 2500 points.
                                var canUseScore = _canPay < payAmount ? _canPay * _pointsFactor : payAmount * _pointsFactor;

                                //判断积分支付状态
                                if (grade.scorePayState == 2)
                                {
                                    FrmHelper.ShowOkDialog(this.FindForm(), "该会员不允许使用积分支付", false);
                                    return;
                                }
                                // The spending threshold is compared with PayTotal, the amount
                                // captured in SetInit, not with the points to be used.
                                if (grade.scorePayLimit > 0 && grade.scorePayLimit > PayTotal)
                                {
                                    FrmHelper.ShowOkDialog(this.FindForm(), "满足" + grade.scorePayLimit.ToString() + "元才能使用积分支付", false);
                                    return;
                                }
                                // Blocks when the grade minimum is above the points this payment
                                // would use, for example a minimum of 3000 against 2500.
                                if (grade.scorePayMin != null && grade.scorePayMin > 0 && grade.scorePayMin > canUseScore)
                                {
                                    FrmHelper.ShowOkDialog(this.FindForm(), "最少可使用" + grade.scorePayMin.ToString() + "积分", false);
                                    return;
                                }
                                if (grade.scorePayMax != null && grade.scorePayMax > 0 && grade.scorePayMax < canUseScore)
                                {
                                    // Over the grade maximum, the payable amount is recomputed
                                    // from the maximum points: a maximum of 1000 at factor 100
                                    // gives 10 yuan, which then falls into the partial-payment
                                    // branch when 10 is below the amount due. _canPay is a field,
                                    // so the capped value stays for later presses.
                                    _canPay = GetJFExChange(grade.scorePayMax.Value);
                                }
                            }
                            // Points cover less than is due, so the cashier is asked whether to
                            // settle only the covered part.
                            if (_canPay < payAmount)
                            {
                                FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false);
                                dialog.SetInit("应支付" + payAmount.ToString() + "元，积分可支付" + _canPay.ToString() + "元，是否使用该积分支付该账单部分金额？", "提示", "确定", "取消", true, false, false, false, 10);
                                DialogResult dialogResult = dialog.ShowDialog(this);
                                // The result is captured before Dispose, so the dialog is released
                                // right after it closes.
                                dialog.Dispose();
                                if (DialogResult.OK == dialogResult)
                                {
                                    //积分支付
                                    if (TmpPayInfo != null)
                                    {
                                        CurrUserLogin.CurrSaleTradeInfo.MobilePhone = _posMember.phone1;
                                        TmpPayInfo.VipID = _posMember.id;
                                        // OldBalance records the points left after this payment: a
                                        // remaining 2550, _canPay 10 and factor 100 give 2550 −
                                        // 1000 = 1550.
                                        TmpPayInfo.OldBalance = Convert.ToDecimal(_posMember.remainingscore) - _canPay * _pointsFactor;
                                        TmpPayInfo.PointsFactor = _pointsFactor;
                                    }
                                    // Tag now carries the yuan amount paid by points back to the
                                    // caller, and setting DialogResult on the modal form closes
                                    // it.
                                    this.Tag = _canPay;
                                    this.DialogResult = DialogResult.OK;
                                }
                                else
                                {
                                    // Declining the partial payment cancels the whole dialog
                                    // rather than returning to input.
                                    this.DialogResult = DialogResult.Cancel;
                                }
                            }
                            else
                            {
                                //积分支付
                                if (TmpPayInfo != null)
                                {
                                    CurrUserLogin.CurrSaleTradeInfo.MobilePhone = _posMember.phone1;
                                    TmpPayInfo.PointsFactor = _pointsFactor;
                                    TmpPayInfo.VipID = _posMember.id;
                                    // Full payment: the points used are payAmount × factor, for
                                    // example 30 × 100 = 3000 taken from the remaining score.
                                    TmpPayInfo.OldBalance = Convert.ToDecimal(_posMember.remainingscore) - payAmount * _pointsFactor;
                                }
                                this.Tag = payAmount;
                                this.DialogResult = DialogResult.OK;
                            }
                        }
                    }
                    #endregion
                }
                #endregion
            }
            finally
            {
                txtCode.TextBoxExChanged += txtCode_TextBoxExChanged;
            }
        }
        /// <summary>
        /// 刷入证件号码后，显示积分数据
        /// </summary>
        private void ShowScorePay()
        {
            //判断积分最大最小值是否显示
            #region 判断积分最大最小值是否显示
            var pmb = new PosMemberBC();
            // Same grade lookup as the payment step; the null-coalescing below treats a missing
            // limit as zero.
            var grade = pmb.GetPosMemberGrades().FindAll(x => x.id == _posMember.gradeid && !x.isdeleted).FirstOrDefault();
            if (grade != null)
            {
                decimal scorePayMin = 0, scorePayMax = 0;
                scorePayMin = grade.scorePayMin ?? 0;
                scorePayMax = grade.scorePayMax ?? 0;
                this.labScorePayMax.Text = scorePayMax.ToString("0.00");
                this.labScorePayMin.Text = scorePayMin.ToString("0.00");

                // Each limit row is shown only when its value is above zero.
                this.metroLabel6.Visible = scorePayMax > 0;
                this.labScorePayMax.Visible = scorePayMax > 0;
                this.metroLabel8.Visible = scorePayMin > 0;
                this.labScorePayMin.Visible = scorePayMin > 0;
                // Tops are reset to the two-row positions first, so a min-only layout left from an
                // earlier member does not carry over.
                this.metroLabel6.Top = 247;
                this.labScorePayMax.Top = 249;
                this.metroLabel8.Top = 304;
                this.labScorePayMin.Top = 306;
                int height = 0;
                // Three sizes: both limits give a form height of 698, one limit gives 640, none
                // gives 586, and the keypad moves to sit under the panel's bottom each time.
                if (scorePayMin > 0 && scorePayMax > 0)
                {
                    #region 调整高度
                    pnlPayWay.Height = 351;
                    this.newKeyCodeSaleNewView1.Location = new Point(21, 412);
                    this.Height = 698;
                    #endregion
                }
                else if (scorePayMax > 0)
                {
                    #region 调整高度
                    pnlPayWay.Height = 294 + height;
                    this.newKeyCodeSaleNewView1.Location = new Point(21, 355);
                    this.Height = 640;
                    #endregion
                }
                else if (scorePayMin > 0)
                {
                    pnlPayWay.Height = 294 + height;
                    this.newKeyCodeSaleNewView1.Location = new Point(21, 355);
                    this.Height = 640;
                    // With only a minimum, its row moves up into the slot the maximum row uses in
                    // the two-row layout.
                    this.metroLabel8.Top = 247;
                    this.labScorePayMin.Top = 249;
                }
                else
                {
                    #region 调整高度
                    this.pnlPayWay.Height = 235 + height;
                    this.newKeyCodeSaleNewView1.Location = new Point(18, 296);
                    this.Height = 586;
                    #endregion
                }

            }
            else
            {
                #region 调整高度
                // Without a grade the compact layout from SetInit is restored.
                this.pnlPayWay.Height = 235;
                this.newKeyCodeSaleNewView1.Location = new Point(18, 296);
                this.Height = 586;
                #endregion
            }
            #endregion
            // ResizeForm runs after the height change so the base form can adjust to the new size
            // before repainting.
            this.ResizeForm();
            this.Refresh();

            if (this.txtCode.CanFocus)
            {
                // The shown code is selected, so typing or scanning a new one replaces it, and the
                // change handler turns that edit into a fresh lookup.
                this.txtCode.Focus();
                this.txtCode.SelectAll();
            }
        }

        /// <summary>
        /// 获取获取积分余额
        /// </summary>
        private bool GetVipInfo()
        {
            string msg;
            #region 获取密钥
            // Without the secret key nothing is queried; the lookup fails after a message.
            if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false, this))
            {
                msg = "请先获得授权后再操作！";
                var _FrmDialog = new FrmNewConfirmDialog(true, true, false);
                _FrmDialog.SetInit(msg, false, false);
                _FrmDialog.ShowDialog(this);
                _FrmDialog.Dispose();
                return false;
            }
            #endregion
            _log.Info("查询内容：" + this.txtCode.Text);
            string resultText;
            bool wechat;
            if (!string.IsNullOrEmpty(txtCode.Text))
            {
                resultText = "";
                wechat = false;
                _code = txtCode.Text.Trim();
                string id = "",
                       number = "";
                // Codes containing "WX" in any case are handled as payment codes: they need at
                // least 19 characters, and the part from index 8 on is the number sent to the
                // checks, so a 19-character code yields an 11-character number.
                if (_code.ToUpper().Contains("WX"))
                {
                    #region 如果不是19位数截取则退出查询
                    if (_code.Length < 19)
                    {
                        msg = "当前录入码长度不正确，请重新录入！";
                        var _FrmDialog = new FrmNewConfirmDialog(true, true, false);
                        _FrmDialog.SetInit(msg, false, false);
                        _FrmDialog.ShowDialog(this);
                        _FrmDialog.Dispose();
                        return false;
                    }
                    #endregion
                    number = _code.Substring(8, _code.Length - 8);
                    try
                    {
                        // A thrown check is logged and ends the lookup without showing a message.
                        resultText = PosApi.CkeckVipCode(number, _code);
                        wechat = true;
                    }
                    catch (Exception ex)
                    {
                        _log.Error("CkeckVipCode 失败", ex);
                        return false;
                    }
                    JObject _check = JsonUtil.JsonToJObject(resultText);
                    // Either a "Result" or a "result" key holding "SUCCESS" counts as success.
                    if (!"SUCCESS".Equals((string)_check["Result"]) && !"SUCCESS".Equals((string)_check["result"]))
                    {
                        FrmHelper.ShowOkDialog(this.FindForm(), "未查询到会员信息", false);
                        return false;
                    }
                    // This test repeats the outer one, and each of its branches returns, so only
                    // text searches reach the row parsing further down.
                    if (_code.ToUpper().Contains("WX"))
                    {
                        #region 如果支付码查询信息为空，则直接搜索线上会员卡
                        // The member is built straight from the FindVipByCondition result and the
                        // box is set to the number; the duplicate-payment and card status checks
                        // further down are not reached on this path.
                        JObject _rs = JsonUtil.JsonToJObject(PosApi.FindVipByCondition(number));
                        if ("SUCCESS".Equals((string)_rs["result"]))
                        {
                            var _object = (JObject)_rs["data"];
                            _posMember = DowloadBaseData.JsonToPosMember(_object);
                            this.txtCode.Text = "";
                            this.txtCode.Text = number;
                            return true;
                        }
                        else
                        {
                            // Error text is read from "message", with "Message" used when that is
                            // empty.
                            string errorvipcardNo = (string)_rs["message"];
                            if (string.IsNullOrEmpty(errorvipcardNo))
                            {
                                var _message = (string)_rs["Message"];
                                var _unknowFrmDialog = new FrmNewConfirmDialog(true, true, false);
                                _unknowFrmDialog.SetInit(_message, false, false);
                                _unknowFrmDialog.ShowDialog(this);
                                _unknowFrmDialog.Dispose();
                                return false;
                            }
                            else
                            {
                                var _message = errorvipcardNo;
                                var _unknowFrmDialog = new FrmNewConfirmDialog(true, true, false);
                                _unknowFrmDialog.SetInit(_message, false, false);
                                _unknowFrmDialog.ShowDialog(this);
                                _unknowFrmDialog.Dispose();
                                return false;
                            }
                        }
                        #endregion
                    }
                }
                else
                {
                    resultText = PosApi.QryVipByText(this.txtCode.Text.Trim(), "0", "1", "20");
                }
                List<Vipinformation> vip = new List<Vipinformation>();
                JObject resultObject = JsonUtil.JsonToJObject(resultText);
                // isSuccess is compared with the string "True", not read as a boolean.
                if ("True".Equals((string)resultObject["isSuccess"]))
                {
                    JArray _temp;
                    if (!wechat)
                    {
                        _temp = (JArray)resultObject["data"]["rows"];
                        int totalRecord = ((JObject)resultObject["data"])["total"].Obj2Int(0);
                        // Each row is deserialized into the list; a single row that fails aborts
                        // the whole lookup after its id is logged.
                        if (totalRecord > 0 && _temp.Count > 0)
                        {
                            for (int i = 0; i < _temp.Count; i++)
                            {
                                JObject vipinformation = (JObject)_temp[i];
                                Vipinformation pi = new Vipinformation();
                                try
                                {
                                    pi = JsonUtil.JsonToObject<Vipinformation>(vipinformation.ToString());
                                    vip.Add(pi);
                                }
                                catch (Exception ex)
                                {
                                    _log.Error(vipinformation["id"]?.ToString() + "json解析失败", ex);
                                    return false;
                                }

                            }
                        }
                        else
                        {
                            FrmHelper.ShowOkDialog(this.FindForm(), "未查询到会员信息", false);
                            return false;
                        }
                        // Exactly one total and one row picks it directly; several rows open a
                        // selection dialog whose Tag returns the chosen id; any other mix, such as
                        // a total of 2 with a single row, is reported as not found.
                        if (totalRecord == 1 && vip.Count == 1)
                        {
                            id = vip[0].id;
                        }
                        else if (vip.Count > 1)
                        {
                            //弹窗多用户处理
                            using (FrmNewMemberSelection result = new FrmNewMemberSelection(vip))
                            {
                                if (result.ShowDialog(this) == DialogResult.OK)
                                {
                                    id = result.Tag.ToString();
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            FrmHelper.ShowOkDialog(this.FindForm(), "未查询到会员信息", false);
                            return false;
                        }
                    }
                    if (string.IsNullOrEmpty(id))
                    {
                        return false;
                    }
                    #region 检查会员是否已经积分支付过多次
                    // Only one points payment per member per sale: any paid line in the current
                    // trade with the same VipID and a PayType containing "JF" stops the lookup.
                    foreach (var item in CurrUserLogin.CurrHistLsPayDetailEntityInfo.Where(p => p.IsPay == 1))
                    {
                        if (id == item.VipID.ToString() && item.PayType.Contains("JF"))
                        {
                            var frm = new FrmNewConfirmDialog(true, true, false);
                            frm.SetInit("本次消费该会员已支付过一次，请使用现金支付或更换会员卡", false, false);
                            frm.ShowDialog(this);
                            frm.Dispose();
                            return false;
                        }
                    }
                    #endregion

                    // The full record is reloaded by id, and a status other than 0 rejects the
                    // card and clears the box.
                    JObject _object = JsonUtil.JsonToJObject(PosApi.QryVipById(id));
                    if ("SUCCESS".Equals((string)_object["result"]))
                    {
                        var VipData = (JObject)_object["data"];
                        _posMember = DowloadBaseData.JsonToPosMember(VipData);
                        if (_posMember != null)
                        {
                            if (_posMember.status != 0)
                            {
                                var frm = new FrmNewConfirmDialog(true, true, false);
                                frm.SetInit("该会员卡已被停用！请启用后重新尝试！", false, false);
                                frm.ShowDialog(this);
                                frm.Dispose();
                                this.txtCode.Text = "";
                                return false;
                            }

                        }
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 计算兑换金额
        /// </summary>
        /// <returns></returns>
        private decimal GetJFExChange(decimal canUseScore)
        {
            decimal _canPay = 0;
            // The rule is queried by the loaded member's gradeid, so _posMember must already be
            // set.
            var _rspVipScore = JsonUtil.JsonToJObject(PosApi.QryVipScoreRule(_posMember.gradeid.ToString()));
            if ("SUCCESS".Equals((string)_rspVipScore["result"]))
            {
                var _object = (JObject)_rspVipScore["data"];
                // _pointsFactor is a field, so this call also changes the factor used later for
                // the points to deduct and for OldBalance.
                _pointsFactor = PosConvert.GetValueByObjDec(_object, "scoreUsage");
                lblPointProportion.Text = "每" + _pointsFactor.ToString() + "分可抵扣1元";
                // Only whole yuan count: 2550 points at 100 per yuan give Floor(25.5) = 25. A
                // scoreUsage of 0 throws DivideByZeroException, which the lookup paths catch and
                // turn into 0 points and 0 yuan.
                _canPay = Math.Floor(canUseScore / _pointsFactor);
            }
            // When the query does not succeed this returns 0 and leaves the label and factor as
            // they were.
            return _canPay;
        }
        /// <summary>
        /// 窗体关闭时，执行关闭操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewMenberPointPay_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is disposed on every close attempt, including one that _forceOpen cancels.
            this.timer1.Dispose();
            if (_forceOpen)
            {
                e.Cancel = true;
            }

            // Any thread in _threads that is still running is aborted as the form closes.
            foreach (Thread th in _threads)
            {
                if (th.IsAlive)
                {
                    th.Abort();
                }
            }
        }
        /// <summary>
        /// 计时器（检查证件号码）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            GetNo();
            // Focus returns to the code box on each tick so keyboard and scanner input keep
            // landing there.
            this.txtCode.Focus();
        }

        #region 读取卡号
        private void GetNo()
        {
            // Disabled first so a slow card read cannot overlap the next tick. It is enabled again
            // only inside the card branch, so when the box already has text or IC reading is off,
            // polling stops after this tick.
            timer1.Enabled = false;
            if (string.IsNullOrEmpty(txtCode.Text.Trim()) && CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
            {
                this.InvokeAndClose(new ThreadStart(() => { timer1.Enabled = false; }));
                CardFactory factory = new CardFactory();
                // The reader adapter is requested from CardFactory by name, and the read settings
                // come from the POS option fields.
                ICard _ICard = factory.GetInstance("Urf_R330"); //创建适配器
                var cardno = "";
                if (_ICard.ReadCard("", ref cardno, CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICCustomConfig,
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICSector,
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICPiece,
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICCardLength))
                {
                    this.InvokeAndClose(new ThreadStart(() =>
                    {
                        this.txtCode.Text = cardno;
                        _forceOpen = false;
                        // A read card runs the same first-phase lookup as Enter, but only while no
                        // member is loaded and an amount is due; unlike the Enter path, the box
                        // keeps the card number instead of idcode or phone.
                        if (Convert.ToDecimal(this.Tag) > 0 && _status == 0 && !string.IsNullOrEmpty(this.txtCode.Text) && GetVipInfo())
                        {
                            #region 执行会员查询
                            try
                            {
                                _canUseScore = Convert.ToDecimal(_posMember.remainingscore);
                                if (_canUseScore == -999) _canUseScore = 0;
                                _canPay = GetJFExChange(_canUseScore);
                            }
                            catch (Exception ex)
                            {
                                _log.Error("GetJFExChange 失败", ex);
                                _canUseScore = 0;
                                _canPay = 0;
                            }

                            lblCanUsePoint.Text = _canUseScore.ToString("0.00");
                            labCanUseMoney.Text = _canPay.ToString("0.00") + "元";
                            //更改状态
                            _status = 1;
                            ShowScorePay();
                            #endregion
                        }
                    }));

                }
                else
                {
                    this.InvokeAndClose(new ThreadStart(() =>
                    {
                        // After a failed read the box is cleared and polling restarts at 500 ms.
                        this.txtCode.Text = null;
                        if (string.IsNullOrEmpty(txtCode.Text.Trim()))
                        {
                            timer1.Enabled = true;
                            timer1.Interval = 500;
                            _forceOpen = false;
                        }
                        // When the reader returns its no-device text, the box shows a restart hint
                        // and the timer is switched off.
                        if (cardno == "未检测到设备")
                        {
                            this.txtCode.Text = "请关闭重启该窗口";
                            _forceOpen = false;
                            timer1.Enabled = false;
                        }
                    }));
                }
                // Runs after either branch and enables the timer again for the next tick.
                this.InvokeAndClose(new ThreadStart(() => { timer1.Enabled = true; }));
            }
        }
        #endregion

        private void NewMenberPointPay_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape stops polling and goes through the cancel handler, so it is ignored while
            // _forceOpen is set.
            if (e.KeyCode == Keys.Escape)
            {
                this.timer1.Enabled = false;//关闭计时器
                timer1.Stop();
                this.keyCodeSaleNewView1_btnCancelClick(this);
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Passing the form itself fails the ImageButton test in Btn0Click, so this branch
                // sends no key.
                this.keyCodeSaleNewView1_Btn0Click(this);
            }
        }

        private void keyCodeSaleNewView1_Btn0Click(object obj)
        {
            if (!(obj is ImageButton))
            {
                return;
            }
            // Keypad buttons carry their key code in Tag; it must parse as an integer, and only
            // its low byte is passed on.
            var keyValue = Convert.ToInt32((obj as ImageButton).Tag.ToString());

            PosPub.keybd_event((byte)keyValue, 0, 0, 0);
            PosPub.keybd_event((byte)keyValue, 0, 2, 0);
        }

        private void keyCodeSaleNewView1_btnCancelClick(object obj)
        {
            // The form closes only when _forceOpen is false; otherwise the cancel press is
            // ignored.
            if (!_forceOpen)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                this.timer1.Enabled = false;
            }
        }

        private void keyCodeSaleNewView1_btnClearClick(object obj)
        {
            // When a member is loaded, clearing the box also resets it through the change handler.
            this.txtCode.Text = "";
        }
        private void keyCodeSaleNewView1_btnCaptureChanged(object obj)
        {
            // Keeps focus on the code box after keypad input capture changes.
            this.txtCode.Focus();
        }

        /// <summary>
        /// 设置系统主题
        /// </summary>
        private void SetTheme()
        {
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                // The keypad theme derives from this dialog's theme colour; the button loop below
                // reads it back, so it has to be set first.
                this.newKeyCodeSaleNewView1.themeInfo = ThemeHelper.GetDigitalKeyboardTheme(themeInfo.ThemeColor);
                this.BackgroundImage = themeInfo.BackImg;
                this.BackColor = themeInfo.AroundColor;
                this.moveFormLabel1.BackColor = themeInfo.BackColor;
                this.lbltitile.BackColor = themeInfo.BackColor;
                this.lbltitile.ForeColor = themeInfo.TxtTitleColor;
                this.pnlPayWay.BackColor = themeInfo.ContentBackColor;

                this.moveFormLabel1.BackColor = themeInfo.BackColor;

                // Labels get the label colour; nested MetroPanels with children get the
                // input-panel image and shrink by 10 pixels while moving down 5, which keeps them
                // centred on their old spot.
                foreach (Control item in this.pnlPayWay.Controls)
                {
                    if (item is MetroLabel)
                    {
                        item.ForeColor = themeInfo.ForeColorLabel;
                    }
                    else if (item is MetroPanel)
                    {
                        if (item.HasChildren)
                        {
                            item.BackgroundImage = themeInfo.ImgInputPanel;
                            item.BackgroundImageLayout = ImageLayout.Stretch;
                            item.Height = item.Height - 10;
                            item.Top = item.Top + 5;
                            foreach (Control panelItem in item.Controls)
                            {
                                if (panelItem is RadiusTextBoxEx)
                                {
                                    panelItem.ForeColor = themeInfo.ForeColorInput;
                                }
                            }
                        }

                    }
                }

                var content = this.newKeyCodeSaleNewView1.tableLayoutPanel1.Controls;
                if (content != null && content.Count > 0)
                {

                    for (var i = 0; i < content.Count; i++)
                    {
                        if (content[i] is ImageButton)
                        {
                            // The key named btnEnter gets the OK style; every other key gets the
                            // digit style with 4-pixel margins.
                            if (content[i].Name == "btnEnter")
                            {
                                content[i].BackgroundImage = this.newKeyCodeSaleNewView1.themeInfo.OkKeyBackImg;
                                content[i].ForeColor = this.newKeyCodeSaleNewView1.themeInfo.OkKeyForecolor;
                            }
                            else
                            {
                                content[i].BackgroundImage = this.newKeyCodeSaleNewView1.themeInfo.DigitalKeyBackImg;
                                content[i].BackColor = this.newKeyCodeSaleNewView1.themeInfo.DigitalBackcolor;
                                content[i].ForeColor = this.newKeyCodeSaleNewView1.themeInfo.DigitalForecolor;
                                content[i].Margin = new Padding(4, 4, 4, 4);
                            }
                        }
                    }
                }



            }
        }

        /// <summary>
        /// 窗口显示时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewMenberPointPay_Shown(object sender, EventArgs e)
        {
            // A prefilled code is looked up as soon as the form is visible.
            if (!string.IsNullOrEmpty(this.txtCode.Text))
            {
                QryAndShowVipInfo();
            }
        }
        //加载不闪烁解决方案
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams par = base.CreateParams;
                // The bit is OR-ed into the base parameters rather than replacing them, so the
                // other extended styles stay in place.
                par.ExStyle |= 0x02000000;
                return par;
            }
        }
        private void txtCode_TextBoxExChanged(object sender, EventArgs e)
        {
            // Editing after a member is loaded returns to the lookup phase and clears the member
            // and the shown figures, so the payment step never uses the member found for an
            // earlier code; edits in status 0 change nothing.
            if (_status != 0)
            {
                _status = 0;
                _posMember = null;
                lblPointProportion.Text = "";
                lblCanUsePoint.Text = "";
                labCanUseMoney.Text = "";
                labScorePayMax.Text = "";
                labScorePayMin.Text = "";
            }
        }
    }
}
