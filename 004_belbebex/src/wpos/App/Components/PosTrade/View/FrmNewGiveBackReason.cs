/*
 * A dialog in which the cashier picks a preset reason from a grid of generated buttons, types a
 * free-text reason, or both, and gets the result back through the form's Tag with DialogResult.OK.
 * A caller constructs it, calls SetInit with a type to load the reasons and build the buttons,
 * then shows it. The selected reason is held in _giveBackReason: SetInit sets it to the first
 * reason, each reason-button click replaces it, and BtnOk_Click merges it with the text box.
 * themeInfo decides every colour and image: the default theme uses bundled images, and any other
 * theme uses its own colours and images.
 */
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosTrade.DataBC;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    public class FrmNewGiveBackReason : BaseCornerForm
    {
        /// <summary>
        /// Current selection and, once OK succeeds, the object handed back in Tag; null when no
        /// reasons were loaded.
        /// </summary>
        private GiveBackReason _giveBackReason;
        private List<GiveBackReason> _giveBackReasons;
        private GiveBackReasonBc _backReasonBc;
        /// <summary>
        /// Set in the constructor so that SetInit can colour buttons before the form loads, then
        /// re-read in OnLoad.
        /// </summary>
        private SampleBtnDialogTheme themeInfo;
        private IContainer components;
        private NewBackGroundPanel newBackGroundPanel1;
        private MoveFormLabel moveFormLabel1;
        private MetroPanel pnlButton;
        private NewBackGroundPanel newBackGroundPanel3;
        public ImageButton btnCancel;
        public ImageButton BtnOk;
        public MetroLabel lbltitile;
        private MetroTextBox txt;

        public FrmNewGiveBackReason()
        {
            this.InitializeComponent();
            // Cross-thread control access is checked on this form.
            CheckForIllegalCrossThreadCalls = true;
            // The title bar is a MoveFormLabel, so dragging it moves this borderless form by
            // reporting each new location.
            this.moveFormLabel1.MoveLoactionEvent += delegate (System.Drawing.Point x)
            {
                this.Location = x;
            };
            this.BackColor = System.Drawing.Color.FromArgb(35, 41, 57);
            this.themeInfo = ThemeHelper.GetSampleBtnDialogTheme(Theme.CurrentTheme);
        }

        protected override void OnLoad(EventArgs e)
        {
            // The theme is resolved again from this control. Resizing only happens for non-default
            // themes, because the designer layout already fits the default one.
            this.themeInfo = Theme.SampleBtnDialogThemeInfoOf((Control)this);
            this.SetTheme();
            if (this.themeInfo != null && !this.themeInfo.IsDefaultTheme)
                this.ResizeForm();
            base.OnLoad(e);
        }

        private void SetTheme()
        {
            // A null or default theme keeps the designer colours and images.
            if (this.themeInfo == null || this.themeInfo.IsDefaultTheme)
                return;
            this.BackgroundImage = this.themeInfo.BackImg;
            this.BackColor = this.themeInfo.BackColor;
            this.pnlButton.BackColor = this.themeInfo.ContentBackColor;
            this.txt.BackColor = this.themeInfo.ContentBackColor;
            this.txt.ForeColor = this.themeInfo.ContentColor;
            this.btnCancel.BackgroundImage = this.themeInfo.ImgCancel;
            this.BtnOk.BackgroundImage = this.themeInfo.ImgOk;
        }

        /// <summary>
        /// Builds the reason buttons for the given type: 0 selects the gift-reason title and
        /// prompt, and any other value selects the return-reason ones. An empty or null list leaves
        /// no buttons and no selection, so OK then needs typed text.
        /// </summary>
        public void SetInit(int type)
        {
            this._backReasonBc = new GiveBackReasonBc();
            switch (type)
            {
                case 0:
                    this.lbltitile.Text = "赠送原因";
                    this.txt.PromptText = "  赠货原因";
                    break;
                default:
                    this.lbltitile.Text = "退货原因";
                    this.txt.PromptText = "  退货原因";
                    break;
            }
            // Buttons use themeInfo as it stands now, which is the constructor's theme if the form
            // hasn't loaded yet.
            this._giveBackReasons = this._backReasonBc.GetReasonList(type);
            if (this._giveBackReasons == null || this._giveBackReasons.Count <= 0)
                return;
            // The first reason starts selected, matching the button that index 0 marks as checked
            // below.
            this._giveBackReason = this._giveBackReasons[0];
            for (int index = 0; index < this._giveBackReasons.Count; ++index)
            {
                ImageButton imageButton = new ImageButton();
                imageButton.Width = 120;
                imageButton.Height = 62;
                imageButton.Text = this._giveBackReasons[index].reason;
                // The reason object is kept on the button so a click can read the selection back
                // from Tag.
                imageButton.Tag = (object)this._giveBackReasons[index];
                imageButton.FontSize = ButtonFontSize.Small;
                imageButton.FontWeight = ButtonFontShape.Bold;
                imageButton.UseCustomBackColor = true;
                imageButton.IsNewButton = true;
                imageButton.BackColor = this.themeInfo.BackColorContentBtn;
                imageButton.ForeColor = this.themeInfo.ForeColorContentBtn;
                imageButton.UseCustomMouseDownForeColor = true;
                imageButton.UseCustomForeColor = true;
                // Lays the buttons out three per row. For example, index 4 gives row 1, column 1:
                // Top = 1*(62+5)+13 = 80 and Left = 1*(120+5)+11 = 136. Rows past what fits rely
                // on the panel's AutoScroll.
                imageButton.Top = index / 3 * (imageButton.Height + 5) + 13;
                imageButton.Left = (index - index / 3 * 3) * (imageButton.Width + 5) + 11;
                if (index == 0)
                {
                    imageButton.IsChecked = true;
                    imageButton.ForeColor = this.themeInfo.ForeColorContentBtn_Move;
                    if (this.themeInfo.IsDefaultTheme)
                    {
                        imageButton.BackgroundImage = (Image)Properties.Resources.新版统一按钮点击;
                    }
                    else
                    {
                        imageButton.BackColor = this.themeInfo.BackColorContentBtn_Move;
                        imageButton.IsShowBorder = true;
                    }
                }
                else if (!this.themeInfo.IsDefaultTheme)
                    imageButton.BackgroundImage = (Image)null;
                else
                    imageButton.BackgroundImage = (Image)Properties.Resources.新版统一按钮默认;
                imageButton.Click += new EventHandler(this.GiveBackReasonClick);
                imageButton.MouseLeave += new EventHandler(this.Btn_AllMouseLeave);
                imageButton.MouseEnter += new EventHandler(this.Btn_AllMouseMove);
                this.pnlButton.Controls.Add((Control)imageButton);
            }
        }

        /// <summary>
        /// Unchecks and restyles every ImageButton in the panel, then checks the clicked one, so
        /// only one reason shows as selected at a time.
        /// </summary>
        private void GiveBackReasonClick(object sender, EventArgs e)
        {
            ImageButton imageButton1 = sender as ImageButton;
            foreach (object control in this.pnlButton.Controls)
            {
                if (control is ImageButton)
                {
                    ImageButton imageButton2 = control as ImageButton;
                    imageButton2.IsChecked = false;
                    imageButton2.ForeColor = this.themeInfo.ForeColorContentBtn;
                    if (this.themeInfo.IsDefaultTheme)
                        imageButton2.BackgroundImage = (Image)Properties.Resources.新版统一按钮默认;
                    else
                        imageButton2.BackColor = this.themeInfo.BackColorContentBtn;
                }
            }
            // A sender that isn't an ImageButton leaves all buttons unchecked and keeps the
            // previous selection.
            if (imageButton1 == null)
                return;
            imageButton1.IsChecked = true;
            imageButton1.ForeColor = this.themeInfo.ForeColorContentBtn_Move;
            if (this.themeInfo.IsDefaultTheme)
            {
                imageButton1.BackgroundImage = (Image)Properties.Resources.新版统一按钮点击;
            }
            else
            {
                imageButton1.BackColor = this.themeInfo.BackColorContentBtn_Move;
                imageButton1.IsShowBorder = true;
            }
            // The button's Tag holds the GiveBackReason stored by SetInit.
            this._giveBackReason = imageButton1.Tag as GiveBackReason;
        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the focused control does. Escape
        /// closes the dialog and Return acts like the OK button.
        /// </summary>
        private void FrmNewGiveBackReason_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
            if (e.KeyCode != Keys.Return)
                return;
            this.BtnOk_Click((object)this, EventArgs.Empty);
        }

        /// <summary>
        /// Three outcomes. If a preset is selected, non-empty text is appended to its reason after
        /// a comma (for example "damaged" plus "box torn" gives "damaged,box torn"), and the preset
        /// object itself is changed and returned. If nothing is selected but text was typed, a new
        /// reason is built from the text. Otherwise a message dialog is shown and this form stays
        /// open.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (this._giveBackReason != null)
            {
                if (!string.IsNullOrEmpty(this.txt.Text))
                {
                    if (this._giveBackReason.reason == null)
                        this._giveBackReason.reason = this.txt.Text;
                    else
                        this._giveBackReason.reason = this._giveBackReason.reason + "," + this.txt.Text;
                }
                else if (string.IsNullOrEmpty(this.txt.Text) && this._giveBackReason.reason == null)
                    this._giveBackReason.reason = "";
                // Setting DialogResult closes the modal form, and the caller reads the reason from
                // Tag.
                this.Tag = (object)this._giveBackReason;
                this.DialogResult = DialogResult.OK;
            }
            else if (!string.IsNullOrEmpty(this.txt.Text))
            {
                // A typed-only reason is created with id 1, the current time, the logged-in
                // cashier's name and isdeleted false.
                this._giveBackReason = new GiveBackReason();
                this._giveBackReason.createat = new DateTime?(DateTime.Now);
                this._giveBackReason.createby = CurrUserLogin.CurrentUserRight.CashierName;
                this._giveBackReason.id = 1;
                this._giveBackReason.isdeleted = new bool?(false);
                this._giveBackReason.reason = this.txt.Text;
                this.Tag = (object)this._giveBackReason;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                string msgText = "原因不可为空，请前往后台设置，或手动填写！";
                FrmNewConfirmDialog frmNewConfirmDialog = new FrmNewConfirmDialog(true, true, false);
                frmNewConfirmDialog.SetInit(msgText, false, false);
                // The message is modal over this form, and no DialogResult is set, so the user can
                // pick or type a reason and try again.
                frmNewConfirmDialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// Hover highlight for reason buttons: the default theme swaps in the pressed image, and
        /// other themes switch to the hover colours with a border.
        /// </summary>
        private void Btn_AllMouseMove(object sender, EventArgs e)
        {
            ImageButton imageButton = sender as ImageButton;
            if (!this.themeInfo.IsDefaultTheme)
            {
                imageButton.BackgroundImage = (Image)null;
                imageButton.BackColor = this.themeInfo.BackColorContentBtn_Move;
                imageButton.ForeColor = this.themeInfo.ForeColorContentBtn_Move;
                imageButton.IsShowBorder = true;
                imageButton.IsShowBorderColor = this.themeInfo.BorderColorContentBtn;
            }
            else
                imageButton.BackgroundImage = (Image)Properties.Resources.新版统一按钮点击;
        }

        private void Btn_AllMouseLeave(object sender, EventArgs e)
        {
            ImageButton imageButton = sender as ImageButton;
            // A checked button keeps its selected look when the mouse leaves, so only unchecked
            // buttons revert.
            if (imageButton.IsChecked)
                return;
            if (!this.themeInfo.IsDefaultTheme)
            {
                imageButton.BackgroundImage = (Image)null;
                imageButton.BackColor = this.themeInfo.BackColorContentBtn;
                imageButton.ForeColor = this.themeInfo.ForeColorContentBtn;
                imageButton.IsShowBorder = false;
            }
            else
                imageButton.BackgroundImage = (Image)Properties.Resources.新版统一按钮默认;
        }

        /// <summary>
        /// Hover handlers for the cancel button. They fall back to the bundled images when no theme
        /// or the default theme is active.
        /// </summary>
        private void Btn_MouseMove(object sender, EventArgs e)
        {
            ImageButton imageButton = sender as ImageButton;
            if (this.themeInfo != null && !this.themeInfo.IsDefaultTheme)
                imageButton.BackgroundImage = this.themeInfo.ImgCancel_Move;
            else
                imageButton.BackgroundImage = (Image)Properties.Resources.新版取消按钮点击;
        }

        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            ImageButton imageButton = sender as ImageButton;
            if (this.themeInfo != null && !this.themeInfo.IsDefaultTheme)
                imageButton.BackgroundImage = this.themeInfo.ImgCancel;
            else
                imageButton.BackgroundImage = (Image)Properties.Resources.新版取消按钮默认;
        }

        /// <summary>
        /// Hover handlers for the OK button, taking the OK images from the current theme.
        /// </summary>
        private void Btn_PayMouseMove(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = this.themeInfo.ImgOk_Move;
        }

        private void Btn_PayMouseLeave(object sender, EventArgs e)
        {
            (sender as ImageButton).BackgroundImage = this.themeInfo.ImgOk;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Adds an extended window style bit to the base creation parameters; the other
                // parameters stay unchanged.
                createParams.ExStyle |= 33554432;
                return createParams;
            }
        }

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a top title bar with a drag label, the scrolling panel that SetInit
        /// fills with reason buttons, a multiline text box limited to 75 characters, and a bottom
        /// bar with OK and Cancel. Cancel returns through its DialogResult rather than a click
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt = new MetroTextBox();
            this.pnlButton = new MetroPanel();
            this.newBackGroundPanel3 = new NewBackGroundPanel();
            this.BtnOk = new ImageButton();
            this.btnCancel = new ImageButton();
            this.newBackGroundPanel1 = new NewBackGroundPanel();
            this.lbltitile = new MetroLabel();
            this.moveFormLabel1 = new MoveFormLabel();
            this.newBackGroundPanel3.SuspendLayout();
            this.newBackGroundPanel1.SuspendLayout();
            this.SuspendLayout();
            this.txt.BackColor = System.Drawing.Color.FromArgb(47, 57, 70);
            this.txt.ForeColor = System.Drawing.Color.White;
            this.txt.Lines = new string[0];
            this.txt.Location = new System.Drawing.Point(20, 300);
            this.txt.MaxLength = 75;
            this.txt.Multiline = true;
            this.txt.Name = "txt";
            this.txt.PasswordChar = char.MinValue;
            this.txt.ScrollBars = ScrollBars.None;
            this.txt.SelectedText = "";
            this.txt.SelectionLength = 0;
            this.txt.SelectionStart = 0;
            this.txt.Size = new System.Drawing.Size(413, 97);
            this.txt.Style = MetroColorStyle.Silver;
            this.txt.TabIndex = 26;
            this.txt.Theme = MetroThemeStyle.Dark;
            this.txt.UseCustomBackColor = true;
            this.txt.UseCustomForeColor = true;
            this.txt.UseSelectable = true;
            this.pnlButton.AutoScroll = true;
            this.pnlButton.BackColor = System.Drawing.Color.FromArgb(47, 57, 70);
            this.pnlButton.HorizontalScrollbar = true;
            this.pnlButton.HorizontalScrollbarBarColor = true;
            this.pnlButton.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlButton.HorizontalScrollbarSize = 10;
            this.pnlButton.Location = new System.Drawing.Point(20, 55);
            this.pnlButton.Margin = new Padding(50);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Padding = new Padding(20);
            this.pnlButton.Size = new System.Drawing.Size(413, 236);
            this.pnlButton.TabIndex = 25;
            this.pnlButton.UseCustomBackColor = true;
            this.pnlButton.VerticalScrollbar = true;
            this.pnlButton.VerticalScrollbarBarColor = true;
            this.pnlButton.VerticalScrollbarHighlightOnWheel = false;
            this.pnlButton.VerticalScrollbarSize = 10;
            this.newBackGroundPanel3.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel3.BackgroundImageLayout = ImageLayout.Stretch;
            this.newBackGroundPanel3.Controls.Add((Control)this.BtnOk);
            this.newBackGroundPanel3.Controls.Add((Control)this.btnCancel);
            this.newBackGroundPanel3.Dock = DockStyle.Bottom;
            this.newBackGroundPanel3.Location = new System.Drawing.Point(0, 414);
            this.newBackGroundPanel3.Name = "newBackGroundPanel3";
            this.newBackGroundPanel3.Size = new System.Drawing.Size(454, 86);
            this.newBackGroundPanel3.TabIndex = 24;
            this.BtnOk.Anchor = AnchorStyles.Left;
            this.BtnOk.BackColor = System.Drawing.Color.Transparent;
            this.BtnOk.BackgroundImage = (Image)Properties.Resources.新版确定按钮默认;
            this.BtnOk.BackgroundImageDown = (Image)null;
            this.BtnOk.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnOk.BackgroundImageUp = (Image)null;
            this.BtnOk.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.BtnOk.FontWeight = ButtonFontShape.Bold;
            this.BtnOk.ForeColor = System.Drawing.Color.White;
            this.BtnOk.IsChecked = false;
            this.BtnOk.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.BtnOk.IsShowBottomLine = false;
            this.BtnOk.Location = new System.Drawing.Point(276, 14);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(117, 62);
            this.BtnOk.TabIndex = 28;
            this.BtnOk.Tag = (object)" ";
            this.BtnOk.Text = "确定";
            this.BtnOk.UseCustomBackColor = true;
            this.BtnOk.UseCustomForeColor = true;
            this.BtnOk.Click += new EventHandler(this.BtnOk_Click);
            this.BtnOk.MouseEnter += new EventHandler(this.Btn_PayMouseMove);
            this.BtnOk.MouseLeave += new EventHandler(this.Btn_PayMouseLeave);
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = (Image)Properties.Resources.新版取消按钮默认;
            this.btnCancel.BackgroundImageDown = (Image)null;
            this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCancel.BackgroundImageUp = (Image)null;
            this.btnCancel.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FontWeight = ButtonFontShape.Bold;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(95, 14);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 62);
            this.btnCancel.TabIndex = 29;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.MouseEnter += new EventHandler(this.Btn_MouseMove);
            this.btnCancel.MouseLeave += new EventHandler(this.Btn_MouseLeave);
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add((Control)this.lbltitile);
            this.newBackGroundPanel1.Controls.Add((Control)this.moveFormLabel1);
            this.newBackGroundPanel1.Dock = DockStyle.Top;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(454, 52);
            this.newBackGroundPanel1.TabIndex = 23;
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbltitile.FontShape = LabelFontShape.Bold;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(21, 18);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(46, 24);
            this.lbltitile.TabIndex = 20;
            this.lbltitile.Text = "退货";
            this.lbltitile.UseCustomBackColor = true;
            this.lbltitile.UseCustomForeColor = true;
            this.moveFormLabel1.BackColor = System.Drawing.Color.Transparent;
            this.moveFormLabel1.Dock = DockStyle.Fill;
            this.moveFormLabel1.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
            this.moveFormLabel1.ForeColor = System.Drawing.Color.White;
            this.moveFormLabel1.Location = new System.Drawing.Point(0, 0);
            this.moveFormLabel1.Name = "moveFormLabel1";
            this.moveFormLabel1.Size = new System.Drawing.Size(454, 52);
            this.moveFormLabel1.TabIndex = 19;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(35, 41, 57);
            this.BackgroundImage = (Image)Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(454, 500);
            this.Controls.Add((Control)this.txt);
            this.Controls.Add((Control)this.pnlButton);
            this.Controls.Add((Control)this.newBackGroundPanel3);
            this.Controls.Add((Control)this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNewGiveBackReason";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmNewGiveBackReason";
            this.KeyDown += new KeyEventHandler(this.FrmNewGiveBackReason_KeyDown);
            this.newBackGroundPanel3.ResumeLayout(false);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
