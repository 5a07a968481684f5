/*
 * A modal dialog that either binds or unbinds this POS against an AI recognition service using an
 * activation code, or, when not in AI mode, stores a device SN code in the POS options. In AI mode
 * with no stored code, Load asks the server for a code and fills the text box, and Shown then
 * fires the OK handler itself so activation runs without a tap. The OK handler runs the AI work in
 * a delegate on a thread-pool thread: it checks the code with the server, loads a driver chosen by
 * platform, binds, saves the code and opens the camera. With a stored code it instead confirms,
 * asks through a second dialog, unbinds and restarts. The _ActivationCode field is the shared
 * state that picks the branch and is updated after each bind or unbind.
 */
using Newtonsoft.Json.Linq;
using belbebex.core.db.sqlite;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.CommonControl;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.Service.melnolia.PosLogin;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using log4net;
using belbebex.core.ai.api;
using belbebex.core.extension;
using belbebex.pos.ui.Forms;

namespace belbebex.wpos.App.POS.PosConfig.HardWareConfig.TaltaLixAi
{
    /// <summary>
    /// Extends BaseCornerDialog, whose pnlTop, pnlBody, pnlBottom, moveLbl, btnOK and btnCancel are
    /// configured here but not declared here.
    /// </summary>
    public class AiSettingActivationFrom : BaseCornerDialog
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof (AiSettingActivationFrom));
        /// <summary>
        /// Holds the code passed in and, after a successful bind, the bound code; unbind sets it to
        /// an empty string. Whether it is empty decides if OK activates or unbinds, and it is
        /// public so the holder of the form can read the final value.
        /// </summary>
        public string _ActivationCode = string.Empty;  // 返回的激活码
        /// <summary>
        /// True selects the AI activation and unbind flow; false selects the SN entry flow, which
        /// makes no server or driver calls.
        /// </summary>
        private bool _isAI;
        /// <summary>
        /// Used for every SaveOpt call here, which persists the AI_Platform, AiSnNo and
        /// ZFBsnActiveCode option values.
        /// </summary>
        private readonly PosConfigBC _posConfigBc = new PosConfigBC();
        /// <summary>
        /// Only read in SN mode, where it switches the title, prompt and success message between
        /// setting and editing.
        /// </summary>
        private bool _isEdit;

        /// <summary>
        /// Designer container, disposed in Dispose when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel2;
        /// <summary>
        /// Input for the activation or SN code; Load may fill it, and both the activation path and
        /// the SN path read its trimmed text.
        /// </summary>
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtCode1;
        private belbebex.wpos.App.Components.PosKeyBoard.KeyBoardAll keyBoardAll1;

        /// <summary>
        /// ActivationCode is an already stored code, or empty to start a fresh activation; isAI and
        /// isEdit default to the AI flow for a new code.
        /// </summary>
        public AiSettingActivationFrom(string ActivationCode, bool isAI = true, bool isEdit = false)
        {
            InitializeComponent();
            // This static WinForms flag makes access to a control from a thread other than the one
            // that created it throw InvalidOperationException.
            CheckForIllegalCrossThreadCalls = true;
            _isAI = isAI;
            _isEdit = isEdit;
            _ActivationCode = ActivationCode;
        }

        /// <summary>
        /// Runs before the form is first shown: sets the text box, title and button text for the
        /// chosen mode, then wires the OK button.
        /// </summary>
        private void AiSettingActivationFrom_Load(object sender, EventArgs e)
        {
            if (_isAI)
            {
                // No stored code: try to pull one from the server so the user need not type it;
                // any failure is only logged and leaves the box empty for manual entry.
                if (string.IsNullOrEmpty(_ActivationCode))
                {
                    _log.Debug("[AI自动激活]线程自动获取AI激活码。");

                    try
                    {
                        // The reply is read as JSON with a boolean isSuccess and a data object; a
                        // missing isSuccess or a non-object data throws and lands in the catch
                        // below.
                        JObject jObjAcAi = JsonUtil.JsonToJObject(PosApi.getPosidOrAiActivationCode());
                        string aiActivationCode = string.Empty;
                        if ((bool) jObjAcAi["isSuccess"])
                        {
                            var getData = (JObject) jObjAcAi["data"];
                            if (getData.ContainsKey("aiActivationCode"))
                            {
                                // A JSON null is checked first because casting it to string yields
                                // null, and Trim on that would throw.
                                if (getData["aiActivationCode"].Type == JTokenType.Null)
                                {
                                    _log.Debug("[AI自动激活]自动获取AI激活码服务返回的aiActivationCode为null。");
                                }
                                else
                                {
                                    aiActivationCode = (string) getData["aiActivationCode"];
                                    aiActivationCode = aiActivationCode.Trim();
                                }
                            }
                            else
                            {
                                _log.Debug("[AI自动激活]自动获取AI激活码服务返回信息中无aiActivationCode节点。");
                            }

                            // Empty here covers three cases: no key, a null value, or a code blank
                            // after trimming. Only a non-empty code reaches the text box, which is
                            // what later lets Shown trigger activation.
                            if (string.IsNullOrEmpty(aiActivationCode))
                            {
                                _log.Debug("[AI自动激活]未返回激活码，可能后台未配置。");
                            }
                            else
                            {
                                txtCode1.Text = aiActivationCode;
                            }
                        }
                        else
                        {
                            // aiActivationCode is only assigned on the success branch, so it is
                            // always empty here and this failure is always logged.
                            if (string.IsNullOrEmpty(aiActivationCode))
                            {
                                _log.Debug("[AI自动激活]自动获取AI激活码服务返回失败。");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        _log.Error("[AI自动激活]自动获取AI激活码出现错误", ex);
                    }
                }
                else if (!string.IsNullOrEmpty(_ActivationCode))
                {
                    // A stored code means the POS is already bound, so the code is shown instead
                    // of being fetched.
                    txtCode1.Text = _ActivationCode;
                    // The relabelled button still runs BtnOK_BtnClick, which takes the unbind
                    // branch because _ActivationCode is set.
                    btnOK.BtnText = "解绑POS";
                }
            }
            else
            {
                // SN mode: only the labels change here; the box starts empty and the OK handler
                // saves whatever is typed.
                if (_isEdit)
                {
                    moveLbl.Text = "支付宝SN修改";
                    txtCode1.PromptText = "请输入新的SN号";
                }
                else
                {
                    moveLbl.Text = "支付宝SN设置";
                    txtCode1.PromptText = "请输入设备对应的SN号";
                }
            }

            // Wired at the end of Load; Shown, which may call the handler directly, fires after
            // Load.
            SetEvent();
        }

        private void SetEvent()
        {
            // Adds to btnOK's BtnClick event; calling SetEvent a second time would add another
            // subscription and run the handler twice per click.
            btnOK.BtnClick += new EventHandler(BtnOK_BtnClick);
        }

        /// <summary>
        /// Dispatches on mode and stored code: AI with no code activates, AI with a code unbinds,
        /// and SN mode saves the typed code on the UI thread and closes. It is also called by Enter
        /// in KeyDown and by Shown for automatic activation.
        /// </summary>
        private void BtnOK_BtnClick(object sender, EventArgs e)
        {
            if (_isAI)
            {
                try
                {

                    // The whole AI flow lives in this delegate, which BeginInvoke below runs on a
                    // thread-pool thread so the server and driver calls block that thread rather
                    // than the dialog's.
                    Action action = () =>
                                        {
                                            #region

                                            // Empty stored code selects activation; the return at
                                            // the end of this block keeps control from falling
                                            // into the unbind steps below.
                                            if (string.IsNullOrEmpty(_ActivationCode))
                                            {
                                                if (string.IsNullOrEmpty(txtCode1.Text.Trim()))
                                                {
                                                    // Blank input ends the flow with an alert and no
                                                    // server call.
                                                    this.InvokeAndClose((ThreadStart)(
                                                        () =>
                                                        {
                                                            Alert("请输入正确注册码信息");
                                                        }));
                                                    return;
                                                }
                                                string ActivationCode = txtCode1.Text.Trim();
                                                // This loading overlay is closed by the explicit
                                                // CloseLoading calls below and, on every path, by
                                                // the BeginInvoke callback once the delegate
                                                // returns.
                                                GAC.ShowLoading(this, "正在激活AI请稍候", false);
                                                try
                                                {
                                                    // Stays false unless the server reports success with
                                                    // available true, so a failed check always ends in
                                                    // the error alert.
                                                    bool ifAbailable = false;
                                                    var errorMsg = string.Empty;

                                                    string aiPlatform = string.Empty;
                                                    // Server check of the code; on isSuccess,
                                                    // data.available decides whether binding goes ahead,
                                                    // and data.platCode is saved both as the AI_Platform
                                                    // option and in the in-memory options that the
                                                    // platform switch below reads.
                                                    JObject jObjchec = JsonUtil.JsonToJObject(
                                                        PosApi.checkActivationCode(ActivationCode));
                                                    if ((bool)jObjchec["isSuccess"])
                                                    {
                                                        JObject getData = (JObject)jObjchec["data"];
                                                        ifAbailable = (bool)getData["available"];
                                                        aiPlatform = (string)getData["platCode"];
                                                        _posConfigBc.SaveOpt("AI_Platform", aiPlatform);
                                                        //更新当前用户全局变量的值
                                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_Platform =
                                                            aiPlatform;
                                                    }
                                                    // The failure text uses message, falling back to
                                                    // Message when the lower-case key is missing or
                                                    // empty; it is built on every path but only shown
                                                    // when available is false.
                                                    errorMsg = !string.IsNullOrEmpty((string)jObjchec["message"])
                                                        ? "失败原因：" + (string)jObjchec["message"]
                                                        : "失败原因：" + (string)jObjchec["Message"];

                                                    if (ifAbailable)
                                                    {
                                                        string actId;
                                                        string aiTenant;
                                                        // Camera index passed to Open; stays "0" on the OS
                                                        // platform and when no AiCameraNum option is stored.
                                                        string cameraSelected="0";
                                                        // Any platform code other than OS, empty included,
                                                        // takes this branch: tenant and camera come from
                                                        // local options and the wm driver is loaded.
                                                        if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_Platform !=
                                                            "OS")
                                                        {
                                                            StartService start = new StartService();
                                                            // A null option or a null OptValue keeps the
                                                            // fallback value for tenant or camera.
                                                            PosOpt pos = start.getOption("AiTenant");
                                                            PosOpt pos1 = start.getOption("AiCameraNum");
                                                            if (pos != null && pos.OptValue != null)
                                                            {
                                                                aiTenant = pos.OptValue;
                                                            }
                                                            else
                                                            {
                                                                // Fixed fallback tenant used when no AiTenant option
                                                                // is stored.
                                                                aiTenant = "YOUR_AI_TENANT_ID";
                                                            }
                                                            if (!string.IsNullOrEmpty(CurrUserLogin.PosTenantCode) &&
                                                                !string.IsNullOrEmpty(CurrUserLogin.PosCode))
                                                            {
                                                                // actId joins tenant code and POS code with a colon,
                                                                // e.g. tenant T1 and POS 0005 give "T1:0005"; if
                                                                // either is empty, Bind gets null.
                                                                actId = CurrUserLogin.PosTenantCode + ":" +
                                                                        CurrUserLogin.PosCode;
                                                            }
                                                            else
                                                            {
                                                                actId = null;
                                                            }
                                                            if (pos1 != null && pos1.OptValue != null)
                                                            {
                                                                cameraSelected = pos1.OptValue;
                                                            }
                                                            // In both branches a driver is loaded before the
                                                            // GetPluAi call used for Bind.
                                                            AiDriverManager.LoadAiDriver("wm");
                                                        }
                                                        else
                                                        {
                                                            if (!string.IsNullOrEmpty(CurrUserLogin.PosTenantCode) &&
                                                                !string.IsNullOrEmpty(CurrUserLogin.PosCode))
                                                            {
                                                                actId = CurrUserLogin.PosTenantCode + ":" +
                                                                        CurrUserLogin.PosCode;
                                                            }
                                                            else
                                                            {
                                                                actId = null;
                                                            }

                                                            // The OS platform always uses its own fixed tenant
                                                            // and ignores the AiTenant and AiCameraNum options.
                                                            aiTenant = "YOUR_OS_AI_TENANT_ID";

                                                            AiDriverManager.LoadAiDriver("os");

                                                        }

                                                        // Bind returning false alerts and leaves the stored
                                                        // code, options and DialogResult untouched.
                                                        if (!AiDriverManager.GetPluAi().Bind(ActivationCode,
                                                                aiTenant, actId))
                                                        {
                                                            this.InvokeAndClose((ThreadStart)(
                                                                () =>
                                                                {
                                                                    Alert("注册失败");
                                                                }));
                                                        }
                                                        else
                                                        {
                                                            // Reports the bind to the server with "false" for
                                                            // this argument; the unbind path sends "true" in the
                                                            // same place.
                                                            PosApi.saveActivateInfo(ActivationCode, "false",
                                                                CurrUserLogin.CurrReadAllOpt.PosOptPrm
                                                                    .AI_Platform);

                                                            // The code is kept in three places, the field, the
                                                            // in-memory options and the AiSnNo option, and the
                                                            // unbind path clears all three.
                                                            _ActivationCode = ActivationCode;
                                                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode
                                                                = _ActivationCode;
                                                            _posConfigBc.SaveOpt("AiSnNo", ActivationCode);
                                                            GAC.ShowLoading(this, "注册成功，稍后打开摄像头", false);
                                                            GAC.ShowLoading(this, "正在打开摄像头请稍候", false);


                                                            // Opening the camera is separate from binding: a
                                                            // failure alerts but the bind and saved code stay in
                                                            // place.
                                                            if (AiDriverManager.GetPluAi().Open(cameraSelected))
                                                            {
                                                                GAC.CloseLoading(this);
                                                                this.InvokeAndClose((ThreadStart)(() =>
                                                                {
                                                                    Alert("摄像头打开成功，请前往识别区域设置");
                                                                }));
                                                                // Setting DialogResult on a modal form ends
                                                                // ShowDialog, so the dialog closes with OK only
                                                                // after a successful bind and camera open.
                                                                DialogResult = System.Windows.Forms.DialogResult.OK;
                                                            }
                                                            else
                                                            {
                                                                GAC.CloseLoading(this);
                                                                this.InvokeAndClose((ThreadStart)(() =>
                                                                {
                                                                    Alert("摄像头打开失败请检查！");
                                                                }));
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Shows the server message, or just the prefix when
                                                        // both message keys are empty.
                                                        this.InvokeAndClose((ThreadStart)(
                                                            () =>
                                                            {
                                                                Alert(errorMsg);
                                                            }));
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    // Any exception in the check, driver load, bind or
                                                    // open closes the overlay, logs, alerts, and sets
                                                    // Cancel, which closes the dialog.
                                                    GAC.CloseLoading(this);
                                                    _log.Error("AI激活错误", ex);
                                                    this.InvokeAndClose((ThreadStart)
                                                                        (() =>
                                                                            {
                                                                                Alert("原因：" + ex.Message);
                                                                            }));
                                                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                                                }
                                                return;
                                            }

                                            // Unbind path: the result starts as Cancel and is only
                                            // changed inside the lambda, so the check below
                                            // depends on InvokeAndClose having run that lambda by
                                            // the time it returns.
                                            DialogResult mDialogResult = System.Windows.Forms.DialogResult.Cancel;
                                            this.InvokeAndClose((ThreadStart)
                                                                (
                                                                    () =>
                                                                        {
                                                                            // Asks in a modal dialog owned by this form whether
                                                                            // to unbind.
                                                                            FrmNewConfirmDialog mFrmNewConfirmDialog =
                                                                                new FrmNewConfirmDialog(true, true,
                                                                                                        false);
                                                                            mFrmNewConfirmDialog.SetInit("请确认是否解绑",
                                                                                                         "温馨提示", "确定",
                                                                                                         "取消", true,
                                                                                                         false, false,
                                                                                                         false);
                                                                            mDialogResult =
                                                                                mFrmNewConfirmDialog.ShowDialog(
                                                                                    this);
                                                                            // Disposed right after ShowDialog returns, since a
                                                                            // form shown with ShowDialog is not disposed when it
                                                                            // closes.
                                                                            mFrmNewConfirmDialog.Dispose();
                                                                        }));
                                            if (mDialogResult == System.Windows.Forms.DialogResult.OK)
                                            {
                                                try
                                                {
                                                    // Same pattern as mDialogResult: isbind is set
                                                    // inside the lambda passed to InvokeAndClose and
                                                    // read after it.
                                                    bool isbind = false;
                                                    this.InvokeAndClose((ThreadStart)(
                                                        () =>
                                                        {
                                                            // A second modal, FrmNewMemberSetPwd, must return
                                                            // OK; any other result leaves isbind false and the
                                                            // unbind stops with no message.
                                                            FrmNewMemberSetPwd setPwdForm =
                                                                new FrmNewMemberSetPwd(true, "", true);
                                                            if (
                                                                setPwdForm.ShowDialog(this) !=
                                                                System.Windows.Forms.DialogResult.OK)
                                                            {
                                                                return;
                                                            }
                                                            isbind = true;
                                                        }));
                                                    if (!isbind)
                                                    {
                                                        return;
                                                    }

                                                    // The overlay appears only after both dialogs have
                                                    // returned OK.
                                                    GAC.ShowLoading(this, "正在解绑AI请稍候", false);

                                                    StartService start = new StartService();
                                                    // The tenant for Unbind is always the AiTenant
                                                    // option or the fixed fallback, whatever AI_Platform
                                                    // holds.
                                                    PosOpt pos = start.getOption("AiTenant");
                                                    string aiTenant;
                                                    if (pos != null && pos.OptValue != null)
                                                    {
                                                        aiTenant = pos.OptValue;
                                                    }
                                                    else
                                                    {
                                                        aiTenant = "YOUR_AI_TENANT_ID";
                                                    }
                                                    // Unbind uses the stored _ActivationCode, not the
                                                    // text box content.
                                                    if (AiDriverManager.GetPluAi().Unbind(
                                                        aiTenant,
                                                        _ActivationCode))
                                                    {
                                                        // On success the server is told with "true", then
                                                        // the code is cleared from the field, the in-memory
                                                        // options and the AiSnNo option, undoing what
                                                        // activation set.
                                                        PosApi.saveActivateInfo(_ActivationCode, "true",
                                                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_Platform);
                                                        _ActivationCode = "";
                                                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode =
                                                            _ActivationCode;
                                                        _posConfigBc.SaveOpt("AiSnNo", "");

                                                        // Close is only called when GetPluAi returns an
                                                        // object.
                                                        if (AiDriverManager.GetPluAi() != null)
                                                        {
                                                            AiDriverManager.GetPluAi().Close();
                                                        }

                                                        GAC.CloseLoading(this);
                                                        _log.Info("解绑成功重启");
                                                        this.InvokeAndClose((ThreadStart)(
                                                            () =>
                                                            {
                                                                // Restart runs after the alert is dismissed, inside
                                                                // the same lambda.
                                                                Alert("解绑成功,必须重启程序！");
                                                                this.Restart();
                                                            }));
                                                    }
                                                    else
                                                    {
                                                        this.InvokeAndClose((ThreadStart)(
                                                            () => { Alert("解绑POS失败"); }));
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    // Errors here only alert; the overlay is closed by
                                                    // the BeginInvoke callback.
                                                    this.InvokeAndClose((ThreadStart)
                                                                        (() =>
                                                                            {
                                                                                Alert("解绑POS失败，原因：" + ex.Message);
                                                                            }));
                                                }
                                            }

                                            #endregion
                                        };
                    //异步委托调用回调函数(执行激活之后回调[弹出等待提示弹出框关闭])
                    action.BeginInvoke(x =>
                    {
                        // Completion callback: runs on a pool thread once the delegate returns by
                        // any path, so the overlay is closed after early returns and caught
                        // exceptions too.
                        GAC.CloseLoading(this);
                    }, action);

                }
                catch (Exception ex)
                {
                    // Only catches errors from starting the delegate; exceptions thrown inside it
                    // do not reach this catch.
                    _log.Error("AiSettingActivationFrom BtnOK_BtnClick按钮错误", ex);
                }
            }
            else
            {
                try
                {
                    // SN mode: a blank code alerts and keeps the dialog open; otherwise the code
                    // goes into the field, the in-memory options and the ZFBsnActiveCode option,
                    // then the form closes.
                    string aActivationCode = txtCode1.Text.Trim();
                    if (string.IsNullOrEmpty(aActivationCode))
                    {
                        Alert("请填写支付宝SN码");
                        return;
                    }
                    _ActivationCode = aActivationCode;
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZFBsn_ActivationCode = aActivationCode;
                    _posConfigBc.SaveOpt("ZFBsnActiveCode", aActivationCode);
                    if (_isEdit)
                    {
                        Alert("修改成功。");
                    }
                    else
                    {
                        Alert("激活成功。");
                    }

                    // Close on a modal form with no DialogResult set makes ShowDialog return
                    // Cancel, even though the code was saved.
                    Close();
                }
                catch (Exception ex)
                {
                    _log.Error("ZFBsn BtnOK_BtnClick按钮错误", ex);
                }
            }
        }

        /// <summary>
        /// Every message in this form goes through this modal confirm dialog, owned by this form
        /// and disposed when the using block ends.
        /// </summary>
        private void Alert(string str)
        {
            using (var frm = new FrmNewConfirmDialog(true, true, false))
            {
                frm.SetInit(str, false);
                frm.ShowDialog(this);
            }
        }
        /// <summary>
        /// 去闪屏
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // Adds the Win32 WS_EX_COMPOSITED extended style, so Windows paints the form and
                // its child controls double-buffered, bottom to top, to cut flicker.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Escape sets Cancel, which closes the modal dialog; Enter runs the same handler as the OK
        /// button.
        /// </summary>
        private void AiSettingActivationFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }

            if (e.KeyCode == Keys.Return)
            {
                BtnOK_BtnClick(sender, EventArgs.Empty);
            }
        }

        private void AiSettingActivationFrom_Shown(object sender, EventArgs e)
        {
            // Automatic activation: only in AI mode, with no stored code and a code that Load
            // fetched into the box; Shown fires after Load, so the box is already filled.
            if (_isAI && !string.IsNullOrEmpty(txtCode1.Text.Trim()) && string.IsNullOrEmpty(_ActivationCode))
            {
                BtnOK_BtnClick(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Frees designer components before the base dialog's own cleanup.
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
        /// Designer layout: sizes the inherited panels, places the label, the input box and the
        /// on-screen keyboard in pnlBody, sets the default title and prompt, and hooks Load, Shown
        /// and KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.metroLabel2 = new belbebex.ui.metro.Controls.MetroLabel();
            this.txtCode1 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.keyBoardAll1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyBoardAll();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(1029, 50);
            // 
            // moveLbl
            // 
            this.moveLbl.Size = new System.Drawing.Size(1029, 50);
            this.moveLbl.Text = "AI激活";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(580, 8);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(396, 8);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(20, 449);
            this.pnlBottom.Size = new System.Drawing.Size(1029, 80);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.keyBoardAll1);
            this.pnlBody.Controls.Add(this.txtCode1);
            this.pnlBody.Controls.Add(this.metroLabel2);
            this.pnlBody.Size = new System.Drawing.Size(1029, 399);
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel2.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel2.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel2.ForeColor = System.Drawing.Color.White;
            this.metroLabel2.Location = new System.Drawing.Point(19, 80);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(74, 21);
            this.metroLabel2.TabIndex = 45;
            this.metroLabel2.Text = "激活码：";
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // txtCode1
            // 
            this.txtCode1.BackColor = System.Drawing.Color.Transparent;
            this.txtCode1.ConerRadius = 8;
            this.txtCode1.DecimalPlaces = 2;
            this.txtCode1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtCode1.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtCode1.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtCode1.IconText = null;
            this.txtCode1.IsAllowShowRect = true;
            this.txtCode1.IsGoodSearch = false;
            this.txtCode1.IsNegatice = false;
            this.txtCode1.IsRadius = true;
            this.txtCode1.IsShowIcon = false;
            this.txtCode1.IsShowRect = true;
            this.txtCode1.IsThemeTxt = true;
            this.txtCode1.Location = new System.Drawing.Point(99, 63);
            this.txtCode1.MaxLength = 32767;
            this.txtCode1.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCode1.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtCode1.Name = "txtCode1";
            this.txtCode1.Padding = new System.Windows.Forms.Padding(5);
            this.txtCode1.PasswordChar = '\0';
            this.txtCode1.PromptColor = System.Drawing.Color.Gray;
            this.txtCode1.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCode1.PromptText = "请输入已购买激活码";
            this.txtCode1.ReadOnly = false;
            this.txtCode1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtCode1.RectWidth = 1;
            this.txtCode1.SelectionStart = 0;
            this.txtCode1.Size = new System.Drawing.Size(444, 47);
            this.txtCode1.TabIndex = 101;
            this.txtCode1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtCode1.TxtContent = "";
            this.txtCode1.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtCode1.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtCode1.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // keyBoardAll1
            // 
            this.keyBoardAll1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(92)))), ((int)(((byte)(111)))));
            this.keyBoardAll1.ForeColor = System.Drawing.Color.White;
            this.keyBoardAll1.IsAllowFoldUp = true;
            this.keyBoardAll1.IsSearch = false;
            this.keyBoardAll1.LblFoldupEnale = true;
            this.keyBoardAll1.Location = new System.Drawing.Point(2, 148);
            this.keyBoardAll1.Margin = new System.Windows.Forms.Padding(0);
            this.keyBoardAll1.Name = "keyBoardAll1";
            this.keyBoardAll1.Size = new System.Drawing.Size(1024, 249);
            this.keyBoardAll1.TabIndex = 110;
            this.keyBoardAll1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.keyBoardAll1.UnCodeGoods = "无码商品";
            // 
            // AiSettingActivationFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1069, 529);
            this.Name = "AiSettingActivationFrom";
            this.ShowInTaskbar = false;
            this.Text = "AiSettingActivationFrom";
            this.Load += new System.EventHandler(this.AiSettingActivationFrom_Load);
            this.Shown += new System.EventHandler(this.AiSettingActivationFrom_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AiSettingActivationFrom_KeyDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
