/*
 * Shows a borderless popup with two image buttons, labelled to change the password and to change
 * the name, and closes and disposes itself once it loses activation. The buttons are public, so
 * the code that opens the popup handles their clicks. The theme is read in the constructor and
 * read again in OnLoad. A non-default theme drops the background image and calls ResizeForm before
 * the base load runs.
 */
using log4net;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosMain
{
    public class NewTopButtonView : BaseCornerForm
    {
        /// <summary>
        /// Theme for this popup. OnLoad replaces the value read in the constructor, and null is
        /// handled like the default theme.
        /// </summary>
        SampleBtnDialogTheme themeInfo;

        private IContainer components = null;
        public BtnEx btnChangePwd;
        public BtnEx btnChangeName;

        public NewTopButtonView()
        {
            InitializeComponent();
            // This sets a process-wide static, so from here on any control used from a thread
            // other than its own throws InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = true;
            themeInfo = ThemeHelper.GetSampleBtnDialogTheme(Theme.CurrentTheme);
        }

        protected override void OnLoad(EventArgs e)
        {
            themeInfo = Theme.SampleBtnDialogThemeInfoOf(this);
            this.SetTheme();
            // This runs before base.OnLoad, which raises Load, so the Load handler's client size
            // of 200 by 100 is applied after ResizeForm.
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                this.ResizeForm();
            }
            base.OnLoad(e);
        }


        private void SetTheme()
        {
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                this.BackgroundImage = null;
            }
        }

        private void Btn_MouseMove(object sender, EventArgs e)
        {
            // Any sender other than an ImageButton is ignored. Btn_MouseLeave below puts back the
            // default image.
            ImageButton btn = sender as ImageButton;
            if (btn != null)
            {
                btn.BackgroundImage = Properties.Resources.新版悬浮框按钮点击;
            }
        }
        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            ImageButton btn = sender as ImageButton;
            if (btn != null)
            {
                btn.BackgroundImage = Properties.Resources.新版悬浮框按钮默认;
            }
        }

        private void NewTopButtonView_Deactivate(object sender, EventArgs e)
        {
            // Dispose follows Close because Close only hides a form shown with ShowDialog and does
            // not dispose it.
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Under Mono the dialog a menu item opens (修改密码, 修改姓名) disables the menu instead of
        /// deactivating it, and Close is refused until the dialog ends: it is hidden at once and
        /// closed when enabled again.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (!Enabled)
                Hide();
            else if (!Visible)
                BeginInvoke(new Action(Close));
        }

        private void NewTopButtonView_Load(object sender, EventArgs e)
        {
            // User painting, all painting in WM_PAINT and double buffering together reduce flicker
            // when the popup draws.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.None;
            // Fits both buttons: the second starts at y=53 and is 47 high, ending at 100. No
            // scaling, as this size is not scaled: under Mono the font's scaling moved the buttons down.
            this.ClientSize = new Size(200, 100);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NewTopButtonView));
            this.btnChangePwd = new BtnEx();
            this.btnChangeName = new BtnEx();
            this.SuspendLayout();
            // 
            // btnChangePwd
            // 
            this.btnChangePwd.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btnChangePwd.BackColor = Color.Transparent;
            this.btnChangePwd.BackgroundImage = (Image)resources.GetObject("btnChangePwd.BackgroundImage");
            this.btnChangePwd.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnChangePwd.BtnBackColor = Color.Transparent;
            this.btnChangePwd.BtnFont = new Font("微软雅黑", 15F, FontStyle.Bold);
            this.btnChangePwd.BtnForeColor = Color.FromArgb(2, 190, 187);
            this.btnChangePwd.BtnImgType = BtnImgType.Default;
            this.btnChangePwd.BtnText = "修改密码";
            this.btnChangePwd.BtnType = BtnType.Img;
            this.btnChangePwd.ConerRadius = 15;
            this.btnChangePwd.CtlName = null;
            this.btnChangePwd.Cursor = Cursors.Hand;
            this.btnChangePwd.FillColor = Color.Transparent;
            this.btnChangePwd.ImgBtn_TransFillColor = true;
            this.btnChangePwd.ImgLayout = ImageLayout.Stretch;
            this.btnChangePwd.IsAllowCheckd = true;
            this.btnChangePwd.IsAllowShowRect = true;
            this.btnChangePwd.IsChecked = false;
            this.btnChangePwd.IsChecked_Tips = false;
            this.btnChangePwd.IsClickCancel = true;
            this.btnChangePwd.IsRadioButton = false;
            this.btnChangePwd.IsRadius = true;
            this.btnChangePwd.IsShowRect = false;
            this.btnChangePwd.IsShowTips = false;
            this.btnChangePwd.IsThemeButton = true;
            this.btnChangePwd.Location = new Point(3, 3);
            this.btnChangePwd.Margin = new Padding(0);
            this.btnChangePwd.Name = "btnChangePwd";
            this.btnChangePwd.RadioButtonGroup = "";
            this.btnChangePwd.RectColor = Color.Transparent;
            this.btnChangePwd.RectWidth = 1;
            this.btnChangePwd.Size = new Size(193, 47);
            this.btnChangePwd.TabIndex = 34;
            this.btnChangePwd.TabStop = false;
            this.btnChangePwd.Tag = "0";
            this.btnChangePwd.ThemeColor = default(ThemeColorEnum);
            this.btnChangePwd.TipsBackColor = Color.Transparent;
            this.btnChangePwd.TipsForeColor = Color.White;
            this.btnChangePwd.TipsText = "";
            // 
            // btnChangeName
            // 
            this.btnChangeName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btnChangeName.BackColor = Color.Transparent;
            this.btnChangeName.BackgroundImage = (Image)resources.GetObject("btnChangeName.BackgroundImage");
            this.btnChangeName.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnChangeName.BtnBackColor = Color.Transparent;
            this.btnChangeName.BtnFont = new Font("微软雅黑", 15F, FontStyle.Bold);
            this.btnChangeName.BtnForeColor = Color.FromArgb(2, 190, 187);
            this.btnChangeName.BtnImgType = BtnImgType.Default;
            this.btnChangeName.BtnText = "修改姓名";
            this.btnChangeName.BtnType = BtnType.Img;
            this.btnChangeName.ConerRadius = 15;
            this.btnChangeName.CtlName = null;
            this.btnChangeName.Cursor = Cursors.Hand;
            this.btnChangeName.FillColor = Color.Transparent;
            this.btnChangeName.ImgBtn_TransFillColor = true;
            this.btnChangeName.ImgLayout = ImageLayout.Stretch;
            this.btnChangeName.IsAllowCheckd = true;
            this.btnChangeName.IsAllowShowRect = true;
            this.btnChangeName.IsChecked = false;
            this.btnChangeName.IsChecked_Tips = false;
            this.btnChangeName.IsClickCancel = true;
            this.btnChangeName.IsRadioButton = false;
            this.btnChangeName.IsRadius = true;
            this.btnChangeName.IsShowRect = false;
            this.btnChangeName.IsShowTips = false;
            this.btnChangeName.IsThemeButton = true;
            this.btnChangeName.Location = new Point(3, 53);
            this.btnChangeName.Margin = new Padding(0);
            this.btnChangeName.Name = "btnChangeName";
            this.btnChangeName.RadioButtonGroup = "";
            this.btnChangeName.RectColor = Color.Transparent;
            this.btnChangeName.RectWidth = 1;
            this.btnChangeName.Size = new Size(193, 47);
            this.btnChangeName.TabIndex = 35;
            this.btnChangeName.TabStop = false;
            this.btnChangeName.Tag = "0";
            this.btnChangeName.ThemeColor = default(ThemeColorEnum);
            this.btnChangeName.TipsBackColor = Color.Transparent;
            this.btnChangeName.TipsForeColor = Color.White;
            this.btnChangeName.TipsText = "";
            // 
            // NewTopButtonView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(33, 38, 44);
            this.BackgroundImage = Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(200, 100);
            this.Controls.Add(this.btnChangeName);
            this.Controls.Add(this.btnChangePwd);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "NewTopButtonView";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "NewTopButtonView";
            this.Deactivate += new EventHandler(this.NewTopButtonView_Deactivate);
            this.Load += new EventHandler(this.NewTopButtonView_Load);
            this.ResumeLayout(false);
        }
    }
}
