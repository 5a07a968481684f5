/*
 * Shows a borderless dialog that asks for a label name and hands it back to the caller. Confirming
 * with non-empty text stores it in the form's Tag and closes with DialogResult.OK; empty text
 * shows a prompt and leaves the dialog open. On load, a theme is looked up for this form and,
 * unless it is the default, overrides the designer images and colours. The hover handlers then
 * swap the button images from that same theme.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.ui.metro;

#endregion

namespace belbebex.wpos.App.Components.PosMember.View
{
    public sealed partial class FrmNewMemberAddLabel : BaseCornerForm
    {
        /// <summary>
        /// Set in the constructor, then replaced in OnLoad; the hover handlers read button images
        /// from it.
        /// </summary>
        private SampleInputDialogTheme _themeInfo;

        public FrmNewMemberAddLabel()
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;
            BackColor = Color.FromArgb(35, 41, 57);

            // The form has no border, so dragging the title label raises this event with the new
            // point and the form moves there.
            moveFormLabel1.MoveLoactionEvent += x =>
            {
                Location = x;
            };

            _themeInfo = ThemeHelper.GetSampleInputDialogTheme(Theme.CurrentTheme);
            // Reading Handle would create it, so the handle is logged only when it already exists.
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} New, Handle={1}", DateTime.Now, IsHandleCreated ? Handle.ToString() : "0");

        }
        protected override void OnLoad(EventArgs e)
        {
            // The theme is fetched and applied before base.OnLoad, so the Load handler runs on an
            // already themed form.
            _themeInfo = Theme.SampleInputDialogThemeInfoOf(this);
            SetTheme();

            if (_themeInfo != null && !_themeInfo.IsDefaultTheme)
            {
                this.ResizeForm();
            }
            base.OnLoad(e);
        }

        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmNewMemberAddLabel));

        private void FrmNewMemberAddLabel_Load(object sender, EventArgs e)
        {
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}", DateTime.Now, Handle.ToString(), Owner == null ? "NULL" : Owner.GetType().ToString());
            ActiveControl = txtName;
        }


        private void btnOK_Click(object sender, EventArgs e)
        {
            // The caller reads the name from Tag once ShowDialog returns OK.
            if (!string.IsNullOrEmpty(txtName.Text))
            {
                Tag = txtName.Text;
                DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // Empty input shows a modal prompt owned by this form and then disposes it; this
                // dialog stays open.
                FrmNewConfirmDialog form = new FrmNewConfirmDialog(true, true, false);
                form.SetInit("请输入标签名！", false, false);
                form.ShowDialog(this);
                form.Dispose();
            }
        }
        private void Btn_MouseMove(object sender, EventArgs e)
        {
            ImageButton btn = sender as ImageButton;
            if (btn != null) btn.BackgroundImage = _themeInfo.ImgCancel_Move;
        }

        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            ImageButton btn = sender as ImageButton;
            if (btn != null) btn.BackgroundImage = _themeInfo.ImgCancel;
        }

        private void Btn_PayMouseMove(object sender, EventArgs e)
        {
            ImageButton btn = sender as ImageButton;
            if (btn != null) btn.BackgroundImage = _themeInfo.ImgOk_Move;
        }

        private void Btn_PayMouseLeave(object sender, EventArgs e)
        {
            ImageButton btn = sender as ImageButton;
            if (btn != null) btn.BackgroundImage = _themeInfo.ImgOk;
        }
        private void FrmNewMemberAddLabel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter takes the same checks as clicking OK.
                btnOK_Click(this, EventArgs.Empty);
            }
        }

        private void SetTheme()
        {
            if (_themeInfo != null && !_themeInfo.IsDefaultTheme)
            {
                BackgroundImage = _themeInfo.BackImg;
                BackColor = _themeInfo.BackColor;
                lbltitile.ForeColor = _themeInfo.ForeColorLabel;
                pnlButton.BackColor = _themeInfo.ContentBackColor;
                // Moves the box 7 pixels up, from the designer's 30 to 23.
                txtName.Top -= 7;
                txtName.ForeColor = _themeInfo.ForeColorInput;
                btnCancel.BackgroundImage = _themeInfo.ImgCancel;
                btnOK.BackgroundImage = _themeInfo.ImgOk;

            }
        }
    }
}
