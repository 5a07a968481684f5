/*
 * Shows a two-button AI settings menu. On load, the top bar's return button closes the form and
 * the title is set. Clicks from both buttons go through one handler that chooses a dialog by the
 * clicked control's Name. The region dialog opens only if the model from AiDriverManager reports
 * it is initialized, and each dialog is shown modally and disposed after it closes.
 */
using log4net;
using belbebex.core.ai.api;
using System;
using System.Windows.Forms;
using belbebex.pos.ui.Forms;

namespace belbebex.wpos.App.POS.PosConfig.HardWareConfig.TaltaLixAi
{
    /// <summary>
    /// AI设置主窗体
    /// </summary>
    public partial class AiSettingsYMMainForm : BaseForm
    {

        private static readonly ILog _log = LogManager.GetLogger(typeof(AiSettingsYMMainForm));

        public AiSettingsYMMainForm()
        {
            InitializeComponent();

            // True makes WinForms throw when a control is touched from a thread other than the one
            // that created it.
            CheckForIllegalCrossThreadCalls = true;
        }

        /// <summary>
        /// 加载内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AiSettingsYMMainForm_Load(object sender, EventArgs e)
        {

            //顶部按钮事件
            posTopView1.btnReturn.Click += (x, y) =>
            {
                Close();
            };
            posTopView1.btnReturn.BackgroundImage = Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageUp = Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageDown = Properties.Resources.新版报表返回;
            posTopView1.toptitle.Text = "AI设置";
            posTopView1.HiddenControl();

            var func = new Action<object, EventArgs>((x, y) =>
            {
                // A sender that is not a BtnEx gives null and matches no case, and the case
                // strings must equal the Name values set in the designer.
                var name = (x as pos.ui.UserControls.BtnEx)?.Name;

                switch (name)
                {
                    case "btnAiBaseSetting"://激活设置
                        var aiSettingForm = new AiSettingsYMAi();
                        aiSettingForm.ShowDialog(this);
                        // ShowDialog blocks until the dialog closes, and a form shown modally is
                        // not disposed on close, so it is released here.
                        aiSettingForm.Dispose();
                        break;
                    case "btnIdentifyRegionSetting"://识别区域设置
                        try
                        {
                            IPluAi model = AiDriverManager.GetPluAi();
                            if (model.IsInitialized == false)
                            {
                                WindowsControl.ShowTextWindows(this, "请先注册初始化后，然后再设置裁剪区域！");
                                return;
                            }
                            var f = new AiSettingIdentifyRegion();
                            f.ShowDialog(this);
                            f.Dispose();
                        }
                        catch (Exception exception)
                        {
                            // A failure while getting the model or opening the dialog shows the
                            // same message as the uninitialized case.
                            _log.Error($"AiSettingsYMMainForm_Load 发生错误", exception);
                            WindowsControl.ShowTextWindows(this, "请先注册初始化后，然后再设置裁剪区域！");
                        }
                        break;
                }
            });

            btnAiBaseSetting.BtnClick += (sender1, e1) => func(sender1, e1);
            btnIdentifyRegionSetting.BtnClick += (sender1, e1) => func(sender1, e1);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED paints the window and its children double-buffered, which
                // reduces flicker.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
    }
}
