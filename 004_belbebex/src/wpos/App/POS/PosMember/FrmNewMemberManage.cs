/*
 * Lets a cashier look up a member by card, shows the member's details and up to two recent
 * stored-value receipts, and runs card operations on that member. A lookup starts from the
 * read-card button, Enter in txtCode or a shortcut name, all of which only enable timer1. Its tick
 * calls GetNo, which takes the number from an IC reader or the text box; ReRreshMsg then has
 * GetVipInfo query the server, fill _posMember and build the labels and receipt previews. The
 * operation buttons stay hidden until a member is shown, and most check cashier rights and require
 * txtState to read "正常" before opening their dialog. _posMember, vipid, btnDiscontinue.Tag and
 * flags on CurrUserLogin.CurrReadAllOpt carry state between these steps, and timer2 clears the
 * display 60 seconds after a member loads.
 */
using Newtonsoft.Json.Linq;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.SystemSetting;
using belbebex.wpos.App.Components.SystemSetting.Card;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.POS.PosMember.Controller;
using belbebex.pos.@extension;
using belbebex.core.@extension;
using belbebex.wpos.App.POS.PosReport;
using belbebex.pos.ui.Controls;
using log4net;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.Components.PosMember.View;
using Newtonsoft.Json;

namespace belbebex.wpos.App.POS.PosMember
{
    using PosMember = belbebex.pos.model.cashierdb.table.PosMember;

