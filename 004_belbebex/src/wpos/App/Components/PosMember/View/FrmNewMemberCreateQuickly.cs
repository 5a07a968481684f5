/*
 * Collects card number, name, phone, grade, face number and memo for a new member and registers
 * the member through PosApi, optionally binding a physical card. The OK handler runs as a staged
 * sequence tracked in _currCreatVipStage: check that the card is unused, save the member on the
 * server (or, when the phone already belongs to a member, move that member onto the new card),
 * initialise the physical card, then copy the member into the local store. The stage and the
 * server's save response stay in fields between clicks, so a retry after a failed card
 * initialisation resumes without saving the member again. The form also toggles an on-screen
 * keyboard whose expanded state is kept in the shared login options.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.Helper;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;

namespace belbebex.wpos.App.Components.PosMember.View
{
    using PosMember = belbebex.pos.model.cashierdb.table.PosMember;
    /// <summary>
    /// 快速会员制卡
    /// </summary>
    public partial class FrmNewMemberCreateQuickly : BaseCornerDialog
    {
        /// <summary>
        /// Created in the Load handler; OK relies on Load having run before it inserts members
        /// locally.
        /// </summary>
        private PosMemberBC _posMemberBc;
        private List<PosMemberGrade> _posMemberGrades;

        private static readonly log4net.ILog _log =
            log4net.LogManager.GetLogger(typeof (FrmNewMemberCreateQuickly));

        /// <summary>
        /// Raw response of the last SaveVip call. It is kept across clicks so that a retry at stage
        /// 2 can reuse the created member's data; it is cleared only after a full success.
        /// </summary>
        private string _json = "";
        /// <summary>
        /// Filled only by the password dialog; stays empty if the cashier never sets a password,
        /// and that empty value is sent to SaveVip and UpdateVip.
        /// </summary>
        private string _vipPwd = string.Empty;

        /// <summary>
        /// Chooses the physical-card path: card verification, card initialisation and the card swap
        /// for an existing phone all run only when this is true.
        /// </summary>
        private readonly bool _isUserCard;
        /// <summary>
        /// 0 means the card has not been checked yet, 1 means it passed, 2 means the server saved
        /// the member, 3 means the card is initialised. After success it returns to 0; on failure
        /// it keeps its value, so the next OK click resumes from that point.
        /// </summary>
        private int _currCreatVipStage;
        private long _vipId;
        /// <summary>
        /// Created only in the card-swap branch, right before its first use.
        /// </summary>
        private PosConfigBC _posConfigBc;

        public FrmNewMemberCreateQuickly(string vipCode, bool isUserCard)
        {
            InitializeComponent();
            // This is a static Control property, so setting it here affects every control in the
            // process, not only this form.
            CheckForIllegalCrossThreadCalls = true;
            // The caller can pre-fill the card number, for example from a card that was just
            // swiped.
            metrotbNum.Text = vipCode;
            _isUserCard = isUserCard;
            // IsHandleCreated is checked first because reading Handle would force the window
            // handle to be created inside the constructor.
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, IsHandleCreated ? Handle.ToString() : "0");
        }

        private void FrmNewMemberCreateQuickly_Load(object sender, EventArgs e)
        {
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}", DateTime.Now, Handle.ToString(),
                Owner == null ? "NULL" : Owner.GetType().ToString());
            // Restores the keyboard to the expanded or collapsed state that was last saved in the
            // shared options.
            FoldUpKeyBoard(CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpandKeyBoardAll);
            _posMemberBc = new PosMemberBC();
            _posMemberGrades = _posMemberBc.GetPosMemberGrades();
            // The grades list is bound as the data source, so each SelectedItem is a
            // PosMemberGrade; the OK handler casts it back to read the grade id.
            metrocboClass.DataSource = _posMemberGrades;
            metrocboClass.DisplayMember = "gradename";
            metrocboClass.ValueMember = "id";
        }

        //卡号，电话格式验证
        private void btnOK_Click_1(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(metrotbNum.Text.Trim()))
            {
                // Only the first character is checked; it must be a digit, an upper-case letter or
                // a lower-case letter. For example "A-12" passes, while "#123" is rejected.
                char[] sVipCode = metrotbNum.Text.Trim().ToCharArray();
                if (sVipCode[0] < '0' || sVipCode[0] > '9')
                {
                    if (sVipCode[0] < 'A' || sVipCode[0] > 'Z')
                    {
                        if (sVipCode[0] < 'a' || sVipCode[0] > 'z')
                        {
                            string sMsg = "当前录入实体卡卡号前存在非法字符，请重新输入";
                            FrmHelper.ShowOkDialog(this, sMsg);
                            return;
                        }
                    }
                }
            }
            else
            {
                FrmHelper.ShowOkDialog(this, "会员卡号不能为空");
                btnOK.Enabled = true;
                metrotbNum.Focus();
                return;
            }
            // The name is not trimmed here, so a name made only of spaces passes this check.
            if (string.IsNullOrEmpty(transparentTextBox1.Text))
            {
                FrmHelper.ShowOkDialog(this, "会员姓名不能为空");
                btnOK.Enabled = true;
                return;
            }
            if (string.IsNullOrEmpty(metrotbNum.Text.Trim()))
            {
                if (string.IsNullOrEmpty(metrotbTel.Text))
                {
                    FrmHelper.ShowOkDialog(this, "无卡会员，手机号为必填项");
                    btnOK.Enabled = true;
                    return;
                }
            }
            if(!string.IsNullOrEmpty(metrotbTel.Text))
            {
                // A phone number is optional, but when one is given its trimmed length must be
                // exactly 11. For example "1380013800" has 10 digits and is rejected.
                if (metrotbTel.Text.Trim().Length != 11)
                {
                    FrmHelper.ShowOkDialog(this, "手机号当前输入不合法");
                    btnOK.Enabled = true;
                    return;
                }
            }
            
            // Exactly 100 characters is accepted; 101 is rejected.
            if (metroMemo.Text.Length > 100)
            {
                FrmHelper.ShowOkDialog(this, "备注不能超过100个字符");
                btnOK.Enabled = true;
                return;
            }
            object oMemberGrade = metrocboClass.SelectedItem;
            // Stays 0 when no grade is selected, and 0 is then sent to the server as the grade id.
            int sGradeId = 0;
            if (oMemberGrade != null)
            {
                sGradeId = ((PosMemberGrade) oMemberGrade).id;
            }
            try
            {
                if (_currCreatVipStage == 0)
                {
                    if (_isUserCard)
                    {
                        // The card is checked only at stage 0. If the server reports SUCCESS for
                        // this code, the card already belongs to someone, so creation stops here.
                        JObject joresult =
                            JsonUtil.JsonToJObject(PosApi.VerifyUserCard(metrotbNum.Text.Trim(),
                                CurrUserLogin.SecretKey));
                        // Both key casings are accepted because JObject lookups are
                        // case-sensitive.
                        if ("SUCCESS".Equals((string) joresult["Result"]) ||
                            "SUCCESS".Equals((string) joresult["result"]))
                        {
                            FrmHelper.ShowOkDialog(this, "该会员卡号已存在！请使用空卡创建新会员！");
                            btnOK.Enabled = true;
                            return;
                        }
                    }
                    _currCreatVipStage = 1;
                    _log.Debug("当前会员快速办卡阶段：完成实体卡创建");
                }

                if (_currCreatVipStage == 1)
                {
                    // Looks the phone number up on the server to decide between creating a new
                    // member and taking over an existing one.
                    PosMember posMember = CheckVipExist(metrotbTel.Text.Trim());
                    if (posMember == null)
                    {
                        _json = PosApi.SaveVip(sGradeId,
                            transparentTextBox1.Text, 1,
                            "", metrotbTel.Text, "",
                            0, CurrUserLogin.CurrentUserRight.CashierName,
                            _vipPwd, "", metroMemo.Text, txtFaceNum.Text.Trim());
                    }
                    else
                    {
                        FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true)
                        {
                            TopMost = true
                        };

                        // When the phone is already registered, no new member is saved. On
                        // confirmation with a physical card, the existing member is moved onto the
                        // new card. In every case this branch returns without reaching the stage-2
                        // code.
                        frmNewConfirmDialog.SetInit("该电话已被注册,是否注销原卡补办本卡！", "提示", "确定", "取消", true, false, false, false, 10);
                        DialogResult result = frmNewConfirmDialog.ShowDialog(this);
                        frmNewConfirmDialog.Dispose();
                        if (result == DialogResult.OK)
                        {
                            if (_isUserCard)
                            {
                                _posConfigBc = new PosConfigBC();
                                // Asks whether the existing member already holds a card. If so,
                                // that card is deleted and recorded locally with flag 0, and the
                                // member's grade, password, memo and face number are updated; the
                                // name, sex, birthday, phone and email are kept unchanged.
                                JObject joresult =
                                    JsonUtil.JsonToJObject(PosApi.checkCard(posMember.id, CurrUserLogin.SecretKey));
                                if ("SUCCESS".Equals((string) joresult["Result"]) ||
                                    "SUCCESS".Equals((string) joresult["result"]))
                                {
                                    // The Card field holds a JSON string, so it has to be parsed a
                                    // second time to read the card code.
                                    string sCardCode =
                                        (string) JsonUtil.JsonToJObject((string) joresult["Card"])["code"];
                                    PosApi.DeleCard(sCardCode,
                                        CurrUserLogin.AuthCard, CurrUserLogin.SecretKey);
                                    _posConfigBc.SaveCardInfo(sCardCode, metrotbTel.Text.Trim(), 0);
                                    // sex.Value throws if the existing member has no sex stored;
                                    // the outer catch then shows the retry message.
                                    PosApi.UpdateVip(posMember.id, sGradeId,
                                        posMember.vipname, posMember.sex.Value, posMember.birthday,
                                        posMember.phone1, posMember.email, 0,
                                        CurrUserLogin.CurrentUserRight.CashierName,
                                        _vipPwd, metroMemo.Text, txtFaceNum.Text.Trim());
                                    HandleExistAndUserCardVip(posMember);
                                    // HandleExistAndUserCardVip sets DialogResult to OK only when
                                    // the card initialisation succeeded, so the new card is
                                    // recorded locally with flag 1 only in that case.
                                    if (DialogResult == DialogResult.OK)
                                        _posConfigBc.SaveCardInfo(metrotbNum.Text.Trim(), metrotbTel.Text.Trim(), 1);
                                }
                                else
                                {
                                    HandleExistAndUserCardVip(posMember);
                                    if (DialogResult == DialogResult.OK)
                                        _posConfigBc.SaveCardInfo(metrotbNum.Text.Trim(), metrotbTel.Text.Trim(), 1);
                                }
                            }
                        }
                        return;
                    }
                }

                JObject jo = JsonUtil.JsonToJObject(_json);
                // Only the lower-case "result" key is read from the SaveVip response. At stage 2
                // this still parses the saved _json, which lets a retry skip the save step.
                if ("SUCCESS".Equals((string) jo["result"]))
                {
                    _currCreatVipStage = 2;
                    _log.Debug("当前会员快速办卡阶段：完成会员信息创建");
                    if (_currCreatVipStage == 2)
                    {
                        var data = (JObject) jo["data"];
                        _vipId = PosConvert.GetValueByObjLong(data, "id");
                        if (_isUserCard)
                        {
                            JObject joResult =
                                JsonUtil.JsonToJObject(PosApi.InitUserCard(metrotbNum.Text.Trim(),
                                    CurrUserLogin.AuthCard, _vipId.ToString(),
                                    CurrUserLogin.SecretKey, txtFaceNum.Text.Trim()));
                            // If the card fails to initialise, the stage stays at 2, so pressing
                            // OK again retries only the card initialisation for the same _vipId.
                            if ((string) joResult["Result"] != "SUCCESS")
                            {
                                btnOK.Enabled = true;
                                FrmHelper.ShowOkDialog(this, "会员卡初始失败");
                                return;
                            }
                        }

                        // Setting DialogResult on a modal form closes it once this handler
                        // returns, so the local insert below runs just before the form closes.
                        DialogResult = DialogResult.OK;
                        _currCreatVipStage = 3;
                        // The member is fetched again by phone so that the local copy matches the
                        // server record. If that lookup finds nothing, the local copy is built
                        // from the data returned by SaveVip.
                        PosMember posMember = CheckVipExist(metrotbTel.Text.Trim());
                        if (posMember != null)
                        {
                            // Each local row receives a new GUID as its localid.
                            posMember.localid = Guid.NewGuid().ToString();
                            _posMemberBc.InsertMember(posMember);
                        }
                        else
                        {
                            PosMember posMemberNew =
                                DowloadBaseData.JsonToPosMember((JObject) jo["data"]);
                            posMemberNew.localid = Guid.NewGuid().ToString();
                            _posMemberBc.InsertMember(posMemberNew);
                        }
                        _log.Debug("当前会员快速办卡阶段：完成实体卡创建【有无实体卡：" + _isUserCard + "】");
                        // Resets all carried-over state so that the next member starts from card
                        // verification.
                        _currCreatVipStage = 0;
                        _json = "";
                        _vipId = 0;
                        _log.Debug("当前会员快速办卡阶段：完成创建会员流程【状态初始化为0】");
                    }
                }
                else
                {
                    btnOK.Enabled = true;
                    FrmHelper.ShowOkDialog(this, "会员新增失败");
                }
            }
            catch (Exception ex)
            {
                _log.Error("btnOK_Click_1 异常", ex);
                btnOK.Enabled = true;
                // Whatever stage was reached before the exception is kept, so the next click
                // resumes from that stage.
                FrmHelper.ShowOkDialog(this, "请重新刷会员卡新建会员");
                return;
            }
        }

        //新增实卡和电话存在 大致做了一个判断工作
        private void HandleExistAndUserCardVip(PosMember posmember)
        {
            try
            {
                // Binds the new physical card to the existing member's id, not to a newly created
                // member.
                JObject joResult = JsonUtil.JsonToJObject(
                    PosApi.InitUserCard(metrotbNum.Text.Trim(), CurrUserLogin.AuthCard, posmember.id.ToString(),
                        CurrUserLogin.SecretKey, txtFaceNum.Text.Trim()));
                if ((string) joResult["Result"] != "SUCCESS")
                {
                    string sErrorMsg = (string) joResult["Message"];
                    btnOK.Enabled = true;
                    FrmHelper.ShowOkDialog(this, "会员卡初始失败:" + sErrorMsg);
                    return;
                }
                // This value is the success signal that the caller reads right after the call
                // returns.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                btnOK.Enabled = true;
                // Exceptions are handled here, so the caller sees only that DialogResult was not
                // set to OK.
                FrmHelper.ShowOkDialog(this, ex.Message);
            }
        }

        private PosMember CheckVipExist(string sVipCode)
        {
            // Despite the parameter name, the caller passes the phone number. A member is returned
            // only when the response's lower-case "result" is SUCCESS; any other result returns
            // null.
            JObject jo = JsonUtil.JsonToJObject(PosApi.FindVipByCondition(sVipCode));
            if ("SUCCESS".Equals((string) jo["result"]))
            {
                return DowloadBaseData.JsonToPosMember((JObject) jo["data"]);
            }
            return null;
        }


        private void btnSetPwd_Click(object sender, EventArgs e)
        {
            using (FrmNewMemberSetPwd frmsetpwd = new FrmNewMemberSetPwd(false, null, false)
            {
                TopMost = true
            })
            {
                if (frmsetpwd.ShowDialog(this) == DialogResult.OK)
                {
                    _vipPwd = frmsetpwd.FirstPwd;
                    btnSetPwd.BtnText = "已设置密码";
                    // Once a password is accepted, the button is disabled, so the password cannot
                    // be changed again on this form.
                    btnSetPwd.Enabled = false;
                }
            }
        }


        private void FrmNewMemberCreateQuickly_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is enabled on the form, so these keys reach the form before the focused
            // control; Escape closes the form with Cancel.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Enter runs exactly the same validation and staged save as clicking OK.
                btnOK_Click_1(sender, EventArgs.Empty);
            }
        }

        private void FoldUpKeyBoard(bool isExpand)
        {
            // Drawing of pnlBody is suspended while the sizes and visibility change, and resumed
            // at the end.
            ControlHelper.ForbidRedrawing(pnlBody, true);
            if (isExpand)
            {
                // Expanded form: 618 high with a 488 body that shows the keyboard. Collapsed form:
                // 382 high with a 250 body, the same height as the input panel pnlBodyTop, so only
                // the fields remain visible.
                Height = 618;
                pnlBody.Height = 488;
                pnlKeyBoard.Visible = true;
                keyBoardAll1.Visible = true;
                // The state is written back to the shared options so that the next form that is
                // opened starts in the same state.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpandKeyBoardAll = true;
            }
            else
            {
                keyBoardAll1.Visible = false;
                pnlKeyBoard.Visible = false;
                Height = 382;
                pnlBody.Height = 250;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpandKeyBoardAll = false;
            }
            ControlHelper.ForbidRedrawing(pnlBody, false);
        }

        private void keyBoardAll1_FoldUpClick(object sender, EventArgs e)
        {
            // The toggle is based on the stored option, not on the control's visibility. This
            // handler serves both the keyboard button and the keyboard's own fold-up event.
            FoldUpKeyBoard(!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpandKeyBoardAll);
            //停靠底部合适位置
            this.ResizeForm();
            this.Refresh();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // Adds WS_EX_COMPOSITED, which makes Windows paint the window and all its children
                // double-buffered to reduce flicker when the layout changes.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
    }
}
