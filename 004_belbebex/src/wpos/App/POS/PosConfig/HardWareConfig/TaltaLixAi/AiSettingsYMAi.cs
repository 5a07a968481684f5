/*
 * A Windows Forms screen that shows whether the AI product recognition is activated and lets the
 * user change its minimum weight, speed, algorithm version and LAN sync, and import, export,
 * clear, pre-learn or upgrade its trained data. Settings are kept in two places. Most are written
 * to the shared options in CurrUserLogin.CurrReadAllOpt.PosOptPrm and saved through
 * PosConfigBC.SaveOpt. On platforms other than "OS", the LAN-sync flag and the algorithm version
 * are also kept in dev.ini in the bin folder. The AI_Platform value "OS" splits most handlers, and
 * the freshBtn layout, into two paths. BindingContextChanged and Load fill the controls from the
 * stored values; import, clearing, a version switch and turning on non-OS LAN sync each finish
 * with Restart.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using log4net;
using Properties;
using belbebex.core.ai.api;
using belbebex.pos.goods;
using belbebex.pos.goods.models;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.UserControls;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components.CommonControl;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosCashier;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.core.@extension;
using belbebex.pos.ui;
using belbebex.pos.constant;

// ReSharper disable InconsistentNaming

namespace belbebex.wpos.App.POS.PosConfig.HardWareConfig.TaltaLixAi
{
    public class AiSettingsYMAi : belbebex.pos.ui.Forms.BaseForm
    {
        #region Properties

        /// <summary>
        /// One logger shared by all instances of this form; every handler's catch block writes to
        /// it.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(AiSettingsYMAi));

        /// <summary>
        /// Holds the activation code read from PosOptPrm.AI_ActivationCode. It is passed to the
        /// activation dialog and is the source of the masked text that freshBtn builds.
        /// </summary>
        private string ActivationCode = string.Empty;

        /// <summary>
        /// Saves each option by key and string value (AI_MiniWeight, AI_DiscernSpeed,
        /// AI_SynchronousLANLearning, AlgVersion) after the matching in-memory option is set.
        /// </summary>
        private readonly PosConfigBC _posConfigBc = new PosConfigBC();

        /// <summary>
        /// dev.ini in the bin folder. It is read only in Load and only on non-OS platforms, where
        /// its "openSync" and "aiVersion" keys under section "default" drive the LAN toggle and the
        /// version combo.
        /// </summary>
        private string strFilePath = SystemFilePath.DirBin + "\\dev.ini";

        /// <summary>
        /// Reusable 255-character buffer for the INI reads. Both reads in Load fill it in turn, so
        /// each value must be used before the next read overwrites it.
        /// </summary>
        private StringBuilder mStringBuilder = new StringBuilder(255);

        /// <summary>
        /// Algorithm version as read from dev.ini in Load. CmbAiVersion_SelectedIndexChanged
        /// compares against it so that re-selecting the current version shows no prompt.
        /// </summary>
        private string _aiVersion = string.Empty;

        #endregion

        #region Constructors

        public AiSettingsYMAi()
        {
            InitializeComponent();
            // CheckForIllegalCrossThreadCalls is static, so this applies to every control in the
            // process. The background handlers below wrap their dialog and loading calls in
            // InvokeAndClose.
            CheckForIllegalCrossThreadCalls = true;

            // The control handlers are attached here; Load and BindingContextChanged are attached
            // in InitializeComponent instead.
            btnClickActivate.BtnClick += BtnClickActivate_BtnClick;
            btnExportData.Click += BtnExportData_Click;
            btnImportData.Click += BtnImportData_Click;
            btnModeUpgrades.BtnClick += BtnModeUpgrades_BtnClick;
            btnClearLearningRecord.BtnClick += BtnClearLearningRecord_BtnClick;
            btnPreLearning.BtnClick += BtnPreLearning_BtnClick;
            BtnSynchronousLANLearning.BtnClick += BtnSynchronousLANLearning_BtnClick;
            ucQuantityAI_MiniWeight.ValueChanged += UcQuantity_ValueChanged;
            cmbOutPrint_Speed.SelectedIndexChanged += CmbOutPrint_Speed_SelectedIndexChanged;
            cmbAiVersion.SelectedIndexChanged += CmbAiVersion_SelectedIndexChanged;
        }

        #endregion

        #region Methods

        /// <summary>
        /// 模型升级
        /// </summary>
        private void BtnModeUpgrades_BtnClick(object sender, EventArgs e)
        {
            // The outer try only sees failures while starting the delegate. Exceptions thrown
            // inside work started with BeginInvoke are not rethrown here.
            try
            {
                // The whole sequence runs as one ThreadStart handed to InvokeAndClose: the update
                // check, the confirm dialog, the upgrade and the polling loop.
                new Action(() =>
                {
                    this.InvokeAndClose(new ThreadStart(() =>
                    {
                        //检查是否需要升级模型
                        var flag = AiDriverManager.GetPluAi().CheckNewModelUpdate();
                        // CheckNewModelUpdate returns a code. 1 asks whether to upgrade, 0 reports
                        // no update needed, -1 reports the AI is not initialized, and any other
                        // value reports that the upgrade cannot be done.
                        if (flag == 1)
                        {
                            FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true);
                            confirmDialog.SetInit("请您在闲时更新AI模型，将会占用部分时间，升级成功后，请重新预学习，请问是否继续？", true);
                            if (confirmDialog.ShowDialog(this) == DialogResult.OK)
                            {
                                GAC.ShowLoading(this, "AI 模型升级中，请稍后");

                                try
                                {
                                    //通知版本升级
                                    flag = AiDriverManager.GetPluAi().ModelUpdate();
                                    if (flag == 1)
                                    {
                                        // A fixed 5-second wait before the first time estimate is
                                        // requested after ModelUpdate returns 1.
                                        System.Threading.Thread.Sleep(5000);
                                        string timer = AiDriverManager.GetPluAi().RelearnEstimatedTime();
                                        GAC.ShowLoading(this, "剩余时间：" + timer + "请稍后");

                                        // Polls RelearnEstimatedTime every 5 seconds and shows
                                        // each value in the loading text. The loop ends only when
                                        // the returned string is exactly "0", so a value such as
                                        // "00" or an empty string keeps it polling.
                                        while (timer != "0")
                                        {
                                            timer = AiDriverManager.GetPluAi().RelearnEstimatedTime();
                                            GAC.ShowLoading(this, "剩余时间：" + timer + "请稍后");
                                            System.Threading.Thread.Sleep(5000);
                                        }

                                        if (timer == "0")
                                        {
                                            GAC.CloseLoading(this);
                                            FrmNewConfirmDialog success = new FrmNewConfirmDialog(true, true);
                                            success.SetInit("升级成功", false);
                                            success.ShowDialog(this);
                                        }
                                    }
                                    else
                                    {
                                        GAC.CloseLoading(this);
                                        FrmNewConfirmDialog failed = new FrmNewConfirmDialog(true, true);
                                        failed.SetInit("升级失败", false);
                                        failed.ShowDialog(this);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Any exception from ModelUpdate or the polling is logged. The
                                    // loading indicator is closed before the failure dialog so it
                                    // does not stay on screen.
                                    _log.Error("BtnModeUpgrades_BtnClick 发生错误", ex);
                                    GAC.CloseLoading(this);

                                    FrmNewConfirmDialog error = new FrmNewConfirmDialog(true, true);
                                    error.SetInit("升级失败", false);
                                    error.ShowDialog(this);
                                }
                            }
                        }
                        else if (flag == 0)
                        {
                            FrmNewConfirmDialog needlessUpgrade = new FrmNewConfirmDialog(true, true);
                            needlessUpgrade.SetInit("不需要更新", false);
                            needlessUpgrade.ShowDialog(this);
                        }
                        else if (flag == -1)
                        {
                            // Shown when CheckNewModelUpdate reports -1.
                            FrmNewConfirmDialog notInitialized = new FrmNewConfirmDialog(true, true);
                            notInitialized.SetInit("AI 未初始化。", false);
                            notInitialized.ShowDialog(this);
                        }
                        else
                        {
                            // Catch-all for any code other than 1, 0 or -1.
                            FrmNewConfirmDialog upgrades = new FrmNewConfirmDialog(true, true);
                            upgrades.SetInit("无法升级请检查", false);
                            upgrades.ShowDialog(this);
                        }
                    }));
                }).BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                // Reached only if creating or starting the asynchronous delegate fails.
                _log.Error("BtnModeUpgrades_BtnClick 发生错误", ex);
            }
        }
        /// <summary>
        /// 预学习
        /// </summary>
        private void BtnPreLearning_BtnClick(object sender, EventArgs e)
        {
            try
            {
                new Action(() =>
                {
                    try
                    {
                        // Only goods that are not deleted and have parentid 0 are sent for
                        // pre-learning. If nothing matches, the method ends silently with no
                        // dialog.
                        List<Item> goodsList = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(p => !p.isdeleted && p.parentid == 0);
                        if (goodsList != null && goodsList.Count() > 0)
                        {
                            bool isprompt = true;
                            // More than 5000 goods (for example 5001) brings up an extra
                            // confirmation. At 5000 or fewer, isprompt stays true and learning
                            // starts directly.
                            if (goodsList.Count > 5000)
                            {
                                this.InvokeAndClose(new ThreadStart(() =>
                                {
                                    FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true);
                                    confirmDialog.SetInit("商品数据较多，预学习时间较长,学习中无法取消，是否继续！", "提示", "确定", "取消", true, false, false, false);
                                    if (confirmDialog.ShowDialog(this) == DialogResult.OK)
                                    {
                                        isprompt = true;
                                    }
                                    else
                                    {
                                        isprompt = false;
                                    }
                                }));
                            }
                            // isprompt is written inside the InvokeAndClose callback above and
                            // read here, so this check depends on that callback having run before
                            // this line.
                            if (isprompt)
                            {
                                this.InvokeAndClose(new ThreadStart(() =>
                                {
                                    GAC.ShowLoading(this, "AI预学习中请稍候");
                                }));
                                // Each good becomes a PluItem with its code and its name with
                                // every double-quote character removed. For example, a name of
                                // 12"pizza is sent as 12pizza.
                                List<PluItem> plus = goodsList.Select(item => new PluItem { Code = item.goodscode, Name = item.goodsname.Replace("\"", "") }).ToList();
                                AiDriverManager.GetPluAi().PreLearn(plus, 0);

                                this.InvokeAndClose(new ThreadStart(() =>
                                {
                                    GAC.CloseLoading(this);
                                    FrmNewConfirmDialog success = new FrmNewConfirmDialog(true, true);
                                    success.SetInit("预学习成功", false);
                                    success.ShowDialog(this);
                                }));

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The loading indicator may already be showing when PreLearn throws, so it
                        // is closed before the failure dialog.
                        _log.Error("预学习失败", ex);
                        this.InvokeAndClose(new ThreadStart(() =>
                        {
                            GAC.CloseLoading(this);
                            FrmHelper.ShowOkDialog(this, "预学习失败。");
                        }));
                    }
                }).BeginInvoke(null, null);
            }
            catch (Exception ex)
            {
                _log.Error("BtnPreLearning_BtnClick 发生错误", ex);
            }
        }

        private void UcQuantity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Values below 5 are pushed back to 5 with a message, so the saved minimum is
                // never below 5 g.
                if (ucQuantityAI_MiniWeight.InputValue < 5)
                {
                    ucQuantityAI_MiniWeight.InputValue = 5;
                    FrmHelper.ShowOkDialog(this, "最小识别克重为5g");
                }
                // Convert.ToInt32 on a decimal rounds to the nearest integer, with halves going to
                // the even one. For example, 7.25 becomes 7, 6.5 becomes 6 and 7.5 becomes 8.
                // SaveOpt on the next line receives the decimal's own text.
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_MiniWeight = System.Convert.ToInt32(ucQuantityAI_MiniWeight.InputValue);
                _posConfigBc.SaveOpt("AI_MiniWeight", ucQuantityAI_MiniWeight.InputValue.ToString());

            }
            catch (Exception ex)
            {
                _log.Error("最小识别克重", ex);
            }
        }

        private void BtnClickActivate_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // Activation needs the cloud connection, so without it the dialog is refused
                // before it opens.
                if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true);
                    confirmDialog.SetInit("当前云平台不通，无法激活！", false);
                    confirmDialog.ShowDialog(this);
                    return;
                }
                // The dialog gets the current code, which may be empty. It is disposed as soon as
                // it closes.
                using (AiSettingActivationFrom aiSettingsYMAiActivationFrom = new AiSettingActivationFrom(this.ActivationCode, true, false))
                {
                    aiSettingsYMAiActivationFrom.ShowDialog(this);
                }

                // After the dialog, the shared option is checked again. A non-empty code there is
                // copied into the field and the buttons are refreshed; otherwise the screen is
                // left as it was.
                if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode))
                {
                    this.ActivationCode = CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode;
                    freshBtn(this.ActivationCode);
                }
            }
            catch (Exception ex)
            {
                _log.Error("Ai设置页面点击注册", ex);
            }
        }

        private void freshBtn(string IsActivation)
        {
            // The parameter only chooses the branch; the displayed code is taken from the
            // ActivationCode field. Both callers pass that same field.
            if (!string.IsNullOrEmpty(IsActivation))
            {
                // Shows the first four and last four characters with 24 asterisks between them.
                // For example, "ABCD1234EFGH5678" is shown as "ABCD************************5678".
                labActivationCode.Text = "激活码：" + this.ActivationCode.ToString().Substring(0, 4) + "************************" + this.ActivationCode.ToString().Substring(this.ActivationCode.ToString().Length - 4, 4);
                btnClickActivate.BtnText = "查看激活码";
                btnClickActivate.FillColor = Color.White;
                btnClickActivate.ForeColor = Color.FromArgb(49, 105, 248);
                ctbNetwork.Visible = true;
                ctbEmpty.Visible = true;
                ctbIdentifyWeight.Visible = true;
                ctbSpentandType.Visible = true;
                ctbImportAndExport.Visible = true;
            }
            else
            {
                labActivationCode.Text = "未激活";
                btnClickActivate.BtnText = "点击激活";
                btnClickActivate.FillColor = Color.FromArgb(49, 105, 248);
                btnClickActivate.BtnForeColor = Color.FromArgb(250, 253, 255);

                ctbNetwork.Visible = false;
                ctbEmpty.Visible = false;
                ctbIdentifyWeight.Visible = false;
                ctbSpentandType.Visible = false;
                ctbImportAndExport.Visible = false;
            }

            // 如果是外部，不需要有识别类型
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_Platform == "OS")
            {
                // On the OS platform the algorithm-version row is hidden, so the speed label and
                // combo move down 25 pixels into the space it leaves.
                label7.Visible = false;
                cmbAiVersion.Visible = false;

                // These offsets are added to the current positions. Each call to freshBtn on this
                // path moves the controls another 25 pixels.
                label5.Top = label5.Top + 25;
                cmbOutPrint_Speed.Top = cmbOutPrint_Speed.Top + 25;
                ptbAI.BackgroundImage = Resources.AI图片2;

                // The LAN toggle follows AI_SynchronousLANLearning: 0 means off and any other
                // value means on.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_SynchronousLANLearning == 0)
                {
                    BtnSynchronousLANLearning.IsChecked = false;
                }
                else
                {
                    BtnSynchronousLANLearning.IsChecked = true;
                }

                //新增模型搜索按钮
                btnModeUpgrades.Visible = true;
            }
            else
            {
                //新增模型搜索按钮
                btnModeUpgrades.Visible = false;
                // On other platforms the upgrade button is hidden, and the pre-learn and clear
                // buttons are moved right by 30 and 60 pixels.
                btnPreLearning.Left = btnPreLearning.Left + 30;
                btnClearLearningRecord.Left = btnClearLearningRecord.Left + 60;
            }

        }

        private void AiSettingsYMAi_Load(object sender, EventArgs e)
        {
            try
            {
                // The return button closes this form. The top view's other controls are hidden and
                // its title is set for this screen.
                posTopView1.btnReturn.Click += (x, y) =>
                {
                    this.Close();
                };
                posTopView1.btnReturn.BackgroundImage = global::Properties.Resources.新版报表返回;
                posTopView1.btnReturn.BackgroundImageUp = global::Properties.Resources.新版报表返回;
                posTopView1.btnReturn.BackgroundImageDown = global::Properties.Resources.新版报表返回;
                posTopView1.toptitle.Text = "激活设置";
                posTopView1.HiddenControl();

                btnClearLearningRecord.BtnForeColor = Color.FromArgb(250, 253, 255);
                btnPreLearning.BtnForeColor = Color.FromArgb(250, 253, 255);
                btnModeUpgrades.BtnForeColor = Color.FromArgb(250, 253, 255);

                // The minimum weight starts from the stored integer option.
                ucQuantityAI_MiniWeight.InputValue = CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_MiniWeight;

                // Any non-zero AI_DiscernSpeed selects index 1, and 0 selects index 0. The
                // selection handler maps the index back to the same 0/1 value.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_DiscernSpeed != 0)
                {
                    cmbOutPrint_Speed.SelectedIndex = 1;
                }
                else
                {
                    cmbOutPrint_Speed.SelectedIndex = 0;
                }

                // On OS the LAN toggle comes from the shared option; elsewhere it comes from
                // dev.ini. If the file does not exist, the toggle and the version combo keep their
                // designer defaults.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_Platform == "OS")
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_SynchronousLANLearning == 0)
                    {
                        BtnSynchronousLANLearning.IsChecked = false;
                    }
                    else
                    {
                        BtnSynchronousLANLearning.IsChecked = true;
                    }
                }
                else
                {
                    if (File.Exists(strFilePath))
                    {
                        // Reads "openSync" from section "default", using "0" if the key is
                        // missing. "0" leaves the toggle off, and any other non-blank text turns
                        // it on.
                        INIfile.GetPrivateProfileString("default", "openSync", "0", mStringBuilder, 255, strFilePath);
                        if (!string.IsNullOrWhiteSpace(mStringBuilder.ToString()))
                        {
                            if (mStringBuilder.ToString() == "0")
                            {
                                BtnSynchronousLANLearning.IsChecked = false;
                            }
                            else
                            {
                                BtnSynchronousLANLearning.IsChecked = true;
                            }
                        }

                        // Reads "aiVersion" with a default of "2". _aiVersion is stored before
                        // SelectedIndex is set, so the selection handler's early returns treat the
                        // loaded value as current.
                        INIfile.GetPrivateProfileString("default", "aiVersion", "2", mStringBuilder, 255, strFilePath);
                        _aiVersion = mStringBuilder.ToString();
                        // "2" selects index 0. Any other non-blank text, not only "3", selects
                        // index 1.
                        if (!string.IsNullOrWhiteSpace(_aiVersion))
                        {
                            if (_aiVersion == "2")
                            {
                                cmbAiVersion.SelectedIndex = 0;
                            }
                            else
                            {
                                cmbAiVersion.SelectedIndex = 1;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("加载页面错误", ex);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createparams = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED, which makes Windows paint the form and its child
                // controls together in one buffered pass.
                createparams.ExStyle |= 0x02000000;//开启双缓冲
                return createparams;
            }
        }

        private void BtnExportData_Click(object sender, EventArgs e)
        {
            try
            {
                string path = string.Empty;
                // Only the OS platform asks for a target folder, and cancelling the folder dialog
                // ends without exporting. Other platforms call ExportTrainedData with an empty
                // path.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_Platform == "OS")
                {
                    System.Windows.Forms.FolderBrowserDialog folder = new FolderBrowserDialog
                    {
                        Description = "选择路径",
                        RootFolder = Environment.SpecialFolder.Desktop,
                        ShowNewFolderButton = true
                    };
                    if (folder.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        path = folder.SelectedPath;
                    }
                    else { return; }
                }

                // The path returned by the driver, not the chosen folder, is shown to the user.
                var exporpath = AiDriverManager.GetPluAi().ExportTrainedData(path);
                FrmHelper.ShowOkDialog(this, "导出数据成功，文件目录：" + exporpath);
            }
            catch (Exception ex)
            {
                _log.Error("导出数据失败", ex);
                FrmHelper.ShowOkDialog(this, "导出数据失败原因：" + ex.Message);
            }
        }

        private void BtnImportData_Click(object sender, EventArgs e)
        {
            try
            {
                // The title asks for a folder, but this is a file dialog; all file types are
                // listed and several files can be selected.
                var dialog = new OpenFileDialog {Multiselect = true, Title = "请选择文件夹", Filter = "所有文件(*.*)|*.*"};
                var dr = dialog.ShowDialog(this);
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    // FileName holds only the first selected file, so only that file is passed to
                    // ImportTrainedData.
                    var path = dialog.FileName;
                    AiDriverManager.GetPluAi().ImportTrainedData(path);
                    FrmHelper.ShowOkDialog(this, "导入成功，导入之后必须重启程序！");
                    // The program restarts right after the success message, because the imported
                    // data is used only after a restart.
                    this.Restart();
                }
            }
            catch (Exception ex)
            {
                FrmHelper.ShowOkDialog(this, "导入数据失败原因：" + ex.Message);
                _log.Error("导入数据失败", ex);
            }
        }

        private void BtnClearLearningRecord_BtnClick(object sender, EventArgs e)
        {
            try
            {
                _log.Info("点击清空数据");
                // Clearing deletes all recognition data, so it runs only after the user confirms
                // with OK. The program then restarts.
                var dr = FrmHelper.ShowCancelOkDialog(this, "清空学习数据将删除所有识别信息,请确认是否清空？");
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    AiDriverManager.GetPluAi().ClearTrainedData();
                    FrmHelper.ShowOkDialog(this, "清空成功，清空之后必须重启程序！");
                    this.Restart();
                }
            }
            catch (Exception ex)
            {
                FrmHelper.ShowOkDialog(this, "清空失败原因：" + ex.Message);
                _log.Error("清空失败", ex);
            }
        }

        private void BtnSynchronousLANLearning_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // The handler reads the toggle's current checked state as the state the user is
                // asking for.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_Platform == "OS")
                {
                    // Turning sync on asks for confirmation first. StartShareData must return true
                    // before the option is set to 1 and saved.
                    if (BtnSynchronousLANLearning.IsChecked == true)
                    {
                        FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true);
                        confirmDialog.SetInit("仅能同步开启局域网数据同步之后学习的数据", false);
                        if (confirmDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            try
                            {
                                // If the driver refuses or throws, the toggle is set back to off
                                // so it matches the unchanged option.
                                if (!AiDriverManager.GetPluAi().StartShareData())
                                {
                                    FrmHelper.ShowOkDialog(this, "开启局域网同步失败");
                                    BtnSynchronousLANLearning.IsChecked = false;
                                    return;
                                }

                                CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_SynchronousLANLearning = 1;
                                _posConfigBc.SaveOpt("AI_SynchronousLANLearning", "1");
                            }
                            catch (Exception ex)
                            {

                                // An exception from StartShareData is logged without a dialog;
                                // only the toggle is reset.
                                BtnSynchronousLANLearning.IsChecked = false;
                                _log.Error("开启局域网同步失败", ex);
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            // Turning sync off needs no confirmation. If CloseShareData fails, the
                            // toggle is put back on and the option stays 1.
                            if (!AiDriverManager.GetPluAi().CloseShareData())
                            {
                                FrmHelper.ShowOkDialog(this, "关闭局域网同步失败");
                                BtnSynchronousLANLearning.IsChecked = true;
                                return;
                            }
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_SynchronousLANLearning = 0;
                            _posConfigBc.SaveOpt("AI_SynchronousLANLearning", "0");
                        }
                        catch (Exception ex)
                        {
                            BtnSynchronousLANLearning.IsChecked = true;
                            _log.Error("关闭局域网同步失败", ex);
                        }


                    }
                }
                else
                {
                    // On non-OS platforms the flag exists only in dev.ini. If the file is missing,
                    // a message is shown and the toggle is not changed back.
                    if (File.Exists(strFilePath))
                    {
                        if (BtnSynchronousLANLearning.IsChecked == true)
                        {
                            FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true);
                            confirmDialog.SetInit("仅能同步开启局域网数据同步之后学习的数据", false);
                            if (confirmDialog.ShowDialog(this) == DialogResult.OK)
                            {
                                // Writes "1" to openSync. The change is used only after a restart,
                                // so the program restarts at once.
                                INIfile.WritePrivateProfileString("default", "openSync", "1", strFilePath);
                                FrmHelper.ShowOkDialog(this, "开启局域网同步必须重启程序！");
                                this.Restart();
                            }
                        }
                        else
                        {
                            // Turning sync off writes "0" to the file without restarting.
                            INIfile.WritePrivateProfileString("default", "openSync", "0", strFilePath);
                        }
                    }
                    else
                    {
                        FrmHelper.ShowOkDialog(this, "dev.ini文件不存在，请添加");
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("同步局域网", ex);
            }
        }

        private void CmbOutPrint_Speed_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 saves speed 0 and index 1 saves speed 1. Any other index, such as -1
                // when nothing is selected, saves nothing.
                switch (cmbOutPrint_Speed.SelectedIndex)
                {
                    case 0:
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_DiscernSpeed = 0;
                        _posConfigBc.SaveOpt("AI_DiscernSpeed", "0");
                        break;
                    case 1:
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_DiscernSpeed = 1;
                        _posConfigBc.SaveOpt("AI_DiscernSpeed", "1");
                        break;
                }
            }
            catch (Exception ex)
            {
                _log.Error("识别速度", ex);
            }
        }

        private void CmbAiVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (cmbAiVersion.SelectedIndex)
                {
                    case 0:   //设置版本2算法
                        // Choosing version 2 does nothing if the loaded version is already "2" or
                        // nothing was read from dev.ini. Otherwise it writes "2" to both the
                        // option store and dev.ini, then restarts.
                        if (_aiVersion == "2" || string.IsNullOrEmpty(_aiVersion))
                            return;
                        FrmNewConfirmDialog fs = new FrmNewConfirmDialog(true, true);
                        fs.SetInit("切换版本将清空所有已学习数据，需要重新学习，请问是否确定切换？", "温馨提示", "确定", "取消", true, false, false, false);
                        if (fs.ShowDialog(this) == DialogResult.OK)
                        {
                            _posConfigBc.SaveOpt("AlgVersion", "2");
                            INIfile.WritePrivateProfileString("default", "aiVersion", "2", strFilePath);
                            FrmHelper.ShowOkDialog(this, "切换版本2算法成功必须重启程序！");
                            this.Restart();
                        }
                        else
                        {
                            return;
                        }
                        break;
                    case 1:  //设置版本3算法
                        // Choosing version 3 is skipped when the loaded version is already "3".
                        if (_aiVersion == "3")
                            return;
                        FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true);
                        confirmDialog.SetInit("切换版本将要清空所有已学习数据，需要重新学习，请问是否确定切换？", "AI版本切换", "确定", "取消", true, false, false, false);
                        if (confirmDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            _posConfigBc.SaveOpt("AlgVersion", "3");
                            INIfile.WritePrivateProfileString("default", "aiVersion", "3", strFilePath);
                            // Of the two branches, only the switch to version 3 calls
                            // ClearTrainedData, before restarting.
                            AiDriverManager.GetPluAi().ClearTrainedData();
                            FrmHelper.ShowOkDialog(this, "切换版本3算法成功必须重启程序！");
                            this.Restart();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                _log.Error("识别类型", ex);
            }
        }
        #endregion

        #region UI

        #region LoadUI
        private void AiSettingsYMAi_BindingContextChanged(object sender, EventArgs e)
        {
            // Centres the body panel horizontally and vertically. For example, a width of 1024
            // with an 820-pixel panel and Left 0 gives 102. A height of 713 with a 690-pixel panel
            // gives 23 / 2 = 11 by integer division.
            panlBody.Left = (this.Width - panlBody.Width) / 2 + this.Left;
            panlBody.Top = (metroPanel2.Height - panlBody.Height) / 2;

            // With a stored activation code, freshBtn sets the masked label, the buttons and the
            // platform layout.
            if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode))
            {
                this.ActivationCode = CurrUserLogin.CurrReadAllOpt.PosOptPrm.AI_ActivationCode;
                freshBtn(this.ActivationCode);
            }
            else
            {
                // Without a code, the screen shows "未激活" (not activated) and hides every settings
                // group, so only activation is available.
                labActivationCode.Text = "未激活";

                btnClickActivate.BtnForeColor = Color.FromArgb(250, 253, 255);

                ctbNetwork.Visible = false;
                ctbEmpty.Visible = false;
                ctbIdentifyWeight.Visible = false;
                ctbSpentandType.Visible = false;
                ctbImportAndExport.Visible = false;
            }
        }
        #endregion

        #region 自动生成的代码
        private System.ComponentModel.IContainer components;
              
        private System.Windows.Forms.Panel metroPanel2;
        private Label labActivationCode;
        private ControlBase ctbImportAndExport;
        private ImageButton btnImportData;
        private ImageButton btnExportData;
        private Label label3;
        private ControlBase ctbNetwork;    
        private BtnEx BtnSynchronousLANLearning;
        private Label label2;
        private BtnEx btnClickActivate;
        private PictureBox ptbAI;
        private Panel panlBody;
        private BtnEx btnClearLearningRecord;
        private Label label1;
        private Label label4;
        private ControlBase ctbIdentifyWeight;

        private belbebex.wpos.App.Components.PosCashier.UCQuantityAddSub ucQuantityAI_MiniWeight;
        private Label label6;
        private ControlBase ctbEmpty;       
        private ControlBase ctbSpentandType;       
        private belbebex.ui.metro.Controls.MetroComboBox cmbOutPrint_Speed;
        private Label label5;
        private belbebex.ui.metro.Controls.MetroComboBox cmbAiVersion;
        private Label label7;
        private BtnEx btnPreLearning;
        private BtnEx btnModeUpgrades;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, if one was created, together with the
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AiSettingsYMAi));
            this.metroPanel2 = new System.Windows.Forms.Panel();
            this.panlBody = new System.Windows.Forms.Panel();
            this.ctbEmpty = new belbebex.pos.ui.UserControls.ControlBase();
            this.btnPreLearning = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnClearLearningRecord = new belbebex.pos.ui.UserControls.BtnEx();
            this.ctbSpentandType = new belbebex.pos.ui.UserControls.ControlBase();
            this.cmbAiVersion = new belbebex.ui.metro.Controls.MetroComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbOutPrint_Speed = new belbebex.ui.metro.Controls.MetroComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ctbIdentifyWeight = new belbebex.pos.ui.UserControls.ControlBase();
            this.ucQuantityAI_MiniWeight = new belbebex.wpos.App.Components.PosCashier.UCQuantityAddSub();
            this.label6 = new System.Windows.Forms.Label();
            this.ptbAI = new System.Windows.Forms.PictureBox();
            this.labActivationCode = new System.Windows.Forms.Label();
            this.btnClickActivate = new belbebex.pos.ui.UserControls.BtnEx();
            this.ctbImportAndExport = new belbebex.pos.ui.UserControls.ControlBase();
            this.label1 = new System.Windows.Forms.Label();
            this.btnImportData = new belbebex.pos.ui.Controls.ImageButton();
            this.btnExportData = new belbebex.pos.ui.Controls.ImageButton();
            this.label3 = new System.Windows.Forms.Label();
            this.ctbNetwork = new belbebex.pos.ui.UserControls.ControlBase();
            this.label4 = new System.Windows.Forms.Label();
            this.BtnSynchronousLANLearning = new belbebex.pos.ui.UserControls.BtnEx();
            this.label2 = new System.Windows.Forms.Label();
            this.btnModeUpgrades = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.panlBody.SuspendLayout();
            this.ctbEmpty.SuspendLayout();
            this.ctbSpentandType.SuspendLayout();
            this.ctbIdentifyWeight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbAI)).BeginInit();
            this.ctbImportAndExport.SuspendLayout();
            this.ctbNetwork.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Location = new System.Drawing.Point(8, 0);
            this.pnlBody.Size = new System.Drawing.Size(1008, 713);
            // 
            // cbBody
            // 
            this.cbBody.Controls.Add(this.metroPanel2);
            this.cbBody.Size = new System.Drawing.Size(1008, 713);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Size = new System.Drawing.Size(0, 713);
            // 
            // cbLeft
            // 
            this.cbLeft.Size = new System.Drawing.Size(0, 713);
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(1008, 0);
            // 
            // metroPanel2
            // 
            this.metroPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(240)))), ((int)(((byte)(246)))));
            this.metroPanel2.Controls.Add(this.panlBody);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel2.Location = new System.Drawing.Point(0, 0);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(1008, 713);
            this.metroPanel2.TabIndex = 16;
            // 
            // panlBody
            // 
            this.panlBody.Controls.Add(this.ctbEmpty);
            this.panlBody.Controls.Add(this.ctbSpentandType);
            this.panlBody.Controls.Add(this.ctbIdentifyWeight);
            this.panlBody.Controls.Add(this.ptbAI);
            this.panlBody.Controls.Add(this.labActivationCode);
            this.panlBody.Controls.Add(this.btnClickActivate);
            this.panlBody.Controls.Add(this.ctbImportAndExport);
            this.panlBody.Controls.Add(this.ctbNetwork);
            this.panlBody.Location = new System.Drawing.Point(115, 2);
            this.panlBody.Name = "panlBody";
            this.panlBody.Size = new System.Drawing.Size(820, 690);
            this.panlBody.TabIndex = 90;
            // 
            // ctbEmpty
            // 
            this.ctbEmpty.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ctbEmpty.BackColor = System.Drawing.Color.Transparent;
            this.ctbEmpty.ConerRadius = 20;
            this.ctbEmpty.Controls.Add(this.btnModeUpgrades);
            this.ctbEmpty.Controls.Add(this.btnPreLearning);
            this.ctbEmpty.Controls.Add(this.btnClearLearningRecord);
            this.ctbEmpty.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(253)))), ((int)(((byte)(255)))));
            this.ctbEmpty.IsAllowShowRect = true;
            this.ctbEmpty.IsRadius = true;
            this.ctbEmpty.IsShowRect = false;
            this.ctbEmpty.Location = new System.Drawing.Point(419, 297);
            this.ctbEmpty.Name = "ctbEmpty";
            this.ctbEmpty.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.ctbEmpty.RectWidth = 1;
            this.ctbEmpty.Size = new System.Drawing.Size(390, 120);
            this.ctbEmpty.TabIndex = 92;
            // 
            // btnPreLearning
            // 
            this.btnPreLearning.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPreLearning.BackColor = System.Drawing.Color.Transparent;
            this.btnPreLearning.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPreLearning.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPreLearning.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnPreLearning.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnPreLearning.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnPreLearning.BtnText = "预学习";
            this.btnPreLearning.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnPreLearning.ConerRadius = 45;
            this.btnPreLearning.CtlName = null;
            this.btnPreLearning.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPreLearning.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(105)))), ((int)(((byte)(248)))));
            this.btnPreLearning.ImgBtn_TransFillColor = true;
            this.btnPreLearning.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPreLearning.IsAllowCheckd = false;
            this.btnPreLearning.IsAllowShowRect = true;
            this.btnPreLearning.IsChecked = false;
            this.btnPreLearning.IsChecked_Tips = false;
            this.btnPreLearning.IsClickCancel = true;
            this.btnPreLearning.IsRadioButton = false;
            this.btnPreLearning.IsRadius = true;
            this.btnPreLearning.IsShowRect = true;
            this.btnPreLearning.IsShowTips = false;
            this.btnPreLearning.IsThemeButton = false;
            this.btnPreLearning.Location = new System.Drawing.Point(10, 38);
            this.btnPreLearning.Name = "btnPreLearning";
            this.btnPreLearning.RadioButtonGroup = "";
            this.btnPreLearning.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(105)))), ((int)(((byte)(248)))));
            this.btnPreLearning.RectWidth = 2;
            this.btnPreLearning.Size = new System.Drawing.Size(110, 48);
            this.btnPreLearning.TabIndex = 87;
            this.btnPreLearning.TabStop = false;
            this.btnPreLearning.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GRAY;
            this.btnPreLearning.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPreLearning.TipsForeColor = System.Drawing.Color.White;
            this.btnPreLearning.TipsText = "";
            // 
            // btnClearLearningRecord
            // 
            this.btnClearLearningRecord.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnClearLearningRecord.BackColor = System.Drawing.Color.Transparent;
            this.btnClearLearningRecord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClearLearningRecord.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnClearLearningRecord.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnClearLearningRecord.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnClearLearningRecord.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnClearLearningRecord.BtnText = "清空学习";
            this.btnClearLearningRecord.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnClearLearningRecord.ConerRadius = 45;
            this.btnClearLearningRecord.CtlName = null;
            this.btnClearLearningRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClearLearningRecord.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(105)))), ((int)(((byte)(248)))));
            this.btnClearLearningRecord.ImgBtn_TransFillColor = true;
            this.btnClearLearningRecord.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClearLearningRecord.IsAllowCheckd = false;
            this.btnClearLearningRecord.IsAllowShowRect = true;
            this.btnClearLearningRecord.IsChecked = false;
            this.btnClearLearningRecord.IsChecked_Tips = false;
            this.btnClearLearningRecord.IsClickCancel = true;
            this.btnClearLearningRecord.IsRadioButton = false;
            this.btnClearLearningRecord.IsRadius = true;
            this.btnClearLearningRecord.IsShowRect = true;
            this.btnClearLearningRecord.IsShowTips = false;
            this.btnClearLearningRecord.IsThemeButton = false;
            this.btnClearLearningRecord.Location = new System.Drawing.Point(141, 38);
            this.btnClearLearningRecord.Name = "btnClearLearningRecord";
            this.btnClearLearningRecord.RadioButtonGroup = "";
            this.btnClearLearningRecord.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(105)))), ((int)(((byte)(248)))));
            this.btnClearLearningRecord.RectWidth = 2;
            this.btnClearLearningRecord.Size = new System.Drawing.Size(110, 48);
            this.btnClearLearningRecord.TabIndex = 86;
            this.btnClearLearningRecord.TabStop = false;
            this.btnClearLearningRecord.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GRAY;
            this.btnClearLearningRecord.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnClearLearningRecord.TipsForeColor = System.Drawing.Color.White;
            this.btnClearLearningRecord.TipsText = "";
            // 
            // ctbSpentandType
            // 
            this.ctbSpentandType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ctbSpentandType.BackColor = System.Drawing.Color.Transparent;
            this.ctbSpentandType.ConerRadius = 20;
            this.ctbSpentandType.Controls.Add(this.cmbAiVersion);
            this.ctbSpentandType.Controls.Add(this.label7);
            this.ctbSpentandType.Controls.Add(this.cmbOutPrint_Speed);
            this.ctbSpentandType.Controls.Add(this.label5);
            this.ctbSpentandType.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(253)))), ((int)(((byte)(255)))));
            this.ctbSpentandType.IsAllowShowRect = true;
            this.ctbSpentandType.IsRadius = true;
            this.ctbSpentandType.IsShowRect = false;
            this.ctbSpentandType.Location = new System.Drawing.Point(419, 431);
            this.ctbSpentandType.Name = "ctbSpentandType";
            this.ctbSpentandType.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.ctbSpentandType.RectWidth = 1;
            this.ctbSpentandType.Size = new System.Drawing.Size(390, 120);
            this.ctbSpentandType.TabIndex = 91;
            // 
            // cmbAiVersion
            // 
            this.cmbAiVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cmbAiVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.cmbAiVersion.FormattingEnabled = true;
            this.cmbAiVersion.ItemHeight = 24;
            this.cmbAiVersion.Items.AddRange(new object[] {
            "版本2算法",
            "版本3算法"});
            this.cmbAiVersion.Location = new System.Drawing.Point(114, 70);
            this.cmbAiVersion.Name = "cmbAiVersion";
            this.cmbAiVersion.Size = new System.Drawing.Size(223, 30);
            this.cmbAiVersion.Style = belbebex.ui.metro.MetroColorStyle.Orange;
            this.cmbAiVersion.TabIndex = 36;
            this.cmbAiVersion.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.cmbAiVersion.UseCustomBackColor = true;
            this.cmbAiVersion.UseCustomForeColor = true;
            this.cmbAiVersion.UseSelectable = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(18, 74);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 21);
            this.label7.TabIndex = 35;
            this.label7.Text = "识别类型";
            // 
            // cmbOutPrint_Speed
            // 
            this.cmbOutPrint_Speed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cmbOutPrint_Speed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.cmbOutPrint_Speed.FormattingEnabled = true;
            this.cmbOutPrint_Speed.ItemHeight = 24;
            this.cmbOutPrint_Speed.Items.AddRange(new object[] {
            "极速",
            "稳定"});
            this.cmbOutPrint_Speed.Location = new System.Drawing.Point(114, 12);
            this.cmbOutPrint_Speed.Name = "cmbOutPrint_Speed";
            this.cmbOutPrint_Speed.Size = new System.Drawing.Size(223, 30);
            this.cmbOutPrint_Speed.Style = belbebex.ui.metro.MetroColorStyle.Orange;
            this.cmbOutPrint_Speed.TabIndex = 34;
            this.cmbOutPrint_Speed.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.cmbOutPrint_Speed.UseCustomBackColor = true;
            this.cmbOutPrint_Speed.UseCustomForeColor = true;
            this.cmbOutPrint_Speed.UseSelectable = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(18, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 21);
            this.label5.TabIndex = 0;
            this.label5.Text = "识别速度";
            // 
            // ctbIdentifyWeight
            // 
            this.ctbIdentifyWeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ctbIdentifyWeight.BackColor = System.Drawing.Color.Transparent;
            this.ctbIdentifyWeight.ConerRadius = 20;
            this.ctbIdentifyWeight.Controls.Add(this.ucQuantityAI_MiniWeight);
            this.ctbIdentifyWeight.Controls.Add(this.label6);
            this.ctbIdentifyWeight.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(253)))), ((int)(((byte)(255)))));
            this.ctbIdentifyWeight.IsAllowShowRect = true;
            this.ctbIdentifyWeight.IsRadius = true;
            this.ctbIdentifyWeight.IsShowRect = false;
            this.ctbIdentifyWeight.Location = new System.Drawing.Point(9, 431);
            this.ctbIdentifyWeight.Name = "ctbIdentifyWeight";
            this.ctbIdentifyWeight.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.ctbIdentifyWeight.RectWidth = 1;
            this.ctbIdentifyWeight.Size = new System.Drawing.Size(390, 120);
            this.ctbIdentifyWeight.TabIndex = 90;
            // 
            // ucQuantityAI_MiniWeight
            // 
            this.ucQuantityAI_MiniWeight.BackColor = System.Drawing.Color.White;
            this.ucQuantityAI_MiniWeight.ChangeValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.ucQuantityAI_MiniWeight.ConerRadius = 24;
            this.ucQuantityAI_MiniWeight.DecimalPlaces = 2;
            this.ucQuantityAI_MiniWeight.FillColor = System.Drawing.Color.White;
            this.ucQuantityAI_MiniWeight.InputValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.ucQuantityAI_MiniWeight.IsAllowShowRect = true;
            this.ucQuantityAI_MiniWeight.IsNegative = false;
            this.ucQuantityAI_MiniWeight.IsRadius = false;
            this.ucQuantityAI_MiniWeight.IsShowRect = false;
            this.ucQuantityAI_MiniWeight.Location = new System.Drawing.Point(169, 38);
            this.ucQuantityAI_MiniWeight.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucQuantityAI_MiniWeight.MinimumSize = new System.Drawing.Size(186, 40);
            this.ucQuantityAI_MiniWeight.Name = "ucQuantityAI_MiniWeight";
            this.ucQuantityAI_MiniWeight.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.ucQuantityAI_MiniWeight.RectWidth = 1;
            this.ucQuantityAI_MiniWeight.Size = new System.Drawing.Size(186, 40);
            this.ucQuantityAI_MiniWeight.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(13, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(126, 21);
            this.label6.TabIndex = 0;
            this.label6.Text = "最小识别重量(g)";
            // 
            // ptbAI
            // 
            this.ptbAI.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ptbAI.BackColor = System.Drawing.Color.Transparent;
            this.ptbAI.BackgroundImage = global::Properties.Resources.AI图片;
            this.ptbAI.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ptbAI.Location = new System.Drawing.Point(333, 5);
            this.ptbAI.Name = "ptbAI";
            this.ptbAI.Size = new System.Drawing.Size(178, 178);
            this.ptbAI.TabIndex = 2;
            this.ptbAI.TabStop = false;
            // 
            // labActivationCode
            // 
            this.labActivationCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labActivationCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labActivationCode.Location = new System.Drawing.Point(215, 191);
            this.labActivationCode.Name = "labActivationCode";
            this.labActivationCode.Size = new System.Drawing.Size(400, 21);
            this.labActivationCode.TabIndex = 89;
            this.labActivationCode.Text = "未激活";
            this.labActivationCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClickActivate
            // 
            this.btnClickActivate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnClickActivate.BackColor = System.Drawing.Color.Transparent;
            this.btnClickActivate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClickActivate.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnClickActivate.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnClickActivate.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnClickActivate.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnClickActivate.BtnText = "点击激活";
            this.btnClickActivate.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnClickActivate.ConerRadius = 45;
            this.btnClickActivate.CtlName = null;
            this.btnClickActivate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClickActivate.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(105)))), ((int)(((byte)(248)))));
            this.btnClickActivate.ImgBtn_TransFillColor = true;
            this.btnClickActivate.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClickActivate.IsAllowCheckd = false;
            this.btnClickActivate.IsAllowShowRect = true;
            this.btnClickActivate.IsChecked = false;
            this.btnClickActivate.IsChecked_Tips = false;
            this.btnClickActivate.IsClickCancel = true;
            this.btnClickActivate.IsRadioButton = false;
            this.btnClickActivate.IsRadius = true;
            this.btnClickActivate.IsShowRect = true;
            this.btnClickActivate.IsShowTips = false;
            this.btnClickActivate.IsThemeButton = false;
            this.btnClickActivate.Location = new System.Drawing.Point(309, 230);
            this.btnClickActivate.Name = "btnClickActivate";
            this.btnClickActivate.RadioButtonGroup = "";
            this.btnClickActivate.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(105)))), ((int)(((byte)(248)))));
            this.btnClickActivate.RectWidth = 2;
            this.btnClickActivate.Size = new System.Drawing.Size(224, 48);
            this.btnClickActivate.TabIndex = 85;
            this.btnClickActivate.TabStop = false;
            this.btnClickActivate.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GRAY;
            this.btnClickActivate.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnClickActivate.TipsForeColor = System.Drawing.Color.White;
            this.btnClickActivate.TipsText = "";
            // 
            // ctbImportAndExport
            // 
            this.ctbImportAndExport.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ctbImportAndExport.BackColor = System.Drawing.Color.Transparent;
            this.ctbImportAndExport.ConerRadius = 20;
            this.ctbImportAndExport.Controls.Add(this.label1);
            this.ctbImportAndExport.Controls.Add(this.btnImportData);
            this.ctbImportAndExport.Controls.Add(this.btnExportData);
            this.ctbImportAndExport.Controls.Add(this.label3);
            this.ctbImportAndExport.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(253)))), ((int)(((byte)(255)))));
            this.ctbImportAndExport.IsAllowShowRect = true;
            this.ctbImportAndExport.IsRadius = true;
            this.ctbImportAndExport.IsShowRect = false;
            this.ctbImportAndExport.Location = new System.Drawing.Point(9, 566);
            this.ctbImportAndExport.Name = "ctbImportAndExport";
            this.ctbImportAndExport.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.ctbImportAndExport.RectWidth = 1;
            this.ctbImportAndExport.Size = new System.Drawing.Size(800, 120);
            this.ctbImportAndExport.TabIndex = 88;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(498, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(282, 21);
            this.label1.TabIndex = 5;
            this.label1.Text = "注意：导入文件名中不能带有中文字符\r\n";
            // 
            // btnImportData
            // 
            this.btnImportData.BackgroundImage = global::Properties.Resources.导入数据;
            this.btnImportData.BackgroundImageDown = null;
            this.btnImportData.BackgroundImageUp = null;
            this.btnImportData.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnImportData.IsChecked = false;
            this.btnImportData.IsNewButton = true;
            this.btnImportData.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnImportData.IsShowBottomLine = false;
            this.btnImportData.Location = new System.Drawing.Point(523, 35);
            this.btnImportData.Name = "btnImportData";
            this.btnImportData.Size = new System.Drawing.Size(224, 48);
            this.btnImportData.TabIndex = 4;
            this.btnImportData.UseSelectable = true;
            // 
            // btnExportData
            // 
            this.btnExportData.BackgroundImage = global::Properties.Resources.导出数据;
            this.btnExportData.BackgroundImageDown = null;
            this.btnExportData.BackgroundImageUp = null;
            this.btnExportData.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnExportData.IsChecked = false;
            this.btnExportData.IsNewButton = true;
            this.btnExportData.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnExportData.IsShowBottomLine = false;
            this.btnExportData.Location = new System.Drawing.Point(151, 35);
            this.btnExportData.Name = "btnExportData";
            this.btnExportData.Size = new System.Drawing.Size(224, 48);
            this.btnExportData.TabIndex = 3;
            this.btnExportData.UseSelectable = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(13, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 21);
            this.label3.TabIndex = 2;
            this.label3.Text = "学习数据";
            // 
            // ctbNetwork
            // 
            this.ctbNetwork.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ctbNetwork.BackColor = System.Drawing.Color.Transparent;
            this.ctbNetwork.ConerRadius = 20;
            this.ctbNetwork.Controls.Add(this.label4);
            this.ctbNetwork.Controls.Add(this.BtnSynchronousLANLearning);
            this.ctbNetwork.Controls.Add(this.label2);
            this.ctbNetwork.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(253)))), ((int)(((byte)(255)))));
            this.ctbNetwork.IsAllowShowRect = true;
            this.ctbNetwork.IsRadius = true;
            this.ctbNetwork.IsShowRect = false;
            this.ctbNetwork.Location = new System.Drawing.Point(9, 297);
            this.ctbNetwork.Name = "ctbNetwork";
            this.ctbNetwork.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.ctbNetwork.RectWidth = 1;
            this.ctbNetwork.Size = new System.Drawing.Size(390, 120);
            this.ctbNetwork.TabIndex = 86;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(13, 86);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(362, 21);
            this.label4.TabIndex = 87;
            this.label4.Text = "注意：仅能同步开启局域网数据同步之后学习商品";
            // 
            // BtnSynchronousLANLearning
            // 
            this.BtnSynchronousLANLearning.BackColor = System.Drawing.Color.Transparent;
            this.BtnSynchronousLANLearning.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnSynchronousLANLearning.BackgroundImage")));
            this.BtnSynchronousLANLearning.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnSynchronousLANLearning.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnSynchronousLANLearning.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSynchronousLANLearning.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.BtnSynchronousLANLearning.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Icon_Switch;
            this.BtnSynchronousLANLearning.BtnText = "";
            this.BtnSynchronousLANLearning.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.BtnSynchronousLANLearning.ConerRadius = 10;
            this.BtnSynchronousLANLearning.CtlName = null;
            this.BtnSynchronousLANLearning.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnSynchronousLANLearning.FillColor = System.Drawing.Color.Transparent;
            this.BtnSynchronousLANLearning.ImgBtn_TransFillColor = true;
            this.BtnSynchronousLANLearning.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnSynchronousLANLearning.IsAllowCheckd = true;
            this.BtnSynchronousLANLearning.IsAllowShowRect = true;
            this.BtnSynchronousLANLearning.IsChecked = false;
            this.BtnSynchronousLANLearning.IsChecked_Tips = false;
            this.BtnSynchronousLANLearning.IsClickCancel = true;
            this.BtnSynchronousLANLearning.IsRadioButton = false;
            this.BtnSynchronousLANLearning.IsRadius = false;
            this.BtnSynchronousLANLearning.IsShowRect = false;
            this.BtnSynchronousLANLearning.IsShowTips = false;
            this.BtnSynchronousLANLearning.IsThemeButton = true;
            this.BtnSynchronousLANLearning.Location = new System.Drawing.Point(223, 38);
            this.BtnSynchronousLANLearning.Name = "BtnSynchronousLANLearning";
            this.BtnSynchronousLANLearning.RadioButtonGroup = "";
            this.BtnSynchronousLANLearning.RectColor = System.Drawing.Color.Transparent;
            this.BtnSynchronousLANLearning.RectWidth = 1;
            this.BtnSynchronousLANLearning.Size = new System.Drawing.Size(93, 30);
            this.BtnSynchronousLANLearning.TabIndex = 39;
            this.BtnSynchronousLANLearning.TabStop = false;
            this.BtnSynchronousLANLearning.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GRAY;
            this.BtnSynchronousLANLearning.TipsBackColor = System.Drawing.Color.Transparent;
            this.BtnSynchronousLANLearning.TipsForeColor = System.Drawing.Color.White;
            this.BtnSynchronousLANLearning.TipsText = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(13, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(122, 21);
            this.label2.TabIndex = 0;
            this.label2.Text = "局域网数据同步";
            // 
            // btnModeUpgrades
            // 
            this.btnModeUpgrades.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnModeUpgrades.BackColor = System.Drawing.Color.Transparent;
            this.btnModeUpgrades.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnModeUpgrades.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnModeUpgrades.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnModeUpgrades.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnModeUpgrades.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnModeUpgrades.BtnText = "模型升级";
            this.btnModeUpgrades.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnModeUpgrades.ConerRadius = 45;
            this.btnModeUpgrades.CtlName = null;
            this.btnModeUpgrades.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnModeUpgrades.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(105)))), ((int)(((byte)(248)))));
            this.btnModeUpgrades.ImgBtn_TransFillColor = true;
            this.btnModeUpgrades.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnModeUpgrades.IsAllowCheckd = false;
            this.btnModeUpgrades.IsAllowShowRect = true;
            this.btnModeUpgrades.IsChecked = false;
            this.btnModeUpgrades.IsChecked_Tips = false;
            this.btnModeUpgrades.IsClickCancel = true;
            this.btnModeUpgrades.IsRadioButton = false;
            this.btnModeUpgrades.IsRadius = true;
            this.btnModeUpgrades.IsShowRect = true;
            this.btnModeUpgrades.IsShowTips = false;
            this.btnModeUpgrades.IsThemeButton = false;
            this.btnModeUpgrades.Location = new System.Drawing.Point(272, 38);
            this.btnModeUpgrades.Name = "btnModeUpgrades";
            this.btnModeUpgrades.RadioButtonGroup = "";
            this.btnModeUpgrades.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(105)))), ((int)(((byte)(248)))));
            this.btnModeUpgrades.RectWidth = 2;
            this.btnModeUpgrades.Size = new System.Drawing.Size(110, 48);
            this.btnModeUpgrades.TabIndex = 88;
            this.btnModeUpgrades.TabStop = false;
            this.btnModeUpgrades.ThemeColor = belbebex.pos.ui.ThemeColorEnum.GRAY;
            this.btnModeUpgrades.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnModeUpgrades.TipsForeColor = System.Drawing.Color.White;
            this.btnModeUpgrades.TipsText = "";
            this.btnModeUpgrades.Visible = false;
            // 
            // AiSettingsYMAi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "AiSettingsYMAi";
            this.ShowInTaskbar = false;
            this.Text = "AiSettingsYMAi";
            this.Load += new System.EventHandler(this.AiSettingsYMAi_Load);
            this.BindingContextChanged += new System.EventHandler(this.AiSettingsYMAi_BindingContextChanged);
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.metroPanel2.ResumeLayout(false);
            this.panlBody.ResumeLayout(false);
            this.ctbEmpty.ResumeLayout(false);
            this.ctbSpentandType.ResumeLayout(false);
            this.ctbSpentandType.PerformLayout();
            this.ctbIdentifyWeight.ResumeLayout(false);
            this.ctbIdentifyWeight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbAI)).EndInit();
            this.ctbImportAndExport.ResumeLayout(false);
            this.ctbImportAndExport.PerformLayout();
            this.ctbNetwork.ResumeLayout(false);
            this.ctbNetwork.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        #endregion
    }
}