    public partial class FrmNewMemberManage : BaseUC
    {
        /// <summary>
        /// One logger for all instances; debug lines trace button clicks and the control's
        /// lifecycle, and error lines carry the caught exception.
        /// </summary>
        static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewMemberManage));

        /// <summary>
        /// Member currently on screen. GetNo and the timeout replace it with a fresh PosMember, and
        /// ReRreshMsg treats an id of 0 as "no member found", so every operation button reads
        /// whatever this holds at click time.
        /// </summary>
        PosMember _posMember;
        /// <summary>
        /// Builds receipt text for the previews; ReRreshMsg reads PosPreviewPrint.ps right after
        /// each VipPrintTotalNew call to capture the result.
        /// </summary>
        PosPrintController vipPrint2;
        /// <summary>
        /// Countdown measured in timer2 ticks of one second each; ReRreshMsg sets it to 60 when a
        /// member loads, and the display is cleared only on the tick where it reaches exactly 0.
        /// </summary>
        int CountNum;
        /// <summary>
        /// Search candidates from the latest GetVipInfo call, rebuilt from scratch on every call.
        /// </summary>
        List<Vipinformation> _listVipInformation;
        /// <summary>
        /// Sent as the password argument of UpdateVip when a member is enabled or disabled; nothing
        /// in this class assigns it after initialisation.
        /// </summary>
        private string vipPwd = string.Empty;
        /// <summary>
        /// Server id of the member chosen by GetVipInfo; it is reset at the start of each lookup
        /// and is what the card-face-number update sends, so that update targets the last looked-up
        /// member.
        /// </summary>
        private string vipid = "";

        public FrmNewMemberManage()
        {
            // Controls must exist before SetBindEvent attaches handlers to them and ClearData
            // hides them.
            InitializeComponent();
            // This is a static setting for the whole process: any control touched from a thread
            // other than its creator throws InvalidOperationException, not only the controls of
            // this form.
            Control.CheckForIllegalCrossThreadCalls = true;
            _posMember = new PosMember();
            vipPrint2 = new PosPrintController();
            SetBindEvent();
            // Starts in the empty state, with detail labels, previews and the member-specific
            // operation buttons hidden until a member is shown.
            ClearData();
            // Handle is read only when already created, because reading it earlier would force the
            // window to be created here.
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, IsHandleCreated ? Handle.ToString() : "0");
        }

       

        /// <summary>
        /// Applies the base theme, then for the white theme drops the card panel's picture and
        /// gives both previews a solid grey (149,149,149) background instead of the designer's
        /// near-transparent one.
        /// </summary>
        protected override void SetTheme()
        {
            base.SetTheme();
            if(themeInfo.ThemeColor == "WhiteTheme")
            {
                cbCardInfo.BackgroundImage = null;
                printPreview1.BackColor = printPreview2.BackColor = Color.FromArgb(149, 149, 149);
            }
        }
        /// <summary>
        /// 按钮事件绑定
        /// </summary>
        private void SetBindEvent()
        {
            // Handlers hang on the BtnEx BtnClick event rather than Click; the retreat-card button
            // is wired to metroButton2_Click.
            btnNewMember.BtnClick += btnNewMember_Click;
            btnStoredValueQuery.BtnClick += btnStoredValueQuery_Click;
            btnRecharge.BtnClick += btnRecharge_Click;
            btnRetreatCard.BtnClick += metroButton2_Click;
            btnDiscontinue.BtnClick += btnDiscontinue_Click;
            btnPointsAdjustment.BtnClick += btnPointsAdjustment_Click;
            btnReportLoss.BtnClick += btnReportLoss_Click;
            btnRefund.BtnClick += btnRefund_Click;
            btnSupplementCardFaceNumber.BtnClick += btnSupplementCardFaceNumber_Click;
            btnReadCard.BtnClick += btnReadCard_Click;
            // Enter in the card box starts a lookup, and any change that leaves the box empty
            // clears the display.
            txtCode.TextBoxKeyDown += txtCode_KeyDown;
            txtCode.TextBoxExChanged += txtCode_TextChanged;
        }

        /// <summary>
        /// 读卡鼠标点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadCard_Click(object sender, EventArgs e)
        {
            _log.Debug("点击了【读卡】按钮");
            // The click does not read the card itself: timer1 (500 ms in the designer) fires once,
            // disables itself and calls GetNo, so the lookup runs about half a second later
            // outside this handler.
            timer1.Enabled = true;
        }

        /// <summary>
        /// 读卡
        /// </summary>
        private void GetNo()
        {
            // Card number to look up; it stays empty when the reader fails, which in turn empties
            // txtCode below.
            string sInPut = "";

            txtDipost.Text = "";
            printPreview1.ps = null;
            printPreview2.ps = null;
            // The previous member is cleared before reading, so a failed or empty read leaves the
            // panel blank rather than showing stale data.
            ClearData();
            // Back to the default caption; ReRreshMsg sets it again from the loaded member's
            // status.
            btnDiscontinue.BtnText = "会员停用";
            // A blank member, so ReRreshMsg's id check alone decides whether the lookup found
            // anyone.
            _posMember = new PosMember();
            // With an IC reader configured, the reader result is used and anything typed in
            // txtCode is ignored.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)//存在IC卡
            {
                CardFactory card = new CardFactory();
                // The "Urf_R330" instance from CardFactory reads with the sector, piece, length
                // and custom settings from POS options, returning the data in sInPut by ref.
                if (card.GetInstance("Urf_R330").ReadCard("", ref sInPut, CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICCustomConfig, CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICSector, CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICPiece, CurrUserLogin.CurrReadAllOpt.PosOptPrm.iICCardLength))
                {
                    // Leading characters that are not ASCII letters or digits are counted in works
                    // and cut off. Example: " #A12" gives works 2 and "A12"; input with no letter
                    // or digit at all gives works equal to its length and an empty result.
                    char[] car = sInPut.ToCharArray();
                    int works = 0;
                    for (int i = 0; i < car.Length; i++)
                    {
                        if ((car[i] >= 48 && car[i] <= 57) || (car[i] >= 65 && car[i] <= 90) || (car[i] >= 97 && car[i] <= 122))
                        {
                            break;
                        }
                        works++;
                    }
                    sInPut = sInPut.Substring(works, sInPut.Length - (works));
                }
                else
                {
                    // Read failed: the timer is stopped so no retry happens, and the empty sInPut
                    // clears the box below.
                    timer1.Enabled = false;
                }
            }
            else if (!String.IsNullOrEmpty(txtCode.Text))
            {
                // No reader configured: the typed number is used, trimmed.
                sInPut = txtCode.Text.Trim();
            }
            else
            {
                // No reader and an empty box: timer1 is re-armed, so GetNo runs again every 500
                // ms; the empty text written below makes ReRreshMsg return at once each time.
                timer1.Enabled = true;
            }
            // Writing an empty value here fires txtCode_TextChanged, which calls ClearData once
            // more.
            txtCode.Text = sInPut;
            // The reader result "未检测到设备" (no device detected) stops here without any server
            // lookup, leaving that text in the box.
            if (txtCode.Text == "未检测到设备")
            {
                return;
            }
            // true makes ReRreshMsg query the server for the member before building the display.
            ReRreshMsg(true);
        }

        /// <summary>
        /// 新增会员按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNewMember_Click(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("点击了【新增会员】按钮");
                // Two gates run in order, the cashier right and then GetSecretKey; failing either
                // ends the click with a message and the creation form never opens.
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.xinzenghuiyuan, true, FindForm()))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作");
                    return;
                }
                if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false, FindForm()))
                {
                    string str = "请先获得授权后再操作！";
                    using (FrmNewConfirmDialog mbWindows = new FrmNewConfirmDialog(true, true, false))
                    {
                        mbWindows.SetInit(str, false, false);
                        mbWindows.ShowDialog(FindForm());
                    }
                    return;
                }

                string cardNo = "";
                // When this option equals 1 the cashier is first asked for a card number: OK takes
                // it from the dialog's Tag, cancel passes null, and without the option the form
                // gets an empty string.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCreateWithoutCardMember == 1)
                {
                    using (NewCardNoPutIn CardNoPutIn = new NewCardNoPutIn())
                    {
                        if (CardNoPutIn.ShowDialog(FindForm()) == DialogResult.OK)
                        {
                            cardNo = CardNoPutIn.Tag.ToString();
                        }
                        else
                        {
                            cardNo = null;
                        }
                    }
                }

                // The creation form runs modally; this control does not refresh or look anything
                // up after it closes.
                using (FrmNewMemberCreate _iform = new FrmNewMemberCreate(cardNo))
                {
                    _iform.ShowDialog(FindForm());
                }                
            }
            catch (Exception ex)
            {
                _log.Error("btnNewMember_Click 发生错误", ex);
            }
        }
        /// <summary>
        /// 会员退卡按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metroButton2_Click(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("点击了【会员退卡】按钮");
                // Checks run in order: cashier right, card number present, member details loaded,
                // member in normal state.
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.huiyuantuika, false, null))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作！");
                    return;
                }
                if (string.IsNullOrEmpty(txtCode.Text))
                {
                    string str = "请读卡后操作！";
                    using (FrmNewConfirmDialog mbWindows = new FrmNewConfirmDialog(true, true, false))
                    {
                        mbWindows.SetInit(str,false,false);
                        mbWindows.ShowDialog(FindForm());
                    }
                    txtCode.Focus();
                    return;
                }
                // An empty txtState means no member is displayed (ClearData empties it) even when
                // txtCode holds text, for example after a failed lookup.
                if (string.IsNullOrEmpty(txtState.Text))
                {
                    string str = "未检测到信息！";
                    using (FrmNewConfirmDialog mbWindows = new FrmNewConfirmDialog(true, true, false))
                    {
                        mbWindows.SetInit(str, false, false);
                        mbWindows.ShowDialog(FindForm());
                    }
                    return;
                }
                // Only the exact text "正常" passes; "停用", "挂失" and "未开卡" all produce the
                // disabled-member message.
                if (!txtState.Text.Equals("正常"))
                {
                    string str = "该会员已停用！";
                    using (FrmNewConfirmDialog mbWindows = new FrmNewConfirmDialog(true, true, false))
                    {
                        mbWindows.SetInit(str, false, false);
                        mbWindows.ShowDialog(FindForm());
                    }
                    return;

                }
                // The same form handles refund and retreat; 2 selects the retreat mode here and
                // btnRefund_Click passes 1.
                using (FrmNewMemberRefundCard _iform = new FrmNewMemberRefundCard(2, _posMember))
                {
                    _iform.ShowDialog(FindForm());
                }

                

                // If the shared isClearData flag is true once the dialog closes, the display and
                // card number are cleared and the flag reset so later operations do not act on it.
                if (CurrUserLogin.CurrReadAllOpt.isClearData)
                {
                    ClearData();
                    txtCode.Text = "";
                    CurrUserLogin.CurrReadAllOpt.isClearData = false;
                }

                txtCode.Focus();
            }
            catch (Exception ex)
            {
                _log.Error("点击了【会员退卡】按钮后发生异常", ex);
            }
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        private void ClearData()
        {
            // Puts the control in the no-member state; it runs at construction, before every read,
            // on timeout, whenever txtCode becomes empty and after operations that end with
            // clearing the card.
            txtName.Text = "";
            txtSex.Text = "";
            txtStore.Text = "";
            txtDipost.Text = "";
            txtScore.Text = "";
            txtState.Text = "";
            txtStyle.Text = "";
            printPreview1.ps = null;
            printPreview2.ps =null;
            txtMemo.Text = "";
            // Focus returns to the card box so the next typed or scanned number lands there.
            txtCode.Focus();
            printPreview1.Visible = false;
            printPreview2.Visible = false;
            metroLabel2.Visible = false;
            metroLabel3.Visible = false;
            metroLabel4.Visible = false;
            metroLabel5.Visible = false;
            metroLabel6.Visible = false;
            metroLabel7.Visible = false;
            metroLabel8.Visible = false;
            metroLabel9.Visible = false;
            // Only member-specific buttons are hidden; btnNewMember and btnStoredValueQuery stay
            // visible because they can run without a loaded member.
            btnRecharge.Visible = false;
            btnRetreatCard.Visible = false;
            btnDiscontinue.Visible = false;
            btnPointsAdjustment.Visible = false;
            btnReportLoss.Visible = false;
            btnRefund.Visible = false;
            cbCardInfo.IsShowRect = false;
            btnSupplementCardFaceNumber.Visible = false;
            // Default and Black themes show an "empty panel" picture, which ShowData swaps for one
            // with data; the white theme has no picture and relies on the border, switched off
            // here.
            if (themeInfo.ThemeColor == "DefaultTheme"|| themeInfo.ThemeColor == "BlackTheme")
            {
                cbCardInfo.BackgroundImage = Properties.Resources.新版卡务管理输入会员;
            }
        }

        /// <summary>
        /// 展示数据
        /// </summary>
        private void ShowData()
        {
            // Counterpart of ClearData, called from ReRreshMsg only after a member with a non-zero
            // id has been filled in.
            if (themeInfo.ThemeColor == "DefaultTheme" || themeInfo.ThemeColor == "BlackTheme")
            {
                cbCardInfo.BackgroundImage = Properties.Resources.新版卡务管理输入会员有数据;
            }
            else
            {
                // Themes without the picture mark a filled panel by turning on its border.
                cbCardInfo.IsShowRect = true;
            }
            metroLabel2.Visible = true;
            metroLabel3.Visible = true;
            metroLabel4.Visible = true;
            metroLabel5.Visible = true;
            metroLabel6.Visible = true;
            metroLabel7.Visible = true;
            metroLabel8.Visible = true;
            metroLabel9.Visible = true;
            btnRecharge.Visible = true;
            btnRetreatCard.Visible = true;
            btnDiscontinue.Visible = true;
            btnPointsAdjustment.Visible = true;
            btnReportLoss.Visible = true;
            btnRefund.Visible = true;
            
            btnSupplementCardFaceNumber.Visible = true;
        }

        /// <summary>
        /// 继续读卡定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling first makes each enable produce exactly one GetNo call; GetNo itself may
            // re-enable the timer.
            timer1.Enabled = false;
            GetNo();
        }
        /// <summary>
        /// 关闭数据倒计时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer2_Tick(object sender, EventArgs e)
        {
            try
            {
                // Runs every second from construction; before any member loads it goes negative
                // and never reaches 0, so nothing is cleared. After ReRreshMsg sets 60, the 60th
                // tick hits 0 and clears.
                CountNum--;
                if (CountNum == 0)
                {
                    txtCode.Text = "";
                    ClearData();
                    // A blank member so that later button clicks do not act on the timed-out
                    // member.
                    _posMember = new PosMember();
                }
            }
            catch (Exception ex)
            {
                _log.Error("timer2_Tick 发生错误", ex);
            }
        }

        /// <summary>
        /// 获取输入信息
        /// </summary>
        /// <param name="vipStr"></param>
        /// <returns></returns>
        private PosMember GetVipInfo(string vipStr)
        {
            try
            {
                // Reset before the query so any failed lookup leaves vipid empty.
                vipid = string.Empty;
                _listVipInformation = new List<Vipinformation>();
                // The search uses the trimmed text of txtCode, not the parameter; "0", "1" and
                // "20" are passed to the API as they stand.
                string str = PosApi.QryVipByText(txtCode.Text.Trim(), "0", "1", "20");
                JObject job = JsonUtil.JsonToJObject(str);
                // This endpoint signals success with the string "True" in isSuccess, while the
                // by-id query below uses "SUCCESS" in result.
                string re = (string)job["isSuccess"];
                if ("True".Equals(re))
                {
                    JArray array = (JArray)job["data"]["rows"];
                    int count = job["data"]["total"].Obj2Int();
                    // Both the total and the returned rows must be non-zero; otherwise the method
                    // returns null and _posMember keeps its previous value.
                    if (count > 0 && array.Count > 0)
                    {
                        for (int i = 0; i < array.Count; i++)
                        {
                            JObject job1 = (JObject)array[i];
                            Vipinformation vip = new Vipinformation();
                            try
                            {
                                // A row that fails to deserialise is logged by its id and skipped,
                                // so the list can end up shorter than the rows returned.
                                vip = JsonUtil.JsonToObject<Vipinformation>(job1.ToString());
                                _listVipInformation.Add(vip);
                            }
                            catch (Exception ex)
                            {
                                _log.Error(job1["id"] + "json解析失败", ex);
                            }
                           
                        }
                    }
                    else
                    {
                        return null;
                    }
                    // Only a single match both in total and in parsed rows is taken directly.
                    // Example: total 3 with one parsed row falls to the else branch, where a list
                    // of one is not more than one, so the lookup returns null.
                    if (count == 1 && _listVipInformation.Count == 1)
                    {
                        vipid = _listVipInformation[0].id;
                    }
                    else
                    {
                        if (_listVipInformation.Count > 1)
                        {
                            // Several candidates: the cashier picks one, and OK returns its id in
                            // Tag, while cancel ends the lookup with null.
                            using (FrmNewMemberSelection _iForm = new FrmNewMemberSelection(_listVipInformation))
                            {
                                if (_iForm.ShowDialog(FindForm()) == DialogResult.OK)
                                {
                                    vipid = _iForm.Tag.ToString();
                                }
                                else
                                {
                                    return null;
                                }
                            }
                        }
                        else
                        {
                            return null;
                        }                        
                    }

                    // Loads the full member record for the chosen id.
                    JObject job2 = JsonUtil.JsonToJObject(PosApi.QryVipById(vipid));
                    if ("SUCCESS".Equals((string)job2["result"]))
                    {
                        // Only a member whose status is "0" is loaded; any other status returns
                        // null, leaving _posMember as it was, which after GetNo is the blank
                        // member and makes ReRreshMsg show the not-found message.
                        if (!((string)job2["data"]["status"]).Equals("0"))
                        {
                            return null;
                        }
                        JObject job3 = (JObject)job2["data"];
                        // The result is stored in the field as well as returned; ReRreshMsg
                        // ignores the return value and reads _posMember.
                        _posMember = DowloadBaseData.JsonToPosMember(job3);
                        return _posMember;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed request or a missing JSON key, is logged and the
                // lookup returns null.
                _log.Error(ex.ToString());
                return null;
            }         
        }

        /// <summary>
        /// Adds the WS_EX_COMPOSITED extended style (0x02000000), which paints the window and its
        /// children double-buffered, cutting flicker when the many transparent controls redraw.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleParam = base.CreateParams;
                handleParam.ExStyle |= 0X02000000;
                return handleParam;
            }
        }

        /// <summary>
        /// 储值查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStoredValueQuery_Click(object sender, EventArgs e)
        {
            _log.Debug("点击了【储值查询】按钮");
            try
            {
                // The report form gets Tag "chuzhi"; the member id is added only when a card
                // number is present in the box.
                NewFrmReportData _iform = new NewFrmReportData();
                _iform.Tag = "chuzhi";
                if (!string.IsNullOrEmpty(txtCode.Text))
                {
                    // The id of _posMember is used as it stands, so after a failed lookup it is
                    // that of the blank member.
                    _iform.vipId = _posMember.id.ToString();
                }
                _iform.ShowDialog(FindForm());
                txtCode.Focus();
            }
            catch (Exception ex)
            {
                _log.Error("btnStoredValueQuery_Click 发生错误", ex);
            }
        }

        /// <summary>
        /// 会员停用按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDiscontinue_Click(object sender, EventArgs e)
        {
            _log.Debug("点击了【会员停用】按钮");
            // Right and card-number checks run before the try, so only the later steps are covered
            // by its catch.
            if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.huiyuantingyong, true, FindForm()))
            {
                WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作");
                return;
            }
            if (string.IsNullOrEmpty(txtCode.Text))
            {
                string str = "请读卡后操作！";
                using (FrmNewConfirmDialog mbWindows = new FrmNewConfirmDialog(true, true, false))
                {
                    mbWindows.SetInit(str, false, false);
                    mbWindows.ShowDialog(FindForm());
                }
                txtCode.Focus();
                return;
            }
            try
            {
                _log.Debug("点击了【会员停用】按钮");
                if (string.IsNullOrEmpty(txtState.Text))
                {
                    string str = "未检测到信息！";
                    using (FrmNewConfirmDialog mbWindows = new FrmNewConfirmDialog(true, true, false))
                    {
                        mbWindows.SetInit(str, false, false);
                        mbWindows.ShowDialog(FindForm());
                    }
                    return;
                }
                // Tag holds the status last set by ReRreshMsg or by this method: 0 normal, 1
                // disabled, 2 reported lost.
                int status = (int)btnDiscontinue.Tag;
                int type = 0;
                string msg = "";
                // Status 0 asks to disable and sends type 1; any other status asks to enable and
                // sends type 0. Example: a lost card (Tag 2) is offered re-enabling.
                if (status == 0)
                {
                    msg = "是否停用当前会员?";
                    type = 1;
                }
                else
                {
                    msg = "是否启用当前会员?";
                }
                using (FrmNewConfirmDialog mbWindows = new FrmNewConfirmDialog(true, true, false))
                {
                    // The update is sent only when the cashier confirms with OK.
                    mbWindows.SetInit(msg, "提示", "确定", "取消",true,false,false,false,10);
                    if (mbWindows.ShowDialog(FindForm()) == DialogResult.OK)
                    {
                        // UpdateVip resends the member's current fields from _posMember and the
                        // memo label text, with type as the new status and the current cashier as
                        // operator.
                        JObject job = JsonUtil.JsonToJObject(PosApi.UpdateVip(_posMember.id, _posMember.gradeid, _posMember.vipname, (int)_posMember.sex, _posMember.birthday, _posMember.phone1, _posMember.email, type, CurrUserLogin.CurrentUserRight.CashierName, vipPwd, txtMemo.Text, _posMember.cardFaceNum));
                        if ("SUCCESS".Equals((string)job["result"]))
                        {
                            string msg2 = "";
                            // On success the label, caption and Tag are updated locally without
                            // re-querying, so the next click toggles the other way.
                            if (type == 0)
                            {
                                msg2 = "会员启用成功！";
                                txtState.Text = "正常";
                                btnDiscontinue.BtnText = "会员停用";
                                btnDiscontinue.Tag = 0;
                            }
                            else
                            {
                                msg2 = "会员停用成功！";
                                txtState.Text = "停用";
                                btnDiscontinue.BtnText = "会员启用";
                                btnDiscontinue.Tag = 1;
                            }
                            using (FrmNewConfirmDialog mbWindows2 = new FrmNewConfirmDialog(true, true, false))
                            {
                                mbWindows2.SetInit(msg2, false, false);
                                mbWindows2.ShowDialog(FindForm());
                            }
                        }
                        else
                        {
                            // On failure the display is left unchanged and only the failure
                            // message for the attempted direction is shown.
                            string msg2 = "";
                            if (type == 0)
                            {
                                msg2 = "会员启用失败！";
                            }
                            else
                            {
                                msg2 = "会员停用失败！";
                            }
                            using (FrmNewConfirmDialog mbWindows2 = new FrmNewConfirmDialog(true, true, false))
                            {
                                mbWindows2.SetInit(msg2, false, false);
                                mbWindows2.ShowDialog(FindForm());
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                _log.Error("点击了【会员停用】按钮后发生异常", ex);
            }
            txtCode.Focus();
        }

        /// <summary>
        /// 会员储值按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRecharge_Click(object sender, EventArgs e)
        {
            try
            {
                _log.Debug("点击了【会员储值】按钮");
                // Same precondition chain as the other member operations: card number, loaded
                // details, normal state; there is no cashier-right check here.
                if (string.IsNullOrEmpty(txtCode.Text))
                {
                    string str = "请读卡后操作！";
                    using (FrmNewConfirmDialog mbWindows = new FrmNewConfirmDialog(true, true, false))
                    {
                        mbWindows.SetInit(str, false, false);
                        mbWindows.ShowDialog(FindForm());
                    }
                    txtCode.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txtState.Text))
                {
                    string str = "未检测到信息！";
                    using (FrmNewConfirmDialog mbWindows = new FrmNewConfirmDialog(true, true, false))
                    {
                        mbWindows.SetInit(str, false, false);
                        mbWindows.ShowDialog(FindForm());
                    }
                    return;
                }
                if (!txtState.Text.Equals("正常"))
                {
                    string str = "该会员已停用！";
                    using (FrmNewConfirmDialog mbWindows = new FrmNewConfirmDialog(true, true, false))
                    {
                        mbWindows.SetInit(str, false, false);
                        mbWindows.ShowDialog(FindForm());
                    }
                    return;
                }
                // Handshake with FrmNewMemberUpdate through the shared CurVipCardNum object:
                // vipcardNum gets the text of txtScore, and isSuccess is reset to false before the
                // dialog opens.
                CurrUserLogin.CurrReadAllOpt.CurVipCardNum.vipcardNum = txtScore.Text;
                CurrUserLogin.CurrReadAllOpt.CurVipCardNum.isSuccess = false;
                using (FrmNewMemberUpdate _iform = new FrmNewMemberUpdate())
                {
                    // The grade id goes in as a string, empty when _posMember is null.
                    _iform.SetInit(_posMember, _posMember != null ? _posMember.gradeid.ToString() : "");
                    _iform.ShowDialog(FindForm());
                }
                // Refreshes only when isSuccess is true after the dialog; false reuses _posMember
                // without a member query but fetches the receipts again.
                if (!String.IsNullOrEmpty(txtCode.Text) && CurrUserLogin.CurrReadAllOpt.CurVipCardNum.isSuccess) 
                {
                    ReRreshMsg(false);
                }
                // The shared fields are reset after use so a later dialog does not start with
                // these values.
                CurrUserLogin.CurrReadAllOpt.CurVipCardNum.vipcardNum = "";
                CurrUserLogin.CurrReadAllOpt.CurVipCardNum.vipStore = 0.00M;
                CurrUserLogin.CurrReadAllOpt.CurVipCardNum.isSuccess = false;
                txtCode.Focus();
            }
            catch (Exception ex)
            {

                _log.Error("btnRecharge_Click 发生错误", ex);
            }
            
        }

        /// <summary>
        /// 刷新信息
        /// </summary>
        private void ReRreshMsg(bool isSearchVipInfo = true)
        {
            // Snapshot of the card number, used for the lookup and printed on each receipt.
            string cardno = txtCode.Text;
            if (!string.IsNullOrEmpty(cardno))
            {
                try
                {
                    // All loading runs inside the delegate passed to InvokeAndClose; preview
                    // visibility is decided after it returns.
                    this.InvokeAndClose(new System.Threading.ThreadStart(() =>
                    {
                        if (isSearchVipInfo)
                        {
                            GetVipInfo(cardno);
                        }                        
                        // An id of 0 means no member was found, and the receipt query is skipped.
                        if (_posMember.id != 0)
                        {
                            // Arms the 60-second auto-clear run by timer2.
                            CountNum = 60;
                            // Requests the member's stored-value records with the listed arguments
                            // as they stand; the response's isSuccess is compared
                            // case-insensitively and rows sit under jsonMap.
                            JObject job = JsonUtil.JsonToJObject(PosApi.checkVipStory("", "", _posMember.id.ToString(), "1", "2", "", "true"));
                            if ("TRUE".Equals(job["isSuccess"].ToString().ToUpper()))
                            {
                                JObject jobb = (JObject)job["jsonMap"];
                                string total = jobb["total"].ToString();
                                JArray arra = (JArray)jobb["rows"];
                                if (arra.Count > 0)
                                {
                                    // Declared outside the loop, so a row whose storeType is not 1
                                    // to 5 keeps the previous row's label, and an empty one on the
                                    // first row.
                                    string storeType = string.Empty;
                                    for (int i = 0; i < arra.Count; i++)
                                    {
                                        if (arra[i]["storeType"].ToString() == "1")
                                        {
                                            storeType = "储值";
                                        }
                                        else if (arra[i]["storeType"].ToString() == "2")
                                        {
                                            storeType = "冲正";
                                        }
                                        else if (arra[i]["storeType"].ToString() == "3")
                                        {
                                            storeType = "消费";
                                        }
                                        else if (arra[i]["storeType"].ToString() == "4")
                                        {
                                            storeType = "退款";
                                        }
                                        else if (arra[i]["storeType"].ToString() == "5")
                                        {
                                            storeType = "退卡";
                                        }

                                        // A missing or empty lastUpdateAt falls back to the
                                        // current time; either way the date is formatted as
                                        // "yyyy.MM.dd HH:mm".
                                        string lastUpdateAt = Convert.ToDateTime((arra[i]["lastUpdateAt"].ToString() == "" || arra[i]["lastUpdateAt"] == null) ? DateTime.Now.ToString("yyyy.MM.dd HH:mm") : arra[i]["lastUpdateAt"].ToString()).ToString("yyyy.MM.dd HH:mm");
                                        // Empty amount fields are treated as 0 before conversion
                                        // to decimal.
                                        decimal vipStore = Convert.ToDecimal((arra[i]["vipStore"].ToString() == "" || arra[i]["vipStore"] == null) ? "0" : arra[i]["vipStore"].ToString());
                                        decimal payAmount = Convert.ToDecimal((arra[i]["payAmount"].ToString() == "" || arra[i]["payAmount"] == null) ? "0" : arra[i]["payAmount"].ToString());
                                        decimal giftAmount = Convert.ToDecimal((arra[i]["giftAmount"].ToString() == "" || arra[i]["giftAmount"] == null) ? "0" : arra[i]["giftAmount"].ToString());
                                        decimal storeAmount = Convert.ToDecimal((arra[i]["vipOperStore"].ToString() == "" || arra[i]["vipOperStore"] == null) ? "0" : arra[i]["vipOperStore"].ToString());
                                        string payType = arra[i]["payType"].ToString();

                                        // Cash is the default when payType is outside 1 to 7 or
                                        // when paymentId is not found in PayInfoList.
                                        string paymentName = "现金";

                                        var paymentId = (string)arra[i]["paymentId"];

                                        // With no paymentId, or "0", the name comes from the
                                        // payType code; otherwise it is looked up by id in the
                                        // configured payment list.
                                        if (string.IsNullOrEmpty(paymentId) || paymentId == "0")//这里排除查空值及未0
                                        {
                                            if (payType == "1")
                                            {
                                                paymentName = "现金";
                                            }
                                            else if (payType == "2")
                                            {
                                                paymentName = "银行卡";
                                            }
                                            else if (payType == "3")
                                            {
                                                paymentName = "支付宝";
                                            }
                                            else if (payType == "4")
                                            {
                                                paymentName = "微信";
                                            }
                                            else if (payType == "5")
                                            {
                                                paymentName = "惠支付";
                                            }
                                            else if (payType == "6")
                                            {
                                                paymentName = "其他";
                                            }
                                            else if (payType == "7")
                                            {
                                                paymentName = "储值";
                                            }
                                        }
                                        else if (CurrUserLogin.CurrReadAllOpt.PayInfoList.Where(p => p.id.ToString() == paymentId).FirstOrDefault() != null)
                                        {
                                            paymentName = CurrUserLogin.CurrReadAllOpt.PayInfoList.Where(p => p.id.ToString() == paymentId).FirstOrDefault().paymentname;
                                        }


                                        // Title wraps the operation label, for example "(会员储值凭据)"
                                        // for storeType 1.
                                        string title = "(会员" + storeType + "凭据)";

                                        // The third amount is storeAmount minus payAmount and
                                        // giftAmount, floored at 0: 150 − 100 − 30 gives 20, while
                                        // 100 − 100 − 30 gives −30 and is printed as 0.
                                        vipPrint2.VipPrintTotalNew((string)cardno, payAmount, (storeAmount - payAmount - giftAmount) < 0 ? 0 : (storeAmount - payAmount - giftAmount), vipStore, paymentName, false, null, true, lastUpdateAt, giftAmount, title,null,"","");
                                        // The first row goes to printPreview1 and every later row
                                        // overwrites printPreview2, so with three rows
                                        // printPreview2 ends up showing the third.
                                        if (i == 0)
                                        {
                                            printPreview1.ps = PosPreviewPrint.ps;   
                                        }
                                        else
                                        {
                                            printPreview2.ps = PosPreviewPrint.ps;
                                        }
 
                                    }
                                }
                            }
                        }
                        // Labels are filled only for a found member; otherwise the "未检测到信息" dialog
                        // appears when a card number was entered.
                        if (_posMember != null && !_posMember.id.Equals(0))
                        {
                            
                            PosMemberBC pmb = new PosMemberBC();
                            // The grade comes from PosMemberBC and may be null; then the deposit
                            // shows "0" and the member type is empty.
                            PosMemberGrade pmg = pmb.GetPosMemberGrade(_posMember.gradeid);
                            txtName.Text = _posMember.vipname;
                            // Sex 1 shows 男, 2 shows 女, and any other value leaves the label
                            // blank.
                            txtSex.Text = _posMember.sex.ToString()=="1"?"男":(_posMember.sex.ToString() == "2"?"女":"");
                            txtStore.Text = _posMember.vipstore.ToString();
                            txtScore.Text = _posMember.remainingscore.ToString();
                            txtMemo.Text = _posMember.memo;
                            // Status and toggle state are set only with a card number present;
                            // without one the state reads "未开卡", which the operation buttons then
                            // reject as not normal.
                            if (!string.IsNullOrEmpty(txtCode.Text))
                            {
                                // Statuses 0, 1 and 2 set the label, the toggle caption and Tag;
                                // any other value leaves txtState and Tag unchanged.
                                if (_posMember.status == 0)
                                {
                                    txtState.Text = "正常";
                                    btnDiscontinue.BtnText = "会员停用";
                                    btnDiscontinue.Tag = 0;
                                }
                                else if (_posMember.status == 1)
                                {
                                    txtState.Text = "停用";
                                    btnDiscontinue.BtnText = "会员启用";
                                    btnDiscontinue.Tag = 1;
                                }
                                else if (_posMember.status == 2)
                                {
                                    txtState.Text = "挂失";
                                    btnDiscontinue.BtnText = "会员启用";
                                    btnDiscontinue.Tag = 2;
                                }
                                // The deposit label shows the grade's memo field.
                                txtDipost.Text = pmg!=null? pmg.memo:"0";
                            }
                            else
                            {
                                txtState.Text = "未开卡";
                            }
                            txtStyle.Text = pmg != null ? pmg.gradename : "";
                            ShowData();
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(txtCode.Text))
                            {
                                string str = "未检测到信息！";
                                using (FrmNewConfirmDialog mbWindows = new FrmNewConfirmDialog(true, true, false))
                                {
                                    mbWindows.SetInit(str, false, false);
                                    mbWindows.ShowDialog(FindForm());
                                }
                            }
                            
                        }
                    }));
                    // ClearData hid the previews beforehand; each is shown only if the delegate
                    // left it with receipt lines.
                    if (printPreview1.ps != null && printPreview1.ps.Count > 0)
                    {
                        printPreview1.CurrColor = Color.White;
                        printPreview1.Visible = true;
                    }
                    if (printPreview2.ps != null && printPreview2.ps.Count > 0)
                    {
                        printPreview2.CurrColor = Color.White;
                        printPreview2.Visible = true;
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged and the display is left in whatever state the delegate
                    // reached.
                    _log.Error("ReRreshMsg 发生错误", ex);
                    return;
                }
            }
        }

        /// <summary>
        /// 积分调整按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPointsAdjustment_Click(object sender, EventArgs e)
        {
            // Checks run in order: card number, cashier right, loaded details, normal state.
            if (string.IsNullOrEmpty(txtCode.Text))
            {
                string str = "请读卡后操作！";
                using (FrmNewConfirmDialog mbWindows = new FrmNewConfirmDialog(true, true, false))
                {
                    mbWindows.SetInit(str, false, false);
                    mbWindows.ShowDialog(FindForm());
                }
                return;
            }
            try
            {
                _log.Debug("点击了【积分调整】按钮");
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.jifentiaozheng, true, this.FindForm()))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作！");
                    return;
                }
                if (string.IsNullOrEmpty(txtState.Text))
                {
                    string str = "未检测到信息！";
                    using (FrmNewConfirmDialog mbWindows = new FrmNewConfirmDialog(true, true, false))
                    {
                        mbWindows.SetInit(str, false, false);
                        mbWindows.ShowDialog(FindForm());
                    }
                    return;
                }
                if (!txtState.Text.Equals("正常"))
                {
                    string str = "该会员已停用！";
                    using (FrmNewConfirmDialog mbWindows = new FrmNewConfirmDialog(true, true, false))
                    {
                        mbWindows.SetInit(str, false, false);
                        mbWindows.ShowDialog(FindForm());
                    }
                    return;
                }
                // Same isSuccess handshake as recharge: reset before the dialog, checked
                // afterwards to decide on a refresh, then reset again.
                CurrUserLogin.CurrReadAllOpt.CurVipCardNum.isSuccess = false;
                using (FrmNewMemberPointAdjust _iform = new FrmNewMemberPointAdjust(_posMember))
                {
                    _iform.ShowDialog(FindForm());
                }
                if (!String.IsNullOrEmpty(txtCode.Text) && CurrUserLogin.CurrReadAllOpt.CurVipCardNum.isSuccess)
                {
                    ReRreshMsg(false);
                }
                CurrUserLogin.CurrReadAllOpt.CurVipCardNum.isSuccess = false;
            }
            catch (Exception ex)
            {
                _log.Error("点击了【积分调整】按钮后发生异常", ex);
            }
            
        }

        /// <summary>
        /// 挂失补办按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReportLoss_Click(object sender, EventArgs e)
        {
            try
            {
                // Right, card number, loaded details and normal state are checked before the
                // cashier is asked for the replacement card number.
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.huiyuanbuka, true, this.FindForm()))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作");
                    return;
                }
                if (string.IsNullOrEmpty(txtCode.Text))
                {
                    string str = "请读卡后操作！";
                    using (FrmNewConfirmDialog mbWindows = new FrmNewConfirmDialog(true, true, false))
                    {
                        mbWindows.SetInit(str, false, false);
                        mbWindows.ShowDialog(FindForm());
                    }
                    txtCode.Focus();
                    return;
                }
                try
                {
                    if (string.IsNullOrEmpty(txtState.Text))
                    {
                        string str = "未检测到信息！";
                        using (FrmNewConfirmDialog mbWindows = new FrmNewConfirmDialog(true, true, false))
                        {
                            mbWindows.SetInit(str, false, false);
                            mbWindows.ShowDialog(FindForm());
                        }
                        return;
                    }
                    if (!txtState.Text.Equals("正常"))
                    {
                        string str = "该会员已停用！";
                        using (FrmNewConfirmDialog mbWindows = new FrmNewConfirmDialog(true, true, false))
                        {
                            mbWindows.SetInit(str, false, false);
                            mbWindows.ShowDialog(FindForm());
                        }
                        return;

                    }
                    _log.Debug("点击了【挂失补办】按钮");
                    using (NewCardNoPutIn CardNoPutIn = new NewCardNoPutIn())
                    {
                        if (CardNoPutIn.ShowDialog(FindForm()) == DialogResult.OK)
                        {
                            string sInPut = CardNoPutIn.Tag.ToString();
                            // Binds the new card number to the current member; only on success is
                            // the display cleared and DeleCard called with the member's idcode,
                            // the auth card and secret key, without its response being checked.
                            bool pd = HandleExistAndUserCardVip(_posMember, sInPut);
                            string result2 = "补卡成功！";
                            if (pd == false)
                            {
                                result2 = "补卡失败！";
                            }
                            else
                            {
                                txtCode.Text = "";
                                PosApi.DeleCard(_posMember.idcode, CurrUserLogin.AuthCard, CurrUserLogin.SecretKey);
                                ClearData();
                            }
                            using (FrmNewConfirmDialog mbWindows = new FrmNewConfirmDialog(true, true, false))
                            {
                                mbWindows.SetInit(result2, false, false);
                                mbWindows.ShowDialog(FindForm());
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("点击了【挂失补办】按钮后发生异常", ex);
                }
                txtCode.Focus();
            }
            catch (Exception ex)
            {
                _log.Error("点击了【挂失补办】按钮后发生异常", ex);
            }
            
        }

    
        /// <summary>
        /// Calls InitUserCard with the new card number and the member id; returns false with the
        /// server's Message shown when the response's Result key is not "SUCCESS", false on any
        /// exception, and true otherwise.
        /// </summary>
        public bool HandleExistAndUserCardVip(PosMember posmember, string sInPut)
        {
            try
            {

                string initCardResponse = PosApi.InitUserCard(sInPut, CurrUserLogin.AuthCard, posmember.id.ToString(), CurrUserLogin.SecretKey,"");
                JObject job = JsonUtil.JsonToJObject(initCardResponse);
                if ((string)job["Result"] != "SUCCESS")
                {
                    string wer = (string)job["Message"];
                    using (FrmNewConfirmDialog mbWindows2 = new FrmNewConfirmDialog(true, true, false))
                    {
                        mbWindows2.SetInit("会员卡初始失败:"+wer, false, false);
                        mbWindows2.ShowDialog(FindForm());
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {

                _log.Error("HandleExistAndUserCardVip 发生错误", ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 会员退款按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefund_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCode.Text))
            {
                string str = "请读卡后操作！";
                using (FrmNewConfirmDialog mbWindows = new FrmNewConfirmDialog(true, true, false))
                {
                    mbWindows.SetInit(str, false, false);
                    mbWindows.ShowDialog(FindForm());
                }
                txtCode.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtState.Text))
            {
                string str = "未检测到信息！";
                using (FrmNewConfirmDialog mbWindows = new FrmNewConfirmDialog(true, true, false))
                {
                    mbWindows.SetInit(str, false, false);
                    mbWindows.ShowDialog(FindForm());
                }
                return;
            }
            if (!txtState.Text.Equals("正常"))
            {
                string str = "该会员已停用！";
                using (FrmNewConfirmDialog mbWindows = new FrmNewConfirmDialog(true, true, false))
                {
                    mbWindows.SetInit(str, false, false);
                    mbWindows.ShowDialog(FindForm());
                }
                return;

            }
            // The shared flag is reset before the dialog so only this refund decides whether the
            // display is cleared afterwards; mode 1 selects refund.
            CurrUserLogin.CurrReadAllOpt.isClearData = false;
            using (FrmNewMemberRefundCard _iform = new FrmNewMemberRefundCard(1,_posMember))
            {
                _iform.ShowDialog(FindForm());
            }
            if (CurrUserLogin.CurrReadAllOpt.isClearData)
            {
                ClearData();
                txtCode.Text = "";                
                CurrUserLogin.CurrReadAllOpt.isClearData = false;
            }
            txtCode.Focus();
        }

        /// <summary>
        /// 补录卡面号 功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSupplementCardFaceNumber_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCode.Text))
            {
                string str = "请读卡后操作！";
                using (FrmNewConfirmDialog mbWindows = new FrmNewConfirmDialog(true, true, false))
                {
                    mbWindows.SetInit(str, false, false);
                    mbWindows.ShowDialog(FindForm());
                }
                txtCode.Focus();
                return;
            }
            try
            {
                if (string.IsNullOrEmpty(txtState.Text))
                {
                    string str = "未检测到信息！";
                    using (FrmNewConfirmDialog mbWindows = new FrmNewConfirmDialog(true, true, false))
                    {
                        mbWindows.SetInit(str, false, false);
                        mbWindows.ShowDialog(FindForm());
                    }
                    return;
                }
                if (!txtState.Text.Equals("正常"))
                {
                    string str = "该会员已停用！";
                    using (FrmNewConfirmDialog mbWindows = new FrmNewConfirmDialog(true, true, false))
                    {
                        mbWindows.SetInit(str, false, false);
                        mbWindows.ShowDialog(FindForm());
                    }
                    return;

                }
                _log.Debug("点击了【补录卡面号】按钮");
                // A member who already has a face number must first confirm the overwrite;
                // anything but OK ends the click.
                if (_posMember != null && !string.IsNullOrEmpty(_posMember.cardFaceNum)) 
                {
                    using (FrmNewConfirmDialog _iform = new FrmNewConfirmDialog(true, true, false))
                    {
                        _iform.SetInit("是否确认为该会员重新录入卡面号，录入后原卡面号将无法使用，是否录入？", "提示", "确定", "取消", true, false, false, false, 10);
                        if (_iform.ShowDialog(FindForm()) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                using (NewCardNoPutIn CardNoPutIn = new NewCardNoPutIn())
                {
                    // Reuses the card-number input dialog with a different title.
                    CardNoPutIn.Text = "请输入卡面号";
                    if (CardNoPutIn.ShowDialog(FindForm()) == DialogResult.OK)
                    {
                        string cardFaceNum = CardNoPutIn.Tag.ToString();
                        // Sends vipid from the last GetVipInfo rather than _posMember.id; on
                        // failure the server's Message is shown and the display kept.
                        JObject job = JsonUtil.JsonToJObject(PosApi.UpdateCardFaceNum(vipid, CurrUserLogin.SecretKey, cardFaceNum));
                        if ((string)job["Result"] != "SUCCESS")
                        {
                            string wer = (string)job["Message"];
                            using (FrmNewConfirmDialog mbWindows2 = new FrmNewConfirmDialog(true, true, false))
                            {
                                mbWindows2.SetInit("补录卡面:" + wer, false, false);
                                mbWindows2.ShowDialog(FindForm());
                            }
                            return;
                        }

                        string result2 = "卡面号补录成功";
                        using (FrmNewConfirmDialog mbWindows2 = new FrmNewConfirmDialog(true, true, false))
                        {
                            mbWindows2.SetInit(result2, false, false);
                            mbWindows2.ShowDialog(FindForm());
                        }
                        // On success the card and display are cleared, so the member must be read
                        // again to see the new value.
                        txtCode.Text = "";
                        ClearData();
                    }

                }
                
            }
            catch (Exception ex)
            {
                _log.Error("点击了【挂失补办】按钮后发生异常", ex);
            }
            txtCode.Focus();
        }

       /// <summary>
       /// 当输入框文本为从中删除字符时，需触发的事件
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            // Any change that leaves the box empty, by deletion or by GetNo writing an empty
            // value, clears the display; non-empty text does not start a lookup.
            if (string.IsNullOrEmpty(txtCode.Text))
            {
                ClearData();
            }
        }

        /// <summary>
        /// 按下回车键时，会员资料入口，开始查询信息资料
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter behaves like the read-card button, and SelectAll makes the next scan replace
            // the old number.
            if (e.KeyCode == Keys.Enter)
            {
                btnReadCard_Click(btnReadCard, EventArgs.Empty);
                txtCode.SelectAll();
            }
        }

        private void FrmNewMemberManage_Load(object sender, EventArgs e)
        {
            _log.Debug($"Form Load, Parent={(Parent == null ? "NULL" : Parent.GetType().ToString())}");
            // The card box gets focus on load, so input goes there first.
            ActiveControl = txtCode;
        }

        /// <summary>
        /// Maps the CtlName strings set in the designer to their handlers; buttons whose CtlName is
        /// null (refund, report loss, supplement card face number) have no case, and unmatched
        /// names do nothing.
        /// </summary>
        public void ShotcutClick(string controlname)
        {
            switch (controlname)
            {
                case "kawuxinzenghuiyuan":
                    btnNewMember_Click(this, EventArgs.Empty);
                    break;
                case "kawuhuiyuantingyong":
                    btnDiscontinue_Click(this, EventArgs.Empty);
                    break;
                case "kawujifentiaozheng":
                    btnPointsAdjustment_Click(this, EventArgs.Empty);
                    break;
                case "kawuchuzhichaxun":
                    btnStoredValueQuery_Click(this, EventArgs.Empty);
                    break;
                case "kawuduka":                    
                    btnReadCard_Click(this, EventArgs.Empty);
                    break;
                case "kawuchongzhi":
                    btnRecharge_Click(this, EventArgs.Empty);
                    break;
                case "kawutuika":
                    metroButton2_Click(this, EventArgs.Empty);
                    break;
            }
        }

        internal void RefreshBtnShortKeyInfo()
        {
            // Assigns each top-panel button's CtlName, and the read-card button's, to itself,
            // which runs the BtnEx setter again with the current name.
            pnlTop.Controls.OfType<BtnEx>().ToList().ForEach(x => { x.CtlName = x.CtlName; });
            btnReadCard.CtlName = btnReadCard.CtlName;
        }
    }
}
