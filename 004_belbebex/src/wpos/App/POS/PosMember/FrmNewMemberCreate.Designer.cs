using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text.RegularExpressions;

using log4net;
using Newtonsoft.Json.Linq;
using belbebex.core.mvc.extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.POS.PosMember.Controller;
using belbebex.pos.ui.UserControls;

namespace belbebex.wpos.App.POS.PosMember
{
    public partial class FrmNewMemberCreate : BaseCornerDialog
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof (FrmNewMemberCreate));
        private List<PosMemberGrade> _vipGrades;
        private int _selectedVipGradeIndex = -1;
        private readonly Dictionary<string, string> _selectedVipTags = new Dictionary<string, string>();
        private readonly PosMemberBC _posMemberBc;

        private int _gender = 1;
        /// <summary>
        /// 会员生日是否被改变
        /// </summary>
        private bool birthdayChange = false;

        private bool _cardUsed;
        private string _memberPin = string.Empty;
        private long _vipId;
        private string _vipCode;
        private string _submittedVipInfoJson = "";

        /// <summary>
        /// 创建会员阶段：0创建会员信息；1写入实体卡；2保存写入会员信息。
        /// </summary>
        private int _creatVipStage;

        private PosMemberUtil _memberInfo;

        private BackgroundWorker _vipGradesFetchingWorker;

        public FrmNewMemberCreate(string vipCode = null)
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = true;
            keyBoardAll1.ThemeColor = ThemeHelper.Str2ThemeColorEnum(themeInfo.ThemeColor);
            _posMemberBc = new PosMemberBC();

            _vipCode = vipCode;
            _cardUsed = !string.IsNullOrEmpty(_vipCode);
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, IsHandleCreated ? Handle.ToString() : "0");
        }

        protected override void OnLoad(EventArgs e)

        {
            cardIdLabel.AutoSize = true;
            memoLabel.AutoSize = true;
            emailLabel.AutoSize = true;
            phoneLabel.AutoSize = true;
            genderLabel.AutoSize = true;
            base.OnLoad(e);
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} OnLoad, Handle={1}, Owner={2}", DateTime.Now, Handle.ToString(), Owner == null ? "NULL" : Owner.GetType().ToString());
        }

        private void FrmNewMemberCreate_Load(object sender, EventArgs e)

        {
            ToggleKeyBoardAll(CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpandKeyBoardAll);
            vipCodeButton.BtnText = !string.IsNullOrEmpty(_vipCode) ? _vipCode : "录入实体卡会员";
            vipCodeShowLabel.Text = !string.IsNullOrEmpty(_vipCode) ? _vipCode : "";
            btnmale.IsChecked = true;
            btnfemale.IsChecked = false;


            // 开启加载会员等级的工作线程
            StartVipGradesFetchingWorker();
        }

        protected override void OnClosed(EventArgs e)
        {
            _vipGradesFetchingWorker?.CancelAsync();
            base.OnClosed(e);
            _log.Debug("OnClosed");
        }

        private void FrmNewMemberCreate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel_BtnClick(this, EventArgs.Empty);
                return;
            }

            if (e.KeyCode == Keys.Return)
            {
                btnOK_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 启动一个工作线程用于异步加载会员等级数据
        /// </summary>
        private void StartVipGradesFetchingWorker()
        {

            if (_vipGradesFetchingWorker != null)
            {
                return;
            }

            if (_vipGradesFetchingWorker == null)
            {
                _vipGradesFetchingWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
                _vipGradesFetchingWorker.DoWork += VipGradesFetching_DoWork;
                _vipGradesFetchingWorker.RunWorkerCompleted += VipGradesFetching_RunWorkerCompletedHandler;
            }

            if (!_vipGradesFetchingWorker.IsBusy)
            {
                _vipGradesFetchingWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// 从本地加载会员等级数据
        /// </summary>
        private void VipGradesFetching_DoWork(object sender, DoWorkEventArgs e)
        {
            _log.Warn("Worker was started.");
            e.Result = _posMemberBc.GetPosMemberGradesFromLocal();
        }

        /// <summary>
        /// 处理工作线程的执行结果
        /// </summary>
        private void VipGradesFetching_RunWorkerCompletedHandler(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                _log.Warn("Worker was cancelled.");
                return;
            }

            if (e.Error != null)
            {
                _log.Error("Worker has exception.", e.Error);
                return;
            }

            if (IsDisposed || Disposing || !IsHandleCreated)
            {
                _log.Warn("Form was disposed or is disposing");
                return;
            }

            _vipGrades = e.Result as List<PosMemberGrade>;
            PopulateVipGradesComboBox();
            _log.Warn("Worker has completed.");
        }

        /// <summary>
        /// 将会员等级数据绑定到会员等级下拉框
        /// </summary>
        private void PopulateVipGradesComboBox()
        {
            if (_vipGrades != null)
            {
                vipGradesComboxBox.DataSource = _vipGrades;
                vipGradesComboxBox.DisplayMember = "gradename";
                vipGradesComboxBox.ValueMember = "id";
            }
            else
            {
                vipGradesComboxBox.DataSource = null;
                vipGradesComboxBox.DisplayMember = null;
                vipGradesComboxBox.ValueMember = null;
            }
        }

        /// <summary>
        /// 保存会员信息，并给出是否需储值提示
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            btnOK.Enabled = false;
            try
            {
                SaveVipInfo(true);
            }
            finally
            {
                btnOK.Enabled = true;
            }
            
        }

        private void vipGradesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (vipGradesComboxBox.SelectedIndex != _selectedVipGradeIndex)
            {
                _selectedVipGradeIndex = vipGradesComboxBox.SelectedIndex;
            }
        }

        private void vipCodeButton_Click(object sender, EventArgs e)
        {

            using (NewCardNoPutIn newCardNoPutInForm = new NewCardNoPutIn())
            {
                DialogResult dialogResult = newCardNoPutInForm.ShowDialog(this);
                if (dialogResult == DialogResult.OK)
                {
                    _cardUsed = true;
                    vipCodeButton.BtnText = newCardNoPutInForm.Tag.ToString();
                    vipCodeShowLabel.Text = newCardNoPutInForm.Tag.ToString();
                }
                else
                {
                    _cardUsed = false;
                    vipCodeButton.BtnText = "录入实体卡会员";
                    vipCodeShowLabel.Text = "";
                }
            }
        }

        private void setVipPinButton_Click(object sender, EventArgs e)
        {
            using (FrmNewMemberSetPwd frmSetPwd = new FrmNewMemberSetPwd(false))
            {
                if (frmSetPwd.ShowDialog(this) == DialogResult.OK)
                {
                    _memberPin = frmSetPwd.FirstPwd;
                    setVipPinButton.Text = "已设置密码";
                    setVipPinButton.Enabled = false;
                }
            }
        }

        private void toggleKeyBoardAllButton_Click(object sender, EventArgs e)

        {
            ToggleKeyBoardAll(!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpandKeyBoardAll);
            this.ResizeForm();
            this.Refresh();
        }

        private void keyBoardAll1_FoldUpClick(object sender, EventArgs e)

        {
            ToggleKeyBoardAll(false);
            this.ResizeForm();
            this.Refresh();
        }

        private void ToggleKeyBoardAll(bool spread)

        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsExpandKeyBoardAll = spread;

            if (spread)

            {
                Height = 768;
                pnlBody.Height = 638;
                keyBoardPanel.Visible = true;
                keyBoardAll1.Visible = true;
            }

            else

            {
                Height = 512;
                pnlBody.Height = 376;
                keyBoardAll1.Visible = false;
                keyBoardPanel.Visible = false;
            }

            PerformLayout();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                const int WS_EX_COMPOSITED = 0x02000000;
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_COMPOSITED;
                return cp;
            }
        }

        private static void ShowOkDialog(IWin32Window owner, string message = "")
        {
            using (FrmNewConfirmDialog frmConfirmDialog = new FrmNewConfirmDialog(true, true, false))
            {
                frmConfirmDialog.SetInit(message);
                frmConfirmDialog.ShowDialog(owner);
            }
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            btnCancel_BtnClick(this, EventArgs.Empty);
        }

        /// <summary>
        /// 保存会员信息，并将新增会员信息加入页面表格中
        /// </summary>
        private void btnAdd_BtnClick(object sender, EventArgs e)
        {
            btnAdd.Enabled = false;
            try
            {
                SaveVipInfo(false);
            }
            finally
            {
                btnAdd.Enabled = true;
            }
        }

        /// <summary>
        /// 保存会员信息
        /// </summary>
        /// <param name="showUpodate">保存会员信息后是否进行储值</param>
        private void SaveVipInfo(bool showUpodate)
        {
            try
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCreateWithoutCardMember == 1 && string.IsNullOrEmpty(vipCodeShowLabel.Text.Trim()))
                {
                    ShowOkDialog(this, "会员卡不能为空");
                    return;
                }
                if (!string.IsNullOrEmpty(cardIdInput.Text) && !Regex.IsMatch(cardIdInput.Text.Trim(), "^[0-9a-zA-Z]+$"))
                {
                    ShowOkDialog(this, "卡面号仅支持数字和字母");
                    return;
                }
                if (string.IsNullOrEmpty(vipNameInput.Text.Trim()))
                {
                    ShowOkDialog(this, "会员姓名不能为空或全部空格");
                    return;
                }

                if (string.IsNullOrEmpty(vipCodeShowLabel.Text.Trim()) && string.IsNullOrEmpty(phoneInput.Text))
                {
                    ShowOkDialog(this, "无卡会员，手机号为必填项");
                    return;
                }
                if (!string.IsNullOrEmpty(phoneInput.Text) && phoneInput.Text.Trim().Length != 11)
                {
                    ShowOkDialog(this, "输入的手机号不合法");
                    return;
                }

                if (string.IsNullOrEmpty(vipGradesComboxBox.Text))
                {
                    ShowOkDialog(this, "会员类别不能为空");
                    return;
                }

                if (vipNameInput.Text.Length > 30)
                {
                    ShowOkDialog(this, "会员姓名不能超过 30 个字符");
                    return;
                }

                if (memoInput.Text.Length > 100)
                {
                    ShowOkDialog(this, "备注不能超过 100 个字符");
                    return;
                }

                int grade = ((PosMemberGrade)vipGradesComboxBox.SelectedItem).id;

                if (_creatVipStage == 0)
                {
                    if (_cardUsed)
                    {
                        try
                        {
                            //验证会员卡号是否存在
                            JObject jiesjoVer = JsonUtil.JsonToJObject(PosApi.VerifyUserCard(vipCodeShowLabel.Text.Trim(), CurrUserLogin.SecretKey));
                            if ("SUCCESS".Equals((string)jiesjoVer["Result"]) || "SUCCESS".Equals((string)jiesjoVer["result"]))
                            {
                                ShowOkDialog(this, "该会员卡号已存在！请使用空卡创建新会员！");
                                return;
                            }
                            else
                            {
                                string message = (String)jiesjoVer["Message"];
                                if (!string.IsNullOrEmpty(message) && message.Contains("请求超时"))
                                {
                                    ShowOkDialog(this, "请检查当前网络！");
                                    return;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            _log.Error("网络异常", ex);
                        }
                    }
                    _creatVipStage = 1;
                    _log.DebugFormat("会员创建阶段[{0}]：完成实体卡创建", _creatVipStage);
                }
                if (_creatVipStage == 1)
                {
                    //验证会员电话是否存在
                    belbebex.pos.model.cashierdb.table.PosMember fxkMember = null;
                    if (!string.IsNullOrEmpty(phoneInput.Text))
                    {
                        fxkMember = _posMemberBc.CheckVipExists(phoneInput.Text.Trim());
                    }

                    if (fxkMember != null)
                    {
                        ShowOkDialog(this, "该电话号码已被注册，请重新录入！");
                        phoneInput.Text = "";
                        return;
                    }

                    var tags = "";
                    if (this._selectedVipTags.Count > 0)
                    {
                        int i = 0;
                        foreach (var KeyValuePair in _selectedVipTags)
                        {
                            if (i == 0)
                            {
                                tags = KeyValuePair.Value;
                            }
                            else
                            {
                                tags = tags + "," + KeyValuePair.Value;
                            }

                            i++;
                        }
                    }

                    _submittedVipInfoJson = PosApi.SaveVip(grade, vipNameInput.Text, _gender, birthdayChange? birthdayPicker.Value.ToString("yyyy-MM-dd HH:mm:ss"): string.Empty,
                        phoneInput.Text, emailInput.Text, 0, CurrUserLogin.CurrentUserRight.CashierName, _memberPin, tags,memoInput.Text,cardIdInput.Text.Trim());//s 增加标签
                }

                belbebex.pos.model.cashierdb.table.PosMember posMember = new belbebex.pos.model.cashierdb.table.PosMember();
                JObject jiesjo;
                jiesjo = JsonUtil.JsonToJObject(_submittedVipInfoJson);
                if ("SUCCESS".Equals((string)jiesjo["result"]))
                {
                    _creatVipStage = 2;
                    _log.DebugFormat("会员创建阶段[{0}]：完成会员信息创建", _creatVipStage);
                    posMember = DowloadBaseData.JsonToPosMember((JObject)jiesjo["data"]);

                    if (_creatVipStage == 2)
                    {
                        var response = (JObject)jiesjo["data"];
                        _vipId = posMember.id;
                        if (_cardUsed)
                        {
                            JObject jieso_ = JsonUtil.JsonToJObject(PosApi.InitUserCard(vipCodeShowLabel.Text.Trim(), CurrUserLogin.AuthCard, _vipId.ToString(), CurrUserLogin.SecretKey, cardIdInput.Text.Trim()));

                            if ("SUCCESS" != (string)jieso_["Result"])
                            {
                                string message = (string)jieso_["Message"];
                                ShowOkDialog(this, "会员卡绑定失败：" + message);
                                return;
                            }
                        }

                        _creatVipStage = 3;
                        _log.DebugFormat("会员创建阶段[{0}]：完成实体卡创建【有无实体卡：{1}】", _creatVipStage, _cardUsed);
                    }

                    if (_creatVipStage == 3)
                    {
                        posMember = DowloadBaseData.JsonToPosMember((JObject)jiesjo["data"]);
                        posMember.localid = Guid.NewGuid().ToString();
                        posMember.idcode = vipCodeShowLabel.Text.Trim();
                        posMember.cardFaceNum = cardIdInput.Text.Trim();
                        _memberInfo = new PosMemberUtil { posMember = posMember, posMemberGrade = _posMemberBc.GetPosMemberGrade(posMember.gradeid) };
                        if (_memberInfo.posMemberGrade != null)
                        {
                            Tag = _memberInfo;
                        }

                        _submittedVipInfoJson = "";
                        _vipId = 0;
                        _log.Debug("会员创建阶段：完成创建会员流程【状态初始化为0】");

                        //新增会员标签
                        var tags = "";
                        if (this._selectedVipTags.Count > 0)
                        {
                            int i = 0;
                            foreach (var KeyValuePair in _selectedVipTags)
                            {
                                if (i == 0)
                                {
                                    tags = KeyValuePair.Value;
                                }
                                else
                                {
                                    tags = tags + "," + KeyValuePair.Value;
                                }

                                i++;
                            }

                            PosApi.updateMemberLabel(posMember.id.ToString(), tags);
                        }
                        this.DialogResult = DialogResult.OK;
                        if (showUpodate)
                        {
                            this.Visible = false;
                            _creatVipStage = 4;
                            _log.Debug("会员创建完成后，开始进行会员储值");
                            using (FrmNewMemberUpdate frmUpDateForm = new FrmNewMemberUpdate())
                            {
                                frmUpDateForm.SetInit(posMember, posMember != null ? posMember.gradeid.ToString() : "");
                                frmUpDateForm.ShowDialog(this.FindForm());
                            }

                            _log.Debug("会员创建完成后，储值窗体关闭");
                        }

                        _creatVipStage = 0;
                    }

                    Close();
                }
                else
                {
                    _log.DebugFormat("创建电子会员失败，_isUseCard={0}, 当前会员创建阶段={1}", _cardUsed, _creatVipStage);
                    ShowOkDialog(this, _cardUsed ? "实体卡数据写入成功，但会员信息创建失败！请再次点击确定重试" : "会员创建失败，请核查相关输入会员信息");
                }
            }
            catch (Exception ex)
            {
                _log.Error("保存会员出现错误。", ex);
                ShowOkDialog(this, ex.Message +
                                   "请重新刷会员卡新建会员");
                Close();
            }
        }

        /// <summary>
        /// 打开会员标签界面
        /// </summary>
        private void VipTag_BtnClick(object sender, EventArgs e)
        {
            using (var frm = new FrmNewMemberTags(this._selectedVipTags))
            {
                frm.ShowDialog(this);
                if (frm.DialogResult == DialogResult.OK)
                {
                    this._selectedVipTags.Clear();
                    this._selectedVipTags.AddRange(frm._selectedVipTags);
                }
            };
        }

        private void btnmale_BtnClick(object sender, EventArgs e)
        {
            btnmale.IsChecked = true;
            btnfemale.IsChecked = false;
            _gender = 1;
        }

        private void btnfemale_BtnClick(object sender, EventArgs e)
        {
            btnmale.IsChecked = false;
            btnfemale.IsChecked = true;
            _gender = 2;
        }
        /// <summary>
        /// 标记会员生日发生改变
        /// </summary>
        private void birthdayPicker_ValueChanged(object sender, EventArgs e)
        {
            birthdayChange = true;


        }

        protected override void Dispose(bool disposing)

        {
            if (disposing)
            {
                components?.Dispose();
                _vipGradesFetchingWorker?.Dispose();
                _vipGradesFetchingWorker = null;
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewMemberCreate));
            this.bodyTopPanel = new System.Windows.Forms.Panel();
            this.btnfemale = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnmale = new belbebex.pos.ui.UserControls.BtnEx();
            this.vipCodeShowLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnVipTag = new belbebex.pos.ui.UserControls.BtnEx();
            this.toggleKeyBoardAllButton = new belbebex.pos.ui.UserControls.BtnEx();
            this.memoInput = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.phoneInput = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.emailInput = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.vipNameInput = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.cardIdInput = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.cardIdLabel = new System.Windows.Forms.Label();
            this.vipGradesComboxBox = new belbebex.ui.metro.Controls.MetroComboBox();
            this.vipCodeLabel = new System.Windows.Forms.Label();
            this.vipPinLabel = new System.Windows.Forms.Label();
            this.memoLabel = new System.Windows.Forms.Label();
            this.setVipPinButton = new belbebex.pos.ui.UserControls.BtnEx();
            this.vipCodeButton = new belbebex.pos.ui.UserControls.BtnEx();
            this.birthdayPicker = new belbebex.ui.metro.Controls.MetroDateTime();
            this.emailLabel = new System.Windows.Forms.Label();
            this.vipGradeLabel = new System.Windows.Forms.Label();
            this.phoneLabel = new System.Windows.Forms.Label();
            this.birthdayLabel = new System.Windows.Forms.Label();
            this.genderLabel = new System.Windows.Forms.Label();
            this.vipNameLabel = new System.Windows.Forms.Label();
            this.keyBoardPanel = new System.Windows.Forms.Panel();
            this.keyBoardAll1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyBoardAll();
            this.lblClose = new System.Windows.Forms.Label();
            this.btnAdd = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.bodyTopPanel.SuspendLayout();
            this.keyBoardPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblClose);
            this.pnlTop.Controls.SetChildIndex(this.moveLbl, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblClose, 0);
            // 
            // moveLbl
            // 
            this.moveLbl.Text = "新增会员";
            // 
            // btnOK
            // 
            this.btnOK.BtnText = "开卡并储值";
            this.btnOK.BtnClick += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new System.Drawing.Point(29, 8);
            this.btnCancel.Visible = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnAdd);
            this.pnlBottom.Location = new System.Drawing.Point(20, 688);
            this.pnlBottom.Controls.SetChildIndex(this.btnCancel, 0);
            this.pnlBottom.Controls.SetChildIndex(this.btnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.btnAdd, 0);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.bodyTopPanel);
            this.pnlBody.Controls.Add(this.keyBoardPanel);
            this.pnlBody.Size = new System.Drawing.Size(984, 638);
            // 
            // bodyTopPanel
            // 
            this.bodyTopPanel.BackColor = System.Drawing.Color.Transparent;
            this.bodyTopPanel.Controls.Add(this.btnfemale);
            this.bodyTopPanel.Controls.Add(this.btnmale);
            this.bodyTopPanel.Controls.Add(this.vipCodeShowLabel);
            this.bodyTopPanel.Controls.Add(this.label4);
            this.bodyTopPanel.Controls.Add(this.label2);
            this.bodyTopPanel.Controls.Add(this.label1);
            this.bodyTopPanel.Controls.Add(this.btnVipTag);
            this.bodyTopPanel.Controls.Add(this.toggleKeyBoardAllButton);
            this.bodyTopPanel.Controls.Add(this.memoInput);
            this.bodyTopPanel.Controls.Add(this.phoneInput);
            this.bodyTopPanel.Controls.Add(this.emailInput);
            this.bodyTopPanel.Controls.Add(this.vipNameInput);
            this.bodyTopPanel.Controls.Add(this.cardIdInput);
            this.bodyTopPanel.Controls.Add(this.cardIdLabel);
            this.bodyTopPanel.Controls.Add(this.vipGradesComboxBox);
            this.bodyTopPanel.Controls.Add(this.vipCodeLabel);
            this.bodyTopPanel.Controls.Add(this.vipPinLabel);
            this.bodyTopPanel.Controls.Add(this.memoLabel);
            this.bodyTopPanel.Controls.Add(this.setVipPinButton);
            this.bodyTopPanel.Controls.Add(this.vipCodeButton);
            this.bodyTopPanel.Controls.Add(this.birthdayPicker);
            this.bodyTopPanel.Controls.Add(this.emailLabel);
            this.bodyTopPanel.Controls.Add(this.vipGradeLabel);
            this.bodyTopPanel.Controls.Add(this.phoneLabel);
            this.bodyTopPanel.Controls.Add(this.birthdayLabel);
            this.bodyTopPanel.Controls.Add(this.genderLabel);
            this.bodyTopPanel.Controls.Add(this.vipNameLabel);
            this.bodyTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.bodyTopPanel.Location = new System.Drawing.Point(0, 0);
            this.bodyTopPanel.Name = "bodyTopPanel";
            this.bodyTopPanel.Size = new System.Drawing.Size(984, 376);
            this.bodyTopPanel.TabIndex = 41;
            // 
            // btnfemale
            // 
            this.btnfemale.BackColor = System.Drawing.Color.Transparent;
            this.btnfemale.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnfemale.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnfemale.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnfemale.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnfemale.BtnText = "女";
            this.btnfemale.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnfemale.ConerRadius = 10;
            this.btnfemale.CtlName = null;
            this.btnfemale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnfemale.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnfemale.ImgBtn_TransFillColor = true;
            this.btnfemale.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnfemale.IsAllowCheckd = true;
            this.btnfemale.IsAllowShowRect = true;
            this.btnfemale.IsChecked = false;
            this.btnfemale.IsChecked_Tips = false;
            this.btnfemale.IsClickCancel = true;
            this.btnfemale.IsRadioButton = false;
            this.btnfemale.IsRadius = false;
            this.btnfemale.IsShowRect = false;
            this.btnfemale.IsShowTips = false;
            this.btnfemale.IsThemeButton = true;
            this.btnfemale.Location = new System.Drawing.Point(795, 136);
            this.btnfemale.Name = "btnfemale";
            this.btnfemale.RadioButtonGroup = "";
            this.btnfemale.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnfemale.RectWidth = 1;
            this.btnfemale.Size = new System.Drawing.Size(158, 36);
            this.btnfemale.TabIndex = 7;
            this.btnfemale.TabStop = false;
            this.btnfemale.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnfemale.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnfemale.TipsForeColor = System.Drawing.Color.White;
            this.btnfemale.TipsText = "";
            this.btnfemale.BtnClick += new System.EventHandler(this.btnfemale_BtnClick);
            // 
            // btnmale
            // 
            this.btnmale.BackColor = System.Drawing.Color.Transparent;
            this.btnmale.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnmale.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnmale.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnmale.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnmale.BtnText = "男";
            this.btnmale.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnmale.ConerRadius = 10;
            this.btnmale.CtlName = null;
            this.btnmale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnmale.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnmale.ImgBtn_TransFillColor = true;
            this.btnmale.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnmale.IsAllowCheckd = true;
            this.btnmale.IsAllowShowRect = true;
            this.btnmale.IsChecked = false;
            this.btnmale.IsChecked_Tips = false;
            this.btnmale.IsClickCancel = true;
            this.btnmale.IsRadioButton = false;
            this.btnmale.IsRadius = false;
            this.btnmale.IsShowRect = false;
            this.btnmale.IsShowTips = false;
            this.btnmale.IsThemeButton = true;
            this.btnmale.Location = new System.Drawing.Point(617, 136);
            this.btnmale.Name = "btnmale";
            this.btnmale.RadioButtonGroup = "";
            this.btnmale.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnmale.RectWidth = 1;
            this.btnmale.Size = new System.Drawing.Size(158, 36);
            this.btnmale.TabIndex = 6;
            this.btnmale.TabStop = false;
            this.btnmale.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnmale.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnmale.TipsForeColor = System.Drawing.Color.White;
            this.btnmale.TipsText = "";
            this.btnmale.BtnClick += new System.EventHandler(this.btnmale_BtnClick);
            // 
            // vipCodeShowLabel
            // 
            this.vipCodeShowLabel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.vipCodeShowLabel.ForeColor = System.Drawing.Color.White;
            this.vipCodeShowLabel.Location = new System.Drawing.Point(604, 3);
            this.vipCodeShowLabel.Name = "vipCodeShowLabel";
            this.vipCodeShowLabel.Size = new System.Drawing.Size(168, 20);
            this.vipCodeShowLabel.TabIndex = 105;
            this.vipCodeShowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vipCodeShowLabel.Visible = false;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(57, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 23);
            this.label4.TabIndex = 103;
            this.label4.Text = "*";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(30, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 23);
            this.label2.TabIndex = 101;
            this.label2.Text = "*";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(510, 243);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 31);
            this.label1.TabIndex = 100;
            this.label1.Text = "会员标签：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnVipTag
            // 
            this.btnVipTag.BackColor = System.Drawing.Color.Transparent;
            this.btnVipTag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnVipTag.BackgroundImage")));
            this.btnVipTag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnVipTag.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnVipTag.BtnFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnVipTag.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnVipTag.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnVipTag.BtnText = "点击选择会员标签";
            this.btnVipTag.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnVipTag.ConerRadius = 15;
            this.btnVipTag.CtlName = null;
            this.btnVipTag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVipTag.FillColor = System.Drawing.Color.Transparent;
            this.btnVipTag.ImgBtn_TransFillColor = true;
            this.btnVipTag.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnVipTag.IsAllowCheckd = false;
            this.btnVipTag.IsAllowShowRect = true;
            this.btnVipTag.IsChecked = false;
            this.btnVipTag.IsChecked_Tips = false;
            this.btnVipTag.IsClickCancel = true;
            this.btnVipTag.IsRadioButton = false;
            this.btnVipTag.IsRadius = true;
            this.btnVipTag.IsShowRect = false;
            this.btnVipTag.IsShowTips = false;
            this.btnVipTag.IsThemeButton = true;
            this.btnVipTag.Location = new System.Drawing.Point(617, 241);
            this.btnVipTag.Name = "btnVipTag";
            this.btnVipTag.RadioButtonGroup = "";
            this.btnVipTag.RectColor = System.Drawing.Color.Transparent;
            this.btnVipTag.RectWidth = 1;
            this.btnVipTag.Size = new System.Drawing.Size(158, 36);
            this.btnVipTag.TabIndex = 99;
            this.btnVipTag.TabStop = false;
            this.btnVipTag.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnVipTag.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnVipTag.TipsForeColor = System.Drawing.Color.White;
            this.btnVipTag.TipsText = "";
            this.btnVipTag.BtnClick += new System.EventHandler(this.VipTag_BtnClick);
            // 
            // toggleKeyBoardAllButton
            // 
            this.toggleKeyBoardAllButton.BackColor = System.Drawing.Color.Transparent;
            this.toggleKeyBoardAllButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toggleKeyBoardAllButton.BackgroundImage")));
            this.toggleKeyBoardAllButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toggleKeyBoardAllButton.BtnBackColor = System.Drawing.Color.Transparent;
            this.toggleKeyBoardAllButton.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toggleKeyBoardAllButton.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.toggleKeyBoardAllButton.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Keyboard;
            this.toggleKeyBoardAllButton.BtnText = "";
            this.toggleKeyBoardAllButton.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.toggleKeyBoardAllButton.ConerRadius = 10;
            this.toggleKeyBoardAllButton.CtlName = null;
            this.toggleKeyBoardAllButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggleKeyBoardAllButton.FillColor = System.Drawing.Color.Transparent;
            this.toggleKeyBoardAllButton.ImgBtn_TransFillColor = true;
            this.toggleKeyBoardAllButton.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toggleKeyBoardAllButton.IsAllowCheckd = false;
            this.toggleKeyBoardAllButton.IsAllowShowRect = true;
            this.toggleKeyBoardAllButton.IsChecked = false;
            this.toggleKeyBoardAllButton.IsChecked_Tips = false;
            this.toggleKeyBoardAllButton.IsClickCancel = true;
            this.toggleKeyBoardAllButton.IsRadioButton = false;
            this.toggleKeyBoardAllButton.IsRadius = false;
            this.toggleKeyBoardAllButton.IsShowRect = false;
            this.toggleKeyBoardAllButton.IsShowTips = false;
            this.toggleKeyBoardAllButton.IsThemeButton = true;
            this.toggleKeyBoardAllButton.Location = new System.Drawing.Point(881, 333);
            this.toggleKeyBoardAllButton.Name = "toggleKeyBoardAllButton";
            this.toggleKeyBoardAllButton.RadioButtonGroup = "";
            this.toggleKeyBoardAllButton.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.toggleKeyBoardAllButton.RectWidth = 1;
            this.toggleKeyBoardAllButton.Size = new System.Drawing.Size(64, 41);
            this.toggleKeyBoardAllButton.TabIndex = 98;
            this.toggleKeyBoardAllButton.TabStop = false;
            this.toggleKeyBoardAllButton.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.toggleKeyBoardAllButton.TipsBackColor = System.Drawing.Color.Transparent;
            this.toggleKeyBoardAllButton.TipsForeColor = System.Drawing.Color.White;
            this.toggleKeyBoardAllButton.TipsText = "展开或收起键盘";
            this.toggleKeyBoardAllButton.BtnClick += new System.EventHandler(this.toggleKeyBoardAllButton_Click);
            // 
            // memoInput
            // 
            this.memoInput.BackColor = System.Drawing.Color.Transparent;
            this.memoInput.ConerRadius = 15;
            this.memoInput.DecimalPlaces = 2;
            this.memoInput.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.memoInput.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.memoInput.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.memoInput.IconText = null;
            this.memoInput.IsAllowShowRect = true;
            this.memoInput.IsGoodSearch = false;
            this.memoInput.IsNegatice = false;
            this.memoInput.IsRadius = true;
            this.memoInput.IsShowIcon = false;
            this.memoInput.IsShowRect = true;
            this.memoInput.IsThemeTxt = true;
            this.memoInput.Location = new System.Drawing.Point(136, 297);
            this.memoInput.MaxLength = 32767;
            this.memoInput.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.memoInput.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.memoInput.Name = "memoInput";
            this.memoInput.Padding = new System.Windows.Forms.Padding(5);
            this.memoInput.PasswordChar = '\0';
            this.memoInput.PromptColor = System.Drawing.Color.Gray;
            this.memoInput.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.memoInput.PromptText = "";
            this.memoInput.ReadOnly = false;
            this.memoInput.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.memoInput.RectWidth = 1;
            this.memoInput.SelectionStart = 0;
            this.memoInput.Size = new System.Drawing.Size(808, 36);
            this.memoInput.TabIndex = 4;
            this.memoInput.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.memoInput.TxtContent = "";
            this.memoInput.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.memoInput.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.memoInput.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // phoneInput
            // 
            this.phoneInput.BackColor = System.Drawing.Color.Transparent;
            this.phoneInput.ConerRadius = 15;
            this.phoneInput.DecimalPlaces = 2;
            this.phoneInput.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.phoneInput.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.phoneInput.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.phoneInput.IconText = null;
            this.phoneInput.IsAllowShowRect = true;
            this.phoneInput.IsGoodSearch = false;
            this.phoneInput.IsNegatice = false;
            this.phoneInput.IsRadius = true;
            this.phoneInput.IsShowIcon = false;
            this.phoneInput.IsShowRect = true;
            this.phoneInput.IsThemeTxt = true;
            this.phoneInput.Location = new System.Drawing.Point(136, 87);
            this.phoneInput.MaxLength = 32767;
            this.phoneInput.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.phoneInput.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.phoneInput.Name = "phoneInput";
            this.phoneInput.Padding = new System.Windows.Forms.Padding(5);
            this.phoneInput.PasswordChar = '\0';
            this.phoneInput.PromptColor = System.Drawing.Color.Gray;
            this.phoneInput.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.phoneInput.PromptText = "";
            this.phoneInput.ReadOnly = false;
            this.phoneInput.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.phoneInput.RectWidth = 1;
            this.phoneInput.SelectionStart = 0;
            this.phoneInput.Size = new System.Drawing.Size(336, 36);
            this.phoneInput.TabIndex = 1;
            this.phoneInput.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.phoneInput.TxtContent = "";
            this.phoneInput.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.phoneInput.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.phoneInput.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // emailInput
            // 
            this.emailInput.BackColor = System.Drawing.Color.Transparent;
            this.emailInput.ConerRadius = 15;
            this.emailInput.DecimalPlaces = 2;
            this.emailInput.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.emailInput.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.emailInput.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.emailInput.IconText = null;
            this.emailInput.IsAllowShowRect = true;
            this.emailInput.IsGoodSearch = false;
            this.emailInput.IsNegatice = false;
            this.emailInput.IsRadius = true;
            this.emailInput.IsShowIcon = false;
            this.emailInput.IsShowRect = true;
            this.emailInput.IsThemeTxt = true;
            this.emailInput.Location = new System.Drawing.Point(617, 185);
            this.emailInput.MaxLength = 32767;
            this.emailInput.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.emailInput.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.emailInput.Name = "emailInput";
            this.emailInput.Padding = new System.Windows.Forms.Padding(5);
            this.emailInput.PasswordChar = '\0';
            this.emailInput.PromptColor = System.Drawing.Color.Gray;
            this.emailInput.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.emailInput.PromptText = "";
            this.emailInput.ReadOnly = false;
            this.emailInput.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.emailInput.RectWidth = 1;
            this.emailInput.SelectionStart = 0;
            this.emailInput.Size = new System.Drawing.Size(336, 36);
            this.emailInput.TabIndex = 8;
            this.emailInput.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.emailInput.TxtContent = "";
            this.emailInput.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.emailInput.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.emailInput.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // vipNameInput
            // 
            this.vipNameInput.BackColor = System.Drawing.Color.Transparent;
            this.vipNameInput.ConerRadius = 15;
            this.vipNameInput.DecimalPlaces = 2;
            this.vipNameInput.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.vipNameInput.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.vipNameInput.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.vipNameInput.IconText = null;
            this.vipNameInput.IsAllowShowRect = true;
            this.vipNameInput.IsGoodSearch = false;
            this.vipNameInput.IsNegatice = false;
            this.vipNameInput.IsRadius = true;
            this.vipNameInput.IsShowIcon = false;
            this.vipNameInput.IsShowRect = true;
            this.vipNameInput.IsThemeTxt = true;
            this.vipNameInput.Location = new System.Drawing.Point(136, 33);
            this.vipNameInput.MaxLength = 32767;
            this.vipNameInput.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.vipNameInput.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.vipNameInput.Name = "vipNameInput";
            this.vipNameInput.Padding = new System.Windows.Forms.Padding(5);
            this.vipNameInput.PasswordChar = '\0';
            this.vipNameInput.PromptColor = System.Drawing.Color.Gray;
            this.vipNameInput.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.vipNameInput.PromptText = "";
            this.vipNameInput.ReadOnly = false;
            this.vipNameInput.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.vipNameInput.RectWidth = 1;
            this.vipNameInput.SelectionStart = 0;
            this.vipNameInput.Size = new System.Drawing.Size(336, 36);
            this.vipNameInput.TabIndex = 0;
            this.vipNameInput.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.vipNameInput.TxtContent = "";
            this.vipNameInput.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.vipNameInput.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.vipNameInput.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // cardIdInput
            // 
            this.cardIdInput.BackColor = System.Drawing.Color.Transparent;
            this.cardIdInput.ConerRadius = 15;
            this.cardIdInput.DecimalPlaces = 2;
            this.cardIdInput.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.cardIdInput.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.cardIdInput.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.cardIdInput.IconText = null;
            this.cardIdInput.IsAllowShowRect = true;
            this.cardIdInput.IsGoodSearch = false;
            this.cardIdInput.IsNegatice = false;
            this.cardIdInput.IsRadius = true;
            this.cardIdInput.IsShowIcon = false;
            this.cardIdInput.IsShowRect = true;
            this.cardIdInput.IsThemeTxt = true;
            this.cardIdInput.Location = new System.Drawing.Point(617, 85);
            this.cardIdInput.MaxLength = 32767;
            this.cardIdInput.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cardIdInput.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.cardIdInput.Name = "cardIdInput";
            this.cardIdInput.Padding = new System.Windows.Forms.Padding(5);
            this.cardIdInput.PasswordChar = '\0';
            this.cardIdInput.PromptColor = System.Drawing.Color.Gray;
            this.cardIdInput.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cardIdInput.PromptText = "";
            this.cardIdInput.ReadOnly = false;
            this.cardIdInput.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.cardIdInput.RectWidth = 1;
            this.cardIdInput.SelectionStart = 0;
            this.cardIdInput.Size = new System.Drawing.Size(336, 36);
            this.cardIdInput.TabIndex = 5;
            this.cardIdInput.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.cardIdInput.TxtContent = "";
            this.cardIdInput.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.cardIdInput.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.cardIdInput.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // cardIdLabel
            // 
            this.cardIdLabel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cardIdLabel.ForeColor = System.Drawing.Color.White;
            this.cardIdLabel.Location = new System.Drawing.Point(536, 93);
            this.cardIdLabel.Name = "cardIdLabel";
            this.cardIdLabel.Size = new System.Drawing.Size(74, 21);
            this.cardIdLabel.TabIndex = 88;
            this.cardIdLabel.Text = "卡面号：";
            this.cardIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // vipGradesComboxBox
            // 
            this.vipGradesComboxBox.AutoCompleteCustomSource.AddRange(new string[] {
            "角",
            "元",
            "十元"});
            this.vipGradesComboxBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.vipGradesComboxBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.vipGradesComboxBox.FormattingEnabled = true;
            this.vipGradesComboxBox.ItemHeight = 24;
            this.vipGradesComboxBox.Items.AddRange(new object[] {
            "有图",
            "无图",
            "名称换行"});
            this.vipGradesComboxBox.Location = new System.Drawing.Point(136, 190);
            this.vipGradesComboxBox.Name = "vipGradesComboxBox";
            this.vipGradesComboxBox.Size = new System.Drawing.Size(336, 30);
            this.vipGradesComboxBox.Style = belbebex.ui.metro.MetroColorStyle.Custom;
            this.vipGradesComboxBox.TabIndex = 3;
            this.vipGradesComboxBox.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.vipGradesComboxBox.UseCustomBackColor = true;
            this.vipGradesComboxBox.UseCustomForeColor = true;
            this.vipGradesComboxBox.UseSelectable = true;
            this.vipGradesComboxBox.SelectedIndexChanged += new System.EventHandler(this.vipGradesComboBox_SelectedIndexChanged);
            // 
            // vipCodeLabel
            // 
            this.vipCodeLabel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.vipCodeLabel.ForeColor = System.Drawing.Color.White;
            this.vipCodeLabel.Location = new System.Drawing.Point(505, 39);
            this.vipCodeLabel.Name = "vipCodeLabel";
            this.vipCodeLabel.Size = new System.Drawing.Size(105, 20);
            this.vipCodeLabel.TabIndex = 85;
            this.vipCodeLabel.Text = "会员卡号：";
            this.vipCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // vipPinLabel
            // 
            this.vipPinLabel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.vipPinLabel.ForeColor = System.Drawing.Color.White;
            this.vipPinLabel.Location = new System.Drawing.Point(28, 243);
            this.vipPinLabel.Name = "vipPinLabel";
            this.vipPinLabel.Size = new System.Drawing.Size(100, 31);
            this.vipPinLabel.TabIndex = 84;
            this.vipPinLabel.Text = "消费密码：";
            this.vipPinLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // memoLabel
            // 
            this.memoLabel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.memoLabel.ForeColor = System.Drawing.Color.White;
            this.memoLabel.Location = new System.Drawing.Point(38, 303);
            this.memoLabel.Name = "memoLabel";
            this.memoLabel.Size = new System.Drawing.Size(90, 21);
            this.memoLabel.TabIndex = 59;
            this.memoLabel.Text = "会员备注：";
            this.memoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // setVipPinButton
            // 
            this.setVipPinButton.BackColor = System.Drawing.Color.Transparent;
            this.setVipPinButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("setVipPinButton.BackgroundImage")));
            this.setVipPinButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.setVipPinButton.BtnBackColor = System.Drawing.Color.Transparent;
            this.setVipPinButton.BtnFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.setVipPinButton.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.setVipPinButton.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.setVipPinButton.BtnText = "设置消费密码";
            this.setVipPinButton.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.setVipPinButton.ConerRadius = 15;
            this.setVipPinButton.CtlName = null;
            this.setVipPinButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.setVipPinButton.FillColor = System.Drawing.Color.Transparent;
            this.setVipPinButton.ImgBtn_TransFillColor = true;
            this.setVipPinButton.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.setVipPinButton.IsAllowCheckd = false;
            this.setVipPinButton.IsAllowShowRect = true;
            this.setVipPinButton.IsChecked = false;
            this.setVipPinButton.IsChecked_Tips = false;
            this.setVipPinButton.IsClickCancel = true;
            this.setVipPinButton.IsRadioButton = false;
            this.setVipPinButton.IsRadius = true;
            this.setVipPinButton.IsShowRect = false;
            this.setVipPinButton.IsShowTips = false;
            this.setVipPinButton.IsThemeButton = true;
            this.setVipPinButton.Location = new System.Drawing.Point(136, 241);
            this.setVipPinButton.Name = "setVipPinButton";
            this.setVipPinButton.RadioButtonGroup = "";
            this.setVipPinButton.RectColor = System.Drawing.Color.Transparent;
            this.setVipPinButton.RectWidth = 1;
            this.setVipPinButton.Size = new System.Drawing.Size(158, 36);
            this.setVipPinButton.TabIndex = 57;
            this.setVipPinButton.TabStop = false;
            this.setVipPinButton.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.setVipPinButton.TipsBackColor = System.Drawing.Color.Transparent;
            this.setVipPinButton.TipsForeColor = System.Drawing.Color.White;
            this.setVipPinButton.TipsText = "";
            this.setVipPinButton.BtnClick += new System.EventHandler(this.setVipPinButton_Click);
            // 
            // vipCodeButton
            // 
            this.vipCodeButton.BackColor = System.Drawing.Color.Transparent;
            this.vipCodeButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("vipCodeButton.BackgroundImage")));
            this.vipCodeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.vipCodeButton.BtnBackColor = System.Drawing.Color.Transparent;
            this.vipCodeButton.BtnFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.vipCodeButton.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.vipCodeButton.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.vipCodeButton.BtnText = "录入实体会员卡";
            this.vipCodeButton.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.vipCodeButton.ConerRadius = 15;
            this.vipCodeButton.CtlName = null;
            this.vipCodeButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.vipCodeButton.FillColor = System.Drawing.Color.Transparent;
            this.vipCodeButton.ImgBtn_TransFillColor = true;
            this.vipCodeButton.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.vipCodeButton.IsAllowCheckd = false;
            this.vipCodeButton.IsAllowShowRect = true;
            this.vipCodeButton.IsChecked = false;
            this.vipCodeButton.IsChecked_Tips = false;
            this.vipCodeButton.IsClickCancel = true;
            this.vipCodeButton.IsRadioButton = false;
            this.vipCodeButton.IsRadius = true;
            this.vipCodeButton.IsShowRect = false;
            this.vipCodeButton.IsShowTips = false;
            this.vipCodeButton.IsThemeButton = true;
            this.vipCodeButton.Location = new System.Drawing.Point(617, 29);
            this.vipCodeButton.Name = "vipCodeButton";
            this.vipCodeButton.RadioButtonGroup = "";
            this.vipCodeButton.RectColor = System.Drawing.Color.Transparent;
            this.vipCodeButton.RectWidth = 1;
            this.vipCodeButton.Size = new System.Drawing.Size(158, 40);
            this.vipCodeButton.TabIndex = 56;
            this.vipCodeButton.TabStop = false;
            this.vipCodeButton.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.vipCodeButton.TipsBackColor = System.Drawing.Color.Transparent;
            this.vipCodeButton.TipsForeColor = System.Drawing.Color.White;
            this.vipCodeButton.TipsText = "";
            this.vipCodeButton.BtnClick += new System.EventHandler(this.vipCodeButton_Click);
            // 
            // birthdayPicker
            // 
            this.birthdayPicker.CalendarMonthBackground = System.Drawing.Color.Gray;
            this.birthdayPicker.Location = new System.Drawing.Point(136, 141);
            this.birthdayPicker.MinimumSize = new System.Drawing.Size(0, 30);
            this.birthdayPicker.Name = "birthdayPicker";
            this.birthdayPicker.Size = new System.Drawing.Size(336, 30);
            this.birthdayPicker.TabIndex = 2;
            this.birthdayPicker.UseCustomBackColor = true;
            this.birthdayPicker.UseCustomForeColor = true;
            this.birthdayPicker.ValueChanged += new System.EventHandler(this.birthdayPicker_ValueChanged);
            // 
            // emailLabel
            // 
            this.emailLabel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.emailLabel.ForeColor = System.Drawing.Color.White;
            this.emailLabel.Location = new System.Drawing.Point(552, 193);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(58, 21);
            this.emailLabel.TabIndex = 42;
            this.emailLabel.Text = "邮箱：";
            this.emailLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // vipGradeLabel
            // 
            this.vipGradeLabel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.vipGradeLabel.ForeColor = System.Drawing.Color.White;
            this.vipGradeLabel.Location = new System.Drawing.Point(23, 195);
            this.vipGradeLabel.Name = "vipGradeLabel";
            this.vipGradeLabel.Size = new System.Drawing.Size(105, 20);
            this.vipGradeLabel.TabIndex = 41;
            this.vipGradeLabel.Text = "会员类别：";
            this.vipGradeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // phoneLabel
            // 
            this.phoneLabel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.phoneLabel.ForeColor = System.Drawing.Color.White;
            this.phoneLabel.Location = new System.Drawing.Point(65, 93);
            this.phoneLabel.Name = "phoneLabel";
            this.phoneLabel.Size = new System.Drawing.Size(63, 21);
            this.phoneLabel.TabIndex = 39;
            this.phoneLabel.Text = "电话：";
            this.phoneLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // birthdayLabel
            // 
            this.birthdayLabel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.birthdayLabel.ForeColor = System.Drawing.Color.White;
            this.birthdayLabel.Location = new System.Drawing.Point(23, 146);
            this.birthdayLabel.Name = "birthdayLabel";
            this.birthdayLabel.Size = new System.Drawing.Size(105, 20);
            this.birthdayLabel.TabIndex = 37;
            this.birthdayLabel.Text = "会员生日：";
            this.birthdayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // genderLabel
            // 
            this.genderLabel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.genderLabel.ForeColor = System.Drawing.Color.White;
            this.genderLabel.Location = new System.Drawing.Point(552, 145);
            this.genderLabel.Name = "genderLabel";
            this.genderLabel.Size = new System.Drawing.Size(58, 21);
            this.genderLabel.TabIndex = 36;
            this.genderLabel.Text = "性别：";
            this.genderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // vipNameLabel
            // 
            this.vipNameLabel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.vipNameLabel.ForeColor = System.Drawing.Color.White;
            this.vipNameLabel.Location = new System.Drawing.Point(23, 39);
            this.vipNameLabel.Name = "vipNameLabel";
            this.vipNameLabel.Size = new System.Drawing.Size(105, 20);
            this.vipNameLabel.TabIndex = 35;
            this.vipNameLabel.Text = "会员姓名：";
            this.vipNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // keyBoardPanel
            // 
            this.keyBoardPanel.Controls.Add(this.keyBoardAll1);
            this.keyBoardPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.keyBoardPanel.Location = new System.Drawing.Point(0, 382);
            this.keyBoardPanel.Name = "keyBoardPanel";
            this.keyBoardPanel.Size = new System.Drawing.Size(984, 256);
            this.keyBoardPanel.TabIndex = 40;
            this.keyBoardPanel.Visible = false;
            // 
            // keyBoardAll1
            // 
            this.keyBoardAll1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(92)))), ((int)(((byte)(111)))));
            this.keyBoardAll1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keyBoardAll1.ForeColor = System.Drawing.Color.White;
            this.keyBoardAll1.IsAllowFoldUp = true;
            this.keyBoardAll1.IsSearch = false;
            this.keyBoardAll1.LblFoldupEnale = true;
            this.keyBoardAll1.Location = new System.Drawing.Point(0, 0);
            this.keyBoardAll1.Margin = new System.Windows.Forms.Padding(0);
            this.keyBoardAll1.Name = "keyBoardAll1";
            this.keyBoardAll1.Size = new System.Drawing.Size(984, 256);
            this.keyBoardAll1.TabIndex = 0;
            this.keyBoardAll1.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.keyBoardAll1.UnCodeGoods = "无码商品";
            this.keyBoardAll1.Visible = false;
            this.keyBoardAll1.FoldUpClick += new System.EventHandler(this.keyBoardAll1_FoldUpClick);
            // 
            // lblClose
            // 
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClose.ForeColor = System.Drawing.Color.White;
            this.lblClose.Location = new System.Drawing.Point(936, 1);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(45, 43);
            this.lblClose.TabIndex = 37;
            this.lblClose.Text = "×";
            this.lblClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.BtnForeColor = System.Drawing.Color.White;
            this.btnAdd.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Ok;
            this.btnAdd.BtnText = "确认开卡";
            this.btnAdd.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnAdd.ConerRadius = 10;
            this.btnAdd.CtlName = null;
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.FillColor = System.Drawing.Color.Transparent;
            this.btnAdd.ImgBtn_TransFillColor = true;
            this.btnAdd.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.IsAllowCheckd = false;
            this.btnAdd.IsAllowShowRect = true;
            this.btnAdd.IsChecked = false;
            this.btnAdd.IsChecked_Tips = false;
            this.btnAdd.IsClickCancel = true;
            this.btnAdd.IsRadioButton = false;
            this.btnAdd.IsRadius = false;
            this.btnAdd.IsShowRect = false;
            this.btnAdd.IsShowTips = false;
            this.btnAdd.IsThemeButton = true;
            this.btnAdd.Location = new System.Drawing.Point(302, 8);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RadioButtonGroup = "";
            this.btnAdd.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnAdd.RectWidth = 1;
            this.btnAdd.Size = new System.Drawing.Size(184, 60);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.TabStop = false;
            this.btnAdd.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnAdd.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.TipsForeColor = System.Drawing.Color.White;
            this.btnAdd.TipsText = "";
            this.btnAdd.BtnClick += new System.EventHandler(this.btnAdd_BtnClick);
            // 
            // FrmNewMemberCreate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Name = "FrmNewMemberCreate";
            this.ShowInTaskbar = false;
            this.Text = "FrmNewMemberCreate";
            this.Load += new System.EventHandler(this.FrmNewMemberCreate_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNewMemberCreate_KeyDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.bodyTopPanel.ResumeLayout(false);
            this.keyBoardPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel bodyTopPanel;
        private System.Windows.Forms.Panel keyBoardPanel;
        private belbebex.wpos.App.Components.PosKeyBoard.KeyBoardAll keyBoardAll1;
        private System.Windows.Forms.Label cardIdLabel;
        private System.Windows.Forms.Label vipCodeLabel;
        private System.Windows.Forms.Label vipPinLabel;
        private System.Windows.Forms.Label memoLabel;
        private System.Windows.Forms.Label emailLabel;
        private System.Windows.Forms.Label vipGradeLabel;
        private System.Windows.Forms.Label phoneLabel;
        private System.Windows.Forms.Label birthdayLabel;
        private System.Windows.Forms.Label genderLabel;
        private System.Windows.Forms.Label vipNameLabel;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx cardIdInput;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx memoInput;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx phoneInput;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx emailInput;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx vipNameInput;
        private belbebex.ui.metro.Controls.MetroComboBox vipGradesComboxBox;
        private belbebex.ui.metro.Controls.MetroDateTime birthdayPicker;
        private belbebex.pos.ui.UserControls.BtnEx setVipPinButton;
        private belbebex.pos.ui.UserControls.BtnEx vipCodeButton;
        private belbebex.pos.ui.UserControls.BtnEx toggleKeyBoardAllButton;
        private System.Windows.Forms.Label label1;
        private belbebex.pos.ui.UserControls.BtnEx btnVipTag;
        private System.Windows.Forms.Label lblClose;
        protected belbebex.pos.ui.UserControls.BtnEx btnAdd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label vipCodeShowLabel;
        private belbebex.pos.ui.UserControls.BtnEx btnmale;
        private belbebex.pos.ui.UserControls.BtnEx btnfemale;
    }
}
