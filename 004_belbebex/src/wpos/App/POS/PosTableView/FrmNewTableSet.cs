/*
 * A small settings popup for the table view. It copies the current POS option values into switch
 * buttons and combo boxes. Each change is written back to the shared in-memory option object and
 * saved with PosConfigBC.SaveOpt under a string key. Because the event handlers are wired in
 * InitializeComponent, setting the combo boxes in the constructor may fire their selection
 * handlers and save the same values again. Load records the table style at open, and losing focus
 * closes the form.
 */
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosTableView
{
    public partial class FrmNewTableSet : BaseCornerForm
    {
        /// <summary>
        /// Every handler uses this to save one option as a key plus the value's string form.
        /// </summary>
        private PosConfigBC _posConfigBc = new PosConfigBC();
        /// <summary>
        /// Invoked after the form closes, and only when the table style differs from the value
        /// captured at Load; if it is unset, nothing is called.
        /// </summary>
        public Action InitDateBody;

        /// <summary>
        /// Set in FrmNewTableSet_Load and compared against the current table style on deactivate.
        /// </summary>
        private int beforeTableStyle = 0;
        public FrmNewTableSet()
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;
            SetTheme();

            //显示人数
            this.btnIsShowTableAmount.IsChecked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowTableAmount;
            //自动清台
            this.btnIsAutoClearTable.IsChecked = !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsManualQingtai;
            //收银台打单小票明细-等叫厨
            this.btnIsPrintWaitCall.IsChecked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintWaitCall;
            //收银台打单小票明细-起菜厨
            this.btnIsPrintCalled.IsChecked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintCalled;
            //桌台样式
            this.mcbTableStyle.SelectedIndex = CurrUserLogin.CurrReadAllOpt.PosOptPrm.TableStyle;
            //桌台语音设置
            this.cbxVoiceTableType.SelectedIndex = CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_TableType;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams paras = base.CreateParams;
                paras.ExStyle |= 0x2000000;

                return paras;
            }
        }
        private void SetTheme()
        {
            // Only the exact name "WhiteTheme" gets the light palette. Any other theme name falls
            // through to the dark colours, which match the designer's dark background.
            if (Theme.CurrentTheme == "WhiteTheme")
            {
                this.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                this.lblIsShowTableAmount.ForeColor = Color.FromArgb(51, 51, 51);
                this.lblIsAutoClearTable.ForeColor = Color.FromArgb(51, 51, 51);
                this.lblIsPrintWaitCall.ForeColor = Color.FromArgb(51, 51, 51);
                this.lblIsPrintCalled.ForeColor = Color.FromArgb(51, 51, 51);
                this.lblTableStyle.ForeColor = Color.FromArgb(51, 51, 51);
                this.lblVoiceTableType.ForeColor = Color.FromArgb(51, 51, 51);
            }
            else
            {
                this.BackColor = System.Drawing.Color.FromArgb(33, 38, 44);
                this.lblIsShowTableAmount.ForeColor = Color.FromArgb(255, 255, 255);
                this.lblIsAutoClearTable.ForeColor = Color.FromArgb(255, 255, 255);
                this.lblIsPrintWaitCall.ForeColor = Color.FromArgb(255, 255, 255);
                this.lblIsPrintCalled.ForeColor = Color.FromArgb(255, 255, 255);
                this.lblTableStyle.ForeColor = Color.FromArgb(255, 255, 255);
                this.lblVoiceTableType.ForeColor = Color.FromArgb(255, 255, 255);
            }
        }
        private void FrmNewBottomControlMore_Deactivate(object sender, EventArgs e)
        {
            // The form closes first, so any refresh triggered below runs after this popup is gone.
            this.Close();
            // For example, style 0 at Load and 2 now gives 2 != 0, so the callback runs. Changing
            // to 2 and back to 0 skips the refresh.
            if (this.beforeTableStyle != CurrUserLogin.CurrReadAllOpt.PosOptPrm.TableStyle)
            {
                InitDateBody?.Invoke();
            }
        }

        private void BtnIsShowTableAmount_BtnClick(object sender, EventArgs e)
        {
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowTableAmount = this.btnIsShowTableAmount.IsChecked;
            _posConfigBc.SaveOpt("IsShowTableAmount", CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowTableAmount.ToString());
        }

        private void btnIsAutoClearTable_BtnClick(object sender, EventArgs e)
        {
            // The switch shows automatic clearing while the stored option means manual clearing,
            // so the value is inverted here and in the constructor.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsManualQingtai = !this.btnIsAutoClearTable.IsChecked;
            _posConfigBc.SaveOpt("IsManualQingtai", CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsManualQingtai.ToString());
        }

        private void btnIsPrintWaitCall_BtnClick(object sender, EventArgs e)
        {
            // Keeps at least one of the two print-detail options on. If the called option is
            // already off and this click turned wait-call off, the switch is forced back on and
            // nothing is saved.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintCalled && !this.btnIsPrintWaitCall.IsChecked)
            {
                btnIsPrintWaitCall.IsChecked = true;
                return;
            }
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintWaitCall = this.btnIsPrintWaitCall.IsChecked;
            _posConfigBc.SaveOpt("IsPrintWaitCall", CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintWaitCall.ToString());
        }

        private void btnIsPrintCalled_BtnClick(object sender, EventArgs e)
        {
            // The mirror of the wait-call rule. Turning this off is refused while wait-call is
            // off, so both can never be saved as false through these handlers.
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintWaitCall && !this.btnIsPrintCalled.IsChecked)
            {
                btnIsPrintCalled.IsChecked = true;
                return;
            }
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintCalled = this.btnIsPrintCalled.IsChecked;
            _posConfigBc.SaveOpt("IsPrintCalled", CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintCalled.ToString());
        }

        private void mcbTableStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is stored unchanged. The designer's item order maps 0 to name plus number,
            // 1 to name only, and 2 to number only.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.TableStyle = this.mcbTableStyle.SelectedIndex;
            _posConfigBc.SaveOpt("TableStyle", CurrUserLogin.CurrReadAllOpt.PosOptPrm.TableStyle.ToString());
        }

        private void FrmNewTableSet_Load(object sender, EventArgs e)
        {
            this.beforeTableStyle = CurrUserLogin.CurrReadAllOpt.PosOptPrm.TableStyle;
        }

        private void cbxVoiceTableType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is table name and 1 is table number, as ordered in the designer's item list.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_TableType = this.cbxVoiceTableType.SelectedIndex;
            _posConfigBc.SaveOpt("VoiceTableType", CurrUserLogin.CurrReadAllOpt.PosOptPrm.Voice_TableType.ToString());
        }
    }
}
