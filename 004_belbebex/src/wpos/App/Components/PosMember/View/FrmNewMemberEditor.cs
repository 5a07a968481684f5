/*
 * Edits an existing member in a modal dialog and sends the changes to the back end through PosApi.
 * PosMember must be set before the form loads, because the Load handler restores the on-screen
 * keyboard state and then SetInit copies the member, grade, password state and tags into the
 * controls. Sex, password and tag choices live in the fields _sex, vipPwd and labelList instead of
 * being read back from controls. btnOK_Click combines them with the text boxes to call UpdateVip
 * and then updateMemberLabel. After a successful save whose grade exists locally, the rebuilt
 * PosMemberUtil is handed back through Tag with DialogResult OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosTrade;
using static belbebex.wpos.App.Components.PosTrade.CurrUserLogin;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.pos.utils;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosWeb;
using log4net;
using belbebex.wpos.App.POS.PosMember;
using belbebex.core.mvc.extension;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;

namespace belbebex.wpos.App.Components.PosMember.View
{
    public partial class FrmNewMemberEditor : BaseCornerDialog
    {
        /// <summary>
        /// Sex code sent to UpdateVip: 1 for the male button, 2 for the female button. SetInit maps
        /// a null or any non-2 stored value to 1.
        /// </summary>
        private int _sex = 1;

        /// <summary>
        /// Grades read from the local store in SetInit and bound to txtClass, so SelectedItem is
        /// always one of these PosMemberGrade objects.
        /// </summary>
        private List<PosMemberGrade> _posMemberGrades;

        private PosMemberBC _posMemberBc;

        /// <summary>
        /// Id of the member being edited, copied from PosMember in SetInit. UpdateVip,
        /// updateMemberLabel, QryVipById and the password reset all use it.
        /// </summary>
        private long id;

        /// <summary>
        /// Member shown for editing. It is read only in SetInit, and btnOK_Click falls back to its
        /// posMember when the server returns no usable member data.
        /// </summary>
        public PosMemberUtil PosMember;

        /// <summary>
        /// Payment password sent with UpdateVip. An empty string means none was entered. It is
        /// filled from the existing password, from the set-password dialog, and emptied again by a
        /// successful reset.
        /// </summary>
        private string vipPwd = "";

        /// <summary>
        /// Chosen tags keyed by tag group id, with the label id as value. The instance is readonly
        /// and is refilled in place by VipTag_BtnClick, so the same dictionary is also passed to
        /// the tag picker.
        /// </summary>
        private readonly Dictionary<string, string> labelList = new Dictionary<string, string>();
        /// <summary>
        /// Holds the member's current label names, not ids: InitMemberTag compares these entries
        /// with each label's labelName.
        /// </summary>
        List<string> labeIDList = new List<string>();

        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewMemberEditor));

        /// <summary>
        /// 修改前手机号
        /// </summary>
        private string currTel = string.Empty;

        /// <summary>
        /// Builds the controls first so that keyBoardAll1 exists before its theme is set from
        /// themeInfo. The handle is logged as 0 when it has not been created yet.
        /// </summary>
        public FrmNewMemberEditor()
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;
            _posMemberBc = new PosMemberBC();
            keyBoardAll1.ThemeColor = ThemeHelper.Str2ThemeColorEnum(themeInfo.ThemeColor);
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, IsHandleCreated ? this.Handle.ToString() : "0");
        }


        /// <summary>
        /// 赋值
        /// </summary>
        private void SetInit()
        {
            // The handler is detached while fields are filled, so that loading phone1 does not run
            // the phone-change privilege check and revert or warn.
            txtTel.TextBoxExChanged -= txtTel_TextBoxExChanged;
            if (PosMember != null)
            {
                txtCode.Text = PosMember.posMember.idcode;
                txtName.Text = PosMember.posMember.vipname;
                if (2 == (PosMember.posMember.sex ?? 1))
                {
                    _sex = 2;
                    btnfemale.IsChecked = true;
                    btnmale.IsChecked = false;
                }
                else
                {
                    _sex = 1;
                    btnmale.IsChecked = true;
                    btnfemale.IsChecked = false;
                }
                dateBirthDay.Text = PosMember.posMember.birthday;
                txtTel.Text = PosMember.posMember.phone1;
                txtEmail.Text = PosMember.posMember.email;
                txtMemo.Text = PosMember.posMember.memo;
                // posMemberLable is a comma-separated list of label names. For example "VIP,Old"
                // gives ["VIP","Old"], and InitMemberTag matches these by name.
                labeIDList=PosMember.posMemberLable.Split(',').ToList();
                InitMemberTag();
                id = PosMember.posMember.id;
                // Saved so txtTel_TextBoxExChanged can restore the original number when the
                // cashier may not change it.
                currTel = PosMember.posMember.phone1;
                // 已经设置密码的，不再显示
                if (!string.IsNullOrWhiteSpace(PosMember.MemberPassword))
                {
                    // An existing password is carried into vipPwd so UpdateVip resends it. The set
                    // button stays disabled until the password is cleared.
                    vipPwd = PosMember.MemberPassword;
                    btnSetPwd.BtnText = "已设置密码"; btnSetPwd.Enabled = false;
                }
                //会员编码
                txtFaceNum.Text = PosMember.posMember.cardFaceNum;
                // Display and value members are set before DataSource, so the bound grades show
                // gradename. The selection is matched by gradecode and stays null when no local
                // grade matches, which btnOK_Click rejects.
                txtClass.DisplayMember = "gradename";
                txtClass.ValueMember = "id";
                _posMemberGrades = _posMemberBc.GetPosMemberGradesFromLocal();
                txtClass.DataSource = _posMemberGrades;
                txtClass.SelectedItem = _posMemberGrades.Where(p => p.gradecode.Equals(PosMember.posMemberGrade.gradecode)).FirstOrDefault();

                //会员注册操作
                if (CurrSaleTradeInfo.VipID == 0)
                {
                    txtClass.Enabled = true;
                }
                else
                {
                    txtClass.Enabled = false;
                    txtClass.BackColor = Color.White;
                }

            }
            txtTel.TextBoxExChanged += txtTel_TextBoxExChanged;
        }

        private void FrmNewMemberEditor_Load(object sender, EventArgs e)
        {
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}"
                , DateTime.Now, this.Handle.ToString(), Owner == null ? "NULL" : Owner.GetType().ToString());
            // Restores the keyboard expansion saved globally by the previous dialog before the
            // fields are filled.
            FoldUpKeyBoard(CurrReadAllOpt.PosOptPrm.IsExpandKeyBoardAll);
            SetInit();
        }


        /// <summary>
        /// 设置密码
        /// </summary>
        private void btnSetPwd_Click(object sender, EventArgs e)
        {
            // Opens the password dialog modally. FirstPwd is read before the using block disposes
            // the dialog.
            using (FrmNewMemberSetPwd frmMemberSetPwd = new FrmNewMemberSetPwd(false))
            {
                if (DialogResult.OK == frmMemberSetPwd.ShowDialog(this))
                {
                    vipPwd = frmMemberSetPwd.FirstPwd;
                    btnSetPwd.BtnText = "已设置密码"; btnSetPwd.Enabled = false;
                }
            }

        }


        /// <summary>
        /// 确认
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //验证数据合法性
            #region 数据验证

            if (txtName.Text.Length > 30)
            {
                FrmHelper.ShowOkDialog(this, "会员姓名不能超过 30 个字符", false);
                return;
            }

            // A null grade also covers an empty local grade list, so nothing is sent until grade
            // data has been downloaded.
            var gradeInfo = txtClass.SelectedItem;
            FrmNewConfirmDialog vfrm = new FrmNewConfirmDialog();
            if (gradeInfo == null)
            {
                vfrm.SetInit("未获取到会员类型，请数据更新后重试", false);
                vfrm.ShowDialog(this);
                return;
            }
            var idgradeid = ((PosMemberGrade)gradeInfo).id;
#endregion

            // The birthday is sent as text in the form "yyyy-MM-dd HH:mm:ss". The face number is
            // trimmed, while name, phone, email and memo are sent as typed.
            JObject apiResult = JsonUtil.JsonToJObject(PosApi.UpdateVip(id, idgradeid, txtName.Text, _sex, dateBirthDay.Value.ToString("yyyy-MM-dd HH:mm:ss"),
                    txtTel.Text, txtEmail.Text, 0, CurrentUserRight.CashierName, vipPwd, txtMemo.Text, txtFaceNum.Text.Trim()));
            if ("SUCCESS".Equals((string)apiResult["result"]))
            { 
                // Tag values are joined with commas in dictionary order, e.g. {g1:"7", g2:"9"}
                // gives "7,9". The matching label names become posMemberLable of the returned member
                // (empty string when no tags are chosen), and the label API is called on every save.
                string labeusername = "";
                //更改会员标签
                if (labelList.Count > 0)
                {

                    int i = 0;
                    foreach (var v in labelList)
                    {
                        if (i == 0)
                        {
                            labeusername = v.Value;
                        }
                        else
                        {
                            labeusername = labeusername + "," + v.Value;
                        }
                        i++;
                    }
                }
                PosApi.updateMemberLabel(id.ToString(), labeusername);
                belbebex.pos.model.cashierdb.table.PosMember posmember = new belbebex.pos.model.cashierdb.table.PosMember();
                PosMemberUtil posMemberUtil = new PosMemberUtil();
                try
                {
                    // A successful save can come back with null data. The member is then re-read
                    // by id, and if that fails or is also empty, the member loaded at open time is
                    // used so the dialog can still finish.
                    if (apiResult["data"].Equals(JValue.CreateNull()))
                    {
                        /**
                       * #35286【必改】【4.36.xx】【总部】修改会员（含会员标签），显示余额1，刷新增加余额1（个人） 

                       增加判断 如果API中保存会员成功后返回的数据为null 就认为是API后台太忙 数据太多 返回的结果里面没有附带数据，这种情况下可能会出现返回的保存之后的会员信息里面的数据为空。 针对这种情况 要重新调用通过会员ID获取会员信息的接口 返回数据 然后显示
                       */
                        JObject vipResult = JsonUtil.JsonToJObject(PosApi.QryVipById(id.ToString()));
                        if ("SUCCESS".Equals((string)vipResult["result"]))
                        {
                            if (vipResult["data"].Equals(JValue.CreateNull()))
                            {
                                posmember = PosMember.posMember;
                            }
                            else
                            {
                                posmember = DowloadBaseData.JsonToPosMember((JObject)vipResult["data"]);
                            }

                        }
                        else
                        {
                            posmember = PosMember.posMember;
                        }

                    }
                    else
                    {
                        //更新本地数据库数据
                        posmember = DowloadBaseData.JsonToPosMember((JObject)apiResult["data"]);
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("保存会员之后解析返回的会员信息出错", ex);
                    posmember = PosMember.posMember;
                }
                posMemberUtil.posMember = posmember;
                // The grade is looked up locally by the returned gradeid. If it is missing, Tag
                // and DialogResult stay unset and the form remains open even though the success
                // message is shown.
                PosMemberGrade posMemberGrade= _posMemberBc.GetPosMemberGrade(posmember.gradeid);
                posMemberUtil.posMemberGrade =posMemberGrade;
                // labeusername holds label ids, and this turns them back into names, the same form
                // InitMemberTag expects in posMemberLable.
                posMemberUtil.posMemberLable = LabelIdsToNames(labeusername);
                if (posMemberGrade!= null)
                {
                    this.Tag = posMemberUtil;
                    // Updates the shared current-card state; a null vipstore is stored as 0.
                    CurrReadAllOpt.CurVipCardNum.vipStore =  posmember.vipstore==null? 0:  Convert.ToDecimal(posmember.vipstore);
                    CurrReadAllOpt.CurVipCardNum.isSuccess = true;
                    // Setting DialogResult on a modal form closes it after this handler returns,
                    // which happens after the confirmation below is dismissed.
                    this.DialogResult = DialogResult.OK;
                }
                var cfrm = new FrmNewConfirmDialog();
                cfrm.SetInit("保存会员信息成功。", false);
                cfrm.ShowDialog(this);
            }
            else
            {
                var cfrm = new FrmNewConfirmDialog();
                cfrm.SetInit("会员信息修改失败。" + (string)apiResult["message"], false);
                cfrm.ShowDialog(this);
            }


        }

        /// <summary>
        /// The two sex buttons are not configured as a radio group, so each handler clears the
        /// other button itself.
        /// </summary>
        private void btnmale_BtnClick(object sender, EventArgs e)
        {
            this.btnmale.IsChecked = true;
            this.btnfemale.IsChecked = false;
            _sex = 1;
        }

        private void btnfemale_BtnClick(object sender, EventArgs e)
        {
            this.btnmale.IsChecked = false;
            this.btnfemale.IsChecked = true;
            _sex = 2;
        }

        /// <summary>
        /// 重写快捷键操作
        /// </summary>
        private void FrmMemberEditor_KeyDown(object sender, KeyEventArgs e)
        {
            //ESC退出
            if (e.KeyCode == Keys.Escape)
                this.Close();
            // Enter runs the same save path as the OK button, including all validation.
            if (e.KeyCode == Keys.Return)
                this.btnOK_Click(btnOK, EventArgs.Empty);
        }

        /// <summary>
        /// Expanded, the window is 768 high with a 638 body that fits the 256-high keyboard panel.
        /// Collapsed, it is 512 with a 378 body, which matches pnlBodyTop alone. The flag is
        /// written to global options so the next editor opens the same way.
        /// </summary>
        private void FoldUpKeyBoard(bool isExpand)
        {
            if (isExpand)
            {
                this.Height = 768;
                pnlBody.Height = 638;
                pnlKeyBoard.Visible = true;
                keyBoardAll1.Visible = true;
                CurrReadAllOpt.PosOptPrm.IsExpandKeyBoardAll = true;
            }
            else
            {
                keyBoardAll1.Visible = false;
                pnlKeyBoard.Visible = false;
                this.Height = 512;
                pnlBody.Height = 378;
                CurrReadAllOpt.PosOptPrm.IsExpandKeyBoardAll = false;
            }
        }

        /// <summary>
        /// Also wired to the keyboard's own fold button, so both controls toggle from the saved
        /// flag rather than from the panel's visibility.
        /// </summary>
        private void btnFoldUpKeyBoardAll_BtnClick(object sender, EventArgs e)
        {
            FoldUpKeyBoard(!CurrReadAllOpt.PosOptPrm.IsExpandKeyBoardAll);
            ResizeForm();
            Refresh();
        }

        /// <summary>
        /// 抗锯齿
        /// </summary>
        protected override CreateParams CreateParams
        {
            // 0x02000000 is the Win32 WS_EX_COMPOSITED extended style, which paints the window and
            // its children double-buffered to reduce flicker.
            get
            {
                CreateParams param = base.CreateParams;
                param.ExStyle = param.ExStyle | 0x02000000;
                return param;
            }
        }

        /// <summary>
        /// 清除密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearPassword_BtnClick(object sender, EventArgs e)
        {
            // One dialog instance is reused for the question and for any later messages, with
            // SetInit called again before each ShowDialog.
            var confirm = new FrmNewConfirmDialog();
            confirm.SetInit("是否确认清空当前会员的消费密码？", true);
            var ret = confirm.ShowDialog(this);

            if (ret == DialogResult.OK)
            {
                // Only a "SUCCESS" result resets the button and vipPwd. The message checks below
                // run regardless of the result, so a message is shown even after success, possibly
                // after an error dialog.
                JObject apiResult = JsonUtil.JsonToJObject(PosApi.ResetMembershipPaymentPassword(id.ToString()));

                if ("SUCCESS".Equals((string)apiResult["result"]))
                {
                    btnSetPwd.BtnText = "设置消费密码";
                    btnSetPwd.Enabled = true;
                    vipPwd = string.Empty;
                }
                else if (apiResult["error"] != null)
                {
                    confirm.SetInit(apiResult["error"].ToString(), false);
                    confirm.ShowDialog(this);
                }
                if (apiResult["Message"] != null)
                {
                    confirm.SetInit(apiResult["Message"].ToString(), false);
                    confirm.ShowDialog(this);
                }
                else if (apiResult["message"] != null)
                {
                    confirm.SetInit(apiResult["message"].ToString(), false);
                    confirm.ShowDialog(this);
                }
            }
        }

        private void txtTel_TextBoxExChanged(object sender, EventArgs e)
        {
            // The cashier is looked up among non-deleted employees by code. When no match is
            // found, no restriction applies.
            var cashierEmp = CurrReadAllOpt.PosEmployeeList.Where(p => p.code == CurrentUserRight.CashierCode && !p.isdeleted.GetValueOrDefault()).FirstOrDefault();
            if (cashierEmp != null)
            {
                // Only an explicit false blocks the change; a null privilege is treated as
                // allowed. The handler is detached around the revert so that setting currTel does
                // not trigger this check again.
                if (!(cashierEmp.updatevipphoneprivilege ?? true))
                {
                    txtTel.TextBoxExChanged -= txtTel_TextBoxExChanged;
                    txtTel.Text = currTel;
                    txtTel.TextBoxExChanged += txtTel_TextBoxExChanged;
                    var cfrm = new FrmNewConfirmDialog();
                    cfrm.SetInit("该员工暂无修改会员手机号权限，无法保存", false);
                    cfrm.ShowDialog(this);
                }
            }
        }


         


        private void VipTag_BtnClick(object sender, EventArgs e)
        {
            // The picker receives the current selection. On OK the same dictionary is cleared and
            // refilled from _selectedVipTags; on cancel it is left unchanged.
            using (FrmNewMemberTags frmMemberTags = new FrmNewMemberTags(labelList))
            {
                frmMemberTags.ShowDialog(this);
                if (frmMemberTags.DialogResult == DialogResult.OK)
                {
                    labelList.Clear();
                    labelList.AddRange(frmMemberTags._selectedVipTags);
                }
            }
               
        }


        /// <summary>
        /// Maps label ids to names using the server's label catalog, in catalog order rather than
        /// input order. For example, ids "7,9" with catalog order 9:"A", 7:"B" give "A,B". Unknown
        /// ids are dropped, and empty input or a failed query gives "".
        /// </summary>
        private string LabelIdsToNames(string labelIds)
        {
            if (string.IsNullOrEmpty(labelIds))
            {
                return "";
            }
            List<string> ids = labelIds.Split(',').ToList();
            List<string> names = new List<string>();
            JObject vipLabelResult = JsonUtil.JsonToJObject(PosApi.qryMemberLabel());
            if (vipLabelResult["isSuccess"].ToString().ToUpper().Equals("TRUE"))
            {
                foreach (JToken group in (JArray)vipLabelResult["data"])
                {
                    // A group whose label field is missing or empty is treated as having no
                    // labels.
                    foreach (JToken ls in (group["label"] == null || group["label"].ToString() == "") ? new JArray() : (JArray)group["label"])
                    {
                        if (ls["labelId"] != null && ids.Contains(ls["labelId"].ToString()))
                        {
                            names.Add(ls["labelName"].ToString());
                        }
                    }
                }
            }
            return string.Join(",", names);
        }

        /// <summary>
        /// 根据会员编号，查询会员所属的标签组
        /// </summary>
        private void InitMemberTag()
        {
            
            // Rebuilds labelList from the member's label names. Each matched label adds its group
            // id as key and its labelId as value, or "0" when labelId is missing.
            JObject vipLabelResult = JsonUtil.JsonToJObject(PosApi.qryMemberLabel());

            if (vipLabelResult["isSuccess"].ToString().ToUpper().Equals("TRUE"))
            {

                JArray vipLabelInfo = (JArray)vipLabelResult["data"];
                if (vipLabelInfo.Count > 0)
                {
              
                    for (int i = 0; i < vipLabelInfo.Count; i++)
                    {

                        foreach (JToken ls in (vipLabelInfo[i]["label"] == null || vipLabelInfo[i]["label"].ToString() == "") ? new JArray() : (JArray)vipLabelInfo[i]["label"])
                        {
                            if (labeIDList.Contains(ls["labelName"].ToString()))
                            {
                                labelList.Add(vipLabelInfo[i]["groupId"].ToString(), ls["labelId"] != null? ls["labelId"].ToString():"0");
                                
                            }

                        }
                    }
                }
            }
            else
            {
                // If the catalog query fails, labelList stays empty. A save made without reopening
                // the tag picker then sends an empty tag string.
                FrmNewConfirmDialog cfrm = new FrmNewConfirmDialog();
                cfrm.SetInit("获取会员标签集合失败。", false);
                cfrm.ShowDialog(this);
            }


        }
    }
}
