using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;

namespace belbebex.wpos.App.Components.PosLogin.View
{
    partial class LoginLeftView
    {
        private System.ComponentModel.IContainer components;
        private MetroLabel metroLabel1;
        public MetroLabel labtime;
        private MetroLabel metroLabel3;
        public MetroLabel metroLabel2;
        private MetroLabel metroLabel4;
        public ImageButton btnHelp;
        public ImageButton btnShortcutKeys;
        public ImageButton btnUpdate;
        public ImageButton btnShutdown;
        private Label label1;
        public Label labCompany;
        private BtnEx btnThemB;
        private BtnEx btnThemW;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            btnShutdown = new ImageButton();
            btnUpdate = new ImageButton();
            btnShortcutKeys = new ImageButton();
            btnHelp = new ImageButton();
            metroLabel4 = new MetroLabel();
            metroLabel2 = new MetroLabel();
            metroLabel1 = new MetroLabel();
            labtime = new MetroLabel();
            metroLabel3 = new MetroLabel();
            label1 = new Label();
            labCompany = new Label();
            btnThemB = new BtnEx();
            btnThemW = new BtnEx();
            SuspendLayout();
            // 
            // btnShutdown
            // 
            btnShutdown.BackColor = Color.Transparent;
            btnShutdown.BackgroundImageDown = null;
            btnShutdown.BackgroundImageLayout = ImageLayout.Center;
            btnShutdown.BackgroundImageUp = null;
            btnShutdown.BottomLineColor = Color.FromArgb(204, 204, 204);
            btnShutdown.FontWeight = ButtonFontShape.Regular;
            btnShutdown.ForeColor = Color.White;
            btnShutdown.IsChecked = false;
            btnShutdown.IsShowBorderColor = Color.Transparent;
            btnShutdown.IsShowBottomLine = false;
            btnShutdown.Location = new Point(217, 115);
            btnShutdown.Margin = new Padding(3, 10, 30, 10);
            btnShutdown.Name = "btnShutdown";
            btnShutdown.Size = new Size(84, 91);
            btnShutdown.TabIndex = 41;
            btnShutdown.Theme = MetroThemeStyle.Light;
            btnShutdown.UseCustomBackColor = true;
            btnShutdown.UseCustomForeColor = true;
            btnShutdown.UseVisualStyleBackColor = false;
            btnShutdown.MouseEnter += btnShutdown_MouseMove;
            btnShutdown.MouseLeave += btnShutdown_MouseLeave;
            // 
            // btnUpdate
            // 
            btnUpdate.BackColor = Color.Transparent;
            btnUpdate.BackgroundImageDown = null;
            btnUpdate.BackgroundImageLayout = ImageLayout.Center;
            btnUpdate.BackgroundImageUp = null;
            btnUpdate.BottomLineColor = Color.FromArgb(204, 204, 204);
            btnUpdate.FontWeight = ButtonFontShape.Regular;
            btnUpdate.ForeColor = Color.White;
            btnUpdate.IsChecked = false;
            btnUpdate.IsShowBorderColor = Color.Transparent;
            btnUpdate.IsShowBottomLine = false;
            btnUpdate.Location = new Point(128, 115);
            btnUpdate.Margin = new Padding(3, 10, 30, 10);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new Size(84, 91);
            btnUpdate.TabIndex = 40;
            btnUpdate.Theme = MetroThemeStyle.Light;
            btnUpdate.UseCustomBackColor = true;
            btnUpdate.UseCustomForeColor = true;
            btnUpdate.UseVisualStyleBackColor = false;
            btnUpdate.MouseEnter += btnUpdate_MouseMove;
            btnUpdate.MouseLeave += btnUpdate_MouseLeave;
            // 
            // btnShortcutKeys
            // 
            btnShortcutKeys.BackColor = Color.Transparent;
            btnShortcutKeys.BackgroundImageDown = null;
            btnShortcutKeys.BackgroundImageLayout = ImageLayout.Center;
            btnShortcutKeys.BackgroundImageUp = null;
            btnShortcutKeys.BottomLineColor = Color.FromArgb(204, 204, 204);
            btnShortcutKeys.FontWeight = ButtonFontShape.Regular;
            btnShortcutKeys.ForeColor = Color.White;
            btnShortcutKeys.IsChecked = false;
            btnShortcutKeys.IsShowBorderColor = Color.Transparent;
            btnShortcutKeys.IsShowBottomLine = false;
            btnShortcutKeys.Location = new Point(39, 115);
            btnShortcutKeys.Margin = new Padding(3, 10, 30, 10);
            btnShortcutKeys.Name = "btnShortcutKeys";
            btnShortcutKeys.Size = new Size(84, 91);
            btnShortcutKeys.TabIndex = 39;
            btnShortcutKeys.Theme = MetroThemeStyle.Light;
            btnShortcutKeys.UseCustomBackColor = true;
            btnShortcutKeys.UseCustomForeColor = true;
            btnShortcutKeys.UseVisualStyleBackColor = false;
            btnShortcutKeys.MouseEnter += btnShortcutKeys_MouseMove;
            btnShortcutKeys.MouseLeave += btnShortcutKeys_MouseLeave;
            // 
            // btnHelp
            // 
            btnHelp.BackColor = Color.Transparent;
            btnHelp.BackgroundImage = Properties.Resources.新版登录帮助按钮;
            btnHelp.BackgroundImageDown = null;
            btnHelp.BackgroundImageLayout = ImageLayout.Center;
            btnHelp.BackgroundImageUp = null;
            btnHelp.BottomLineColor = Color.FromArgb(204, 204, 204);
            btnHelp.FontSize = ButtonFontSize.Medium;
            btnHelp.FontWeight = ButtonFontShape.Regular;
            btnHelp.ForeColor = Color.FromArgb(56, 205, 206);
            btnHelp.IsChecked = false;
            btnHelp.IsShowBorderColor = Color.Transparent;
            btnHelp.IsShowBottomLine = false;
            btnHelp.Location = new Point(33, 259);
            btnHelp.Margin = new Padding(3, 10, 30, 10);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new Size(76, 35);
            btnHelp.TabIndex = 38;
            btnHelp.Text = "帮助";
            btnHelp.Theme = MetroThemeStyle.Light;
            btnHelp.UseCustomBackColor = true;
            btnHelp.UseCustomForeColor = true;
            btnHelp.UseCustomMouseDownForeColor = true;
            btnHelp.UseVisualStyleBackColor = false;
            btnHelp.Visible = false;
            // 
            // metroLabel4
            // 
            metroLabel4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            metroLabel4.AutoSize = true;
            metroLabel4.BackColor = Color.Transparent;
            metroLabel4.BorderColor = Color.FromArgb(212, 212, 212);
            metroLabel4.FontShape = LabelFontShape.Regular;
            metroLabel4.FontSize = LabelFontSize.Tall;
            metroLabel4.ForeColor = Color.FromArgb(102, 102, 102);
            metroLabel4.Location = new Point(36, 533);
            metroLabel4.Name = "metroLabel4";
            metroLabel4.Size = new Size(266, 21);
            metroLabel4.TabIndex = 37;
            metroLabel4.Text = "暂不支持使用云平台账号、密码登录";
            metroLabel4.TextAlign = ContentAlignment.MiddleCenter;
            metroLabel4.UseCustomBackColor = true;
            metroLabel4.UseCustomForeColor = true;
            // 
            // metroLabel2
            // 
            metroLabel2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            metroLabel2.AutoSize = true;
            metroLabel2.BackColor = Color.Transparent;
            metroLabel2.BorderColor = Color.FromArgb(212, 212, 212);
            metroLabel2.FontShape = LabelFontShape.Bold;
            metroLabel2.FontSize = LabelFontSize.ExtraLarge;
            metroLabel2.ForeColor = Color.FromArgb(51, 51, 51);
            metroLabel2.Location = new Point(23, 501);
            metroLabel2.Name = "metroLabel2";
            metroLabel2.Size = new Size(292, 27);
            metroLabel2.TabIndex = 36;
            metroLabel2.Text = "请使用当前门店的用户账号登录";
            metroLabel2.TextAlign = ContentAlignment.MiddleLeft;
            metroLabel2.UseCustomBackColor = true;
            metroLabel2.UseCustomForeColor = true;
            // 
            // metroLabel1
            // 
            metroLabel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            metroLabel1.BackColor = Color.Transparent;
            metroLabel1.BorderColor = Color.FromArgb(212, 212, 212);
            metroLabel1.FontShape = LabelFontShape.Regular;
            metroLabel1.FontSize = LabelFontSize.Tall;
            metroLabel1.ForeColor = Color.FromArgb(51, 51, 51);
            metroLabel1.Location = new Point(21, 631);
            metroLabel1.Name = "metroLabel1";
            metroLabel1.Size = new Size(94, 23);
            metroLabel1.TabIndex = 32;
            metroLabel1.Text = "商户名称：";
            metroLabel1.TextAlign = ContentAlignment.MiddleLeft;
            metroLabel1.UseCustomBackColor = true;
            metroLabel1.UseCustomForeColor = true;
            // 
            // labtime
            // 
            labtime.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labtime.BackColor = Color.Transparent;
            labtime.BorderColor = Color.FromArgb(212, 212, 212);
            labtime.FontShape = LabelFontShape.Regular;
            labtime.FontSize = LabelFontSize.Tall;
            labtime.ForeColor = Color.FromArgb(51, 51, 51);
            labtime.Location = new Point(118, 686);
            labtime.Name = "labtime";
            labtime.Size = new Size(177, 23);
            labtime.TabIndex = 35;
            labtime.TextAlign = ContentAlignment.MiddleLeft;
            labtime.UseCustomBackColor = true;
            labtime.UseCustomForeColor = true;
            // 
            // metroLabel3
            // 
            metroLabel3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            metroLabel3.BackColor = Color.Transparent;
            metroLabel3.BorderColor = Color.FromArgb(212, 212, 212);
            metroLabel3.FontShape = LabelFontShape.Regular;
            metroLabel3.FontSize = LabelFontSize.Tall;
            metroLabel3.ForeColor = Color.FromArgb(51, 51, 51);
            metroLabel3.Location = new Point(23, 686);
            metroLabel3.Name = "metroLabel3";
            metroLabel3.Size = new Size(94, 23);
            metroLabel3.TabIndex = 34;
            metroLabel3.Text = "可使用至：";
            metroLabel3.TextAlign = ContentAlignment.MiddleLeft;
            metroLabel3.UseCustomBackColor = true;
            metroLabel3.UseCustomForeColor = true;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label1.AutoSize = true;
            label1.ForeColor = Color.FromArgb(229, 229, 229);
            label1.Location = new Point(25, 573);
            label1.Name = "label1";
            label1.Size = new Size(293, 12);
            label1.TabIndex = 42;
            label1.Text = "------------------------------------------------";
            // 
            // labCompany
            // 
            labCompany.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labCompany.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            labCompany.ForeColor = Color.FromArgb(51, 51, 51);
            labCompany.Location = new Point(118, 631);
            labCompany.Name = "labCompany";
            labCompany.Size = new Size(177, 46);
            labCompany.TabIndex = 43;
            // 
            // btnThemB
            // 
            btnThemB.BackColor = Color.Transparent;
            btnThemB.BtnBackColor = Color.Transparent;
            btnThemB.BtnFont = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnThemB.BtnForeColor = Color.FromArgb(175, 185, 199);
            btnThemB.BtnImgType = BtnImgType.Default;
            btnThemB.BtnText = "黑色主题";
            btnThemB.BtnType = BtnType.Label;
            btnThemB.ConerRadius = 10;
            btnThemB.CtlName = null;
            btnThemB.Cursor = Cursors.Hand;
            btnThemB.FillColor = Color.FromArgb(59, 68, 83);
            btnThemB.ImgBtn_TransFillColor = true;
            btnThemB.ImgLayout = ImageLayout.Stretch;
            btnThemB.IsAllowCheckd = true;
            btnThemB.IsAllowShowRect = true;
            btnThemB.IsChecked = true;
            btnThemB.IsChecked_Tips = false;
            btnThemB.IsClickCancel = true;
            btnThemB.IsRadioButton = false;
            btnThemB.IsRadius = false;
            btnThemB.IsShowRect = true;
            btnThemB.IsShowTips = false;
            btnThemB.IsThemeButton = true;
            btnThemB.Location = new Point(169, 29);
            btnThemB.Name = "btnThemB";
            btnThemB.RadioButtonGroup = "thembtn";
            btnThemB.RectColor = Color.FromArgb(56, 206, 203);
            btnThemB.RectWidth = 1;
            btnThemB.Size = new Size(138, 34);
            btnThemB.TabIndex = 156;
            btnThemB.TabStop = false;
            btnThemB.ThemeColor = ThemeColorEnum.Black;
            btnThemB.TipsBackColor = Color.Transparent;
            btnThemB.TipsForeColor = Color.White;
            btnThemB.TipsText = "";
            btnThemB.MouseEffecting += btnEx_MouseEnter;
            btnThemB.MouseEffected += btnEx_MouseLeave;
            btnThemB.BtnClick += ExBtnClick;
            // 
            // btnThemW
            // 
            btnThemW.BackColor = Color.Transparent;
            btnThemW.BtnBackColor = Color.Transparent;
            btnThemW.BtnFont = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnThemW.BtnForeColor = Color.FromArgb(175, 185, 199);
            btnThemW.BtnImgType = BtnImgType.Default;
            btnThemW.BtnText = "白色主题";
            btnThemW.BtnType = BtnType.Label;
            btnThemW.ConerRadius = 10;
            btnThemW.CtlName = null;
            btnThemW.Cursor = Cursors.Hand;
            btnThemW.FillColor = Color.FromArgb(59, 68, 83);
            btnThemW.ImgBtn_TransFillColor = true;
            btnThemW.ImgLayout = ImageLayout.Stretch;
            btnThemW.IsAllowCheckd = true;
            btnThemW.IsAllowShowRect = true;
            btnThemW.IsChecked = true;
            btnThemW.IsChecked_Tips = false;
            btnThemW.IsClickCancel = true;
            btnThemW.IsRadioButton = false;
            btnThemW.IsRadius = false;
            btnThemW.IsShowRect = true;
            btnThemW.IsShowTips = false;
            btnThemW.IsThemeButton = true;
            btnThemW.Location = new Point(31, 29);
            btnThemW.Name = "btnThemW";
            btnThemW.RadioButtonGroup = "thembtn";
            btnThemW.RectColor = Color.FromArgb(56, 206, 203);
            btnThemW.RectWidth = 1;
            btnThemW.Size = new Size(138, 34);
            btnThemW.TabIndex = 155;
            btnThemW.TabStop = false;
            btnThemW.ThemeColor = ThemeColorEnum.Black;
            btnThemW.TipsBackColor = Color.Transparent;
            btnThemW.TipsForeColor = Color.White;
            btnThemW.TipsText = "";
            btnThemW.MouseEffecting += btnEx_MouseEnter;
            btnThemW.MouseEffected += btnEx_MouseLeave;
            btnThemW.BtnClick += ExBtnClick;
            // 
            // LoginLeftView
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(244, 244, 243);
            Controls.Add(btnThemB);
            Controls.Add(btnThemW);
            Controls.Add(labCompany);
            Controls.Add(label1);
            Controls.Add(btnShutdown);
            Controls.Add(btnUpdate);
            Controls.Add(btnShortcutKeys);
            Controls.Add(metroLabel1);
            Controls.Add(labtime);
            Controls.Add(btnHelp);
            Controls.Add(metroLabel3);
            Controls.Add(metroLabel4);
            Controls.Add(metroLabel2);
            Name = "LoginLeftView";
            Size = new Size(340, 768);
            Click += LoginLeftView_Click;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
