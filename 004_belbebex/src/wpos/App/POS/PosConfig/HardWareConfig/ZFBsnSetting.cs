/*
 * Shows whether an SN activation code is set and lets the user activate, change or unbind it. The
 * ActivationCode field mirrors ZFBsn_ActivationCode in the current user's options.
 * BindingContextChanged reads that option and centers the body panel. The activate button opens
 * AiSettingActivationFrom and rereads the option after the dialog closes, while the unbind button
 * clears the option after a confirmation. Each of these paths ends in freshBtn, which redraws the
 * label and buttons from that field.
 */
using log4net;
using belbebex.pos.model.cashierdb;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.POS.POSMain;
using belbebex.wpos.App.POS.PosConfig.HardWareConfig.TaltaLixAi;
using belbebex.core.oem;
using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using System.Reflection.Emit;
using belbebex.pos.model.orderdb;
using System.Web.UI;

namespace belbebex.wpos.App.POS.PosConfig.HardWareConfig
{
    public partial class ZFBsnSetting : BaseForm
    {
        static private readonly ILog _log = LogManager.GetLogger(typeof(ZFBsnSetting));
        /// <summary>
        /// Working copy of the stored code. An empty value means not activated and selects the
        /// layout chosen in freshBtn.
        /// </summary>
        string ActivationCode = String.Empty;
        readonly PosConfigBC _posConfigBc = new PosConfigBC();
 
        public ZFBsnSetting()
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;
            // Button handlers are wired here, once per instance; the return button is wired later
            // in the Load handler.
            this.btnClickActivate.BtnClick += btnClickActivate_BtnClick;
            this.btnJieBang.BtnClick += this.btnJieBang_BtnClick;
        }

        private void btnJieBang_BtnClick(object sender, EventArgs e)
        {
            using (FrmCustomDialog form1 = new FrmCustomDialog("是否解绑SN码？", "温馨提示", "确认", "取消", ""))
            {
                form1.StartPosition = FormStartPosition.CenterScreen;
                // Any result other than OK leaves the code and all settings untouched.
                if (form1.ShowDialog(this) != DialogResult.OK) return;
            }
            ActivationCode = "";
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZFBsn_ActivationCode = ActivationCode;
            // Clearing writes both the in-memory option and the persisted key "ZFBsnActiveCode".
            // HZFPaymentMethod is also reset to 0 in both places, so unbinding changes that
            // setting too.
            _posConfigBc.SaveOpt("ZFBsnActiveCode", ActivationCode);
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.HZFPaymentMethod = 0;
            _posConfigBc.SaveOpt("HZFPaymentMethod", "0");
            freshBtn(ActivationCode);
            using (FrmNewConfirmDialog frm = new FrmNewConfirmDialog(true, true, false))
            {
                frm.SetInit("解绑成功", false, false);
                frm.ShowDialog(this);
            }
        }

        private void btnClickActivate_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // The third argument is true only when the button currently reads "修改SN号", which
                // freshBtn sets only after it has seen a non-empty code.
                using (AiSettingActivationFrom activationFrom =
                    new AiSettingActivationFrom(ActivationCode, false, this.btnClickActivate.BtnText == "修改SN号"))
                {
                    activationFrom.ShowDialog(this);
                    //记录新的激活码
                    ActivationCode = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZFBsn_ActivationCode;
                    freshBtn(ActivationCode);
                }
            }
            catch (Exception exception)
            {
                _log.Error(@"支付宝SN设置页面点击注册", exception);
            }
        }

        /// <summary>
        /// <para>根据激活码刷新按钮状态</para>
        /// <para>如果激活码为空，那么显示未激活并且显示点击激活字样按钮，否则显示激活码并且显示修改激活码按钮</para>
        /// </summary>
        /// <param name="IsActivation"></param>
        private void freshBtn(string IsActivation)
        {
            // Fore colors are set on every call, replacing the grey colors set in the designer.
            btnClickActivate.BtnForeColor = Color.White;
            btnJieBang.BtnForeColor = Color.FromArgb(49, 105, 248);
            if (!string.IsNullOrEmpty(IsActivation))
            {
                // Only the argument's emptiness is tested; the label text comes from the
                // ActivationCode field, which every caller here passes in.
                this.labActivationCode.Text = "SN号：" + ActivationCode;
                this.btnClickActivate.BtnText = "修改SN号";
                this.btnJieBang.Visible =this.btnJieBang.Enabled= true;
                // With the unbind button shown at x 183, the activate button sits beside it at
                // 436; when unbind is hidden, it moves to 309.
                this.btnClickActivate.Location = new Point(436, 230);
            }
            else
            {
                this.labActivationCode.Text = "未激活";
                this.btnClickActivate.BtnText = "点击激活";
                this.btnJieBang.Visible=this.btnJieBang.Enabled= false;
                this.btnClickActivate.Location = new Point(309, 230);
            }
        }
        /// <summary>
        /// 禁止窗体闪烁
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var Params = base.CreateParams;
                Params.ExStyle |= 0x02000000;
                return Params;
            }
        }

        private void ZFBsnSetting_Load(object sender, EventArgs e)
        {
            try
            {
                // Attached on Load, this lambda closes the form directly with no confirmation
                // step.
                this.posTopView1.btnReturn.Click += ((o, ex) => { this.Close(); });
                this.posTopView1.btnReturn.BackgroundImage = Properties.Resources.新版报表返回;
                this.posTopView1.btnReturn.BackgroundImageUp = Properties.Resources.新版报表返回;
                this.posTopView1.btnReturn.BackgroundImageDown = Properties.Resources.新版报表返回;
                posTopView1.toptitle.Text = "支付宝SN设置";
                posTopView1.HiddenControl();
            }
            catch (System.Exception ex)
            {
                _log.Error("加载页面错误", ex);
            }
        }

        private void ZFBsnSetting_BindingContextChanged(object sender, EventArgs e)
        {
            // Centers the body panel. With Width 1024 and a panel width of 820, Left is 102 plus
            // the form's own Left. With metroPanel2 at 713 high and the panel at 690, Top is 23/2,
            // which is 11 after integer division.
            this.panlBody.Left = (this.Width - this.panlBody.Width) / 2 + this.Left;
            this.panlBody.Top = (this.metroPanel2.Height - this.panlBody.Height) / 2;
            // The code is loaded here rather than in Load, so the initial label and button state
            // comes from this event.
            ActivationCode = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZFBsn_ActivationCode;
            freshBtn(ActivationCode);
        }
    }
}
