/*
 * A bill-management top bar for WinForms with a search box, start and end date buttons joined by a
 * label, and a right-side panel of three image buttons. InitializeComponent builds this layout.
 * When the control loads, SetTheme reads the logged-in user's theme color, and for "WhiteTheme" it
 * shrinks the panel's buttons and recolors the search icon. RefreshButtonCtlName then re-applies
 * CtlName on two of the buttons. The child controls are public fields. IsPrintandVipphon is a
 * separate holder that pairs a print flag with a phone string.
 */
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.themes;
using System;
using System.Linq;

namespace belbebex.wpos.App.Components.PosBill.View
{
    /// <summary>
    /// Pairs a print flag with a phone string; the phone starts as an empty string rather than
    /// null.
    /// </summary>
    public class IsPrintandVipphon
    {
        private string vipPhon = string.Empty;
        public bool IsPrint { get; set; }
        public string VipPhon
        {
            get { return vipPhon; }
            set { vipPhon = value; }
        }
    }
}
namespace belbebex.wpos.App.Components.PosBill.View
{
    /// <summary>
    /// 账单管理顶部控制栏view
    /// </summary>
    public class NewPosBillTopControlView : System.Windows.Forms.UserControl
    {
        #region 变量
        /// <summary>
        /// 主题
        /// </summary>
        private readonly BaseTheme themeInfo;
        private System.ComponentModel.IContainer components = null;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel1;
        public belbebex.pos.ui.UserControls.BtnEx btnSync;
        private System.Windows.Forms.Panel pnlRight;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx txtLookUp;
        public belbebex.pos.ui.UserControls.BtnEx starttime;
        public belbebex.pos.ui.UserControls.BtnEx endtime;
        public belbebex.pos.ui.UserControls.BtnEx btnCrossPOS;
        public belbebex.pos.ui.UserControls.BtnEx btnAntiCheckout;
        #endregion

        #region 构造函数
        /// <summary>
        /// 账单管理顶部控制栏view
        /// </summary>
        public NewPosBillTopControlView()
        {
            this.InitializeComponent();
            // This is a static, process-wide switch: when it is on, touching any control from a
            // thread other than the one that created it raises InvalidOperationException.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;
            // Created here so that it exists before OnLoad, where SetTheme writes the theme color
            // into it.
            themeInfo = new belbebex.pos.ui.BaseTheme();
        }
        #endregion

        #region Override
        protected override void OnLoad(EventArgs e)
        {
            SetTheme();
            // Runs after SetTheme and before base.OnLoad, so Load event handlers see buttons that
            // are already themed.
            RefreshButtonCtlName(this.btnCrossPOS, this.btnSync);
            base.OnLoad(e);
        }
        #endregion

        /// <summary>
        /// 刷新按钮的文本
        /// </summary>
        /// <param name="btns"></param>
        private void RefreshButtonCtlName(params pos.ui.UserControls.BtnEx[] btns)
        {
            for (int i = 0; i < btns.Length; i++)
            {
                // The self-assignment runs the CtlName setter again after theming; only the
                // buttons passed in are refreshed.
                btns[i].CtlName = btns[i].CtlName;
            }
        }

        #region 设置主题
        /// <summary>
        /// 设置主题
        /// </summary>
        private void SetTheme()
        {
            // Returning early in the designer avoids reading the logged-in user's options.
            if (Theme.IsDesignMode(this))
            {
                return;
            }
            themeInfo.ThemeColor = wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor;

            if (wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")
            {
                foreach (var c in this.pnlRight.Controls.OfType<belbebex.pos.ui.UserControls.BtnEx>())
                {
                    // Each step is relative to the current size, so every call shrinks the buttons
                    // again: a 90x59 button becomes 80x49 and moves down 5 px, which leaves 5 px
                    // above and below it in the 59-px panel.
                    c.Size = new System.Drawing.Size(c.Size.Width - 10, c.Size.Height - 10);
                    c.Top += 5;
                    c.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
                }
                // Only the white theme changes the icon color; other themes keep the designer
                // color.
                this.txtLookUp.IconForeColor = System.Drawing.Color.FromArgb(36, 116, 255);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The right panel is anchored top-right so it stays at the right edge when the bar widens.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewPosBillTopControlView));
            this.pnlRight = new System.Windows.Forms.Panel();
            this.btnAntiCheckout = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnCrossPOS = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSync = new belbebex.pos.ui.UserControls.BtnEx();
            this.endtime = new belbebex.pos.ui.UserControls.BtnEx();
            this.starttime = new belbebex.pos.ui.UserControls.BtnEx();
            this.txtLookUp = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
            this.pnlRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRight
            // 
            this.pnlRight.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pnlRight.BackColor = System.Drawing.Color.Transparent;
            this.pnlRight.Controls.Add(this.btnAntiCheckout);
            this.pnlRight.Controls.Add(this.btnCrossPOS);
            this.pnlRight.Controls.Add(this.btnSync);
            this.pnlRight.Location = new System.Drawing.Point(515, 8);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(443, 59);
            this.pnlRight.TabIndex = 29;
            // 
            // btnAntiCheckout
            // 
            this.btnAntiCheckout.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnAntiCheckout.BackColor = System.Drawing.Color.Transparent;
            this.btnAntiCheckout.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAntiCheckout.BackgroundImage")));
            this.btnAntiCheckout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAntiCheckout.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAntiCheckout.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAntiCheckout.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnAntiCheckout.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnAntiCheckout.BtnText = "反结账";
            this.btnAntiCheckout.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnAntiCheckout.ConerRadius = 10;
            this.btnAntiCheckout.CtlName = "AntiCheckout";
            this.btnAntiCheckout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAntiCheckout.FillColor = System.Drawing.Color.Transparent;
            this.btnAntiCheckout.ImgBtn_TransFillColor = true;
            this.btnAntiCheckout.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAntiCheckout.IsAllowCheckd = false;
            this.btnAntiCheckout.IsAllowShowRect = true;
            this.btnAntiCheckout.IsChecked = false;
            this.btnAntiCheckout.IsChecked_Tips = false;
            this.btnAntiCheckout.IsClickCancel = true;
            this.btnAntiCheckout.IsRadioButton = false;
            this.btnAntiCheckout.IsRadius = true;
            this.btnAntiCheckout.IsShowRect = false;
            this.btnAntiCheckout.IsShowTips = false;
            this.btnAntiCheckout.IsThemeButton = true;
            this.btnAntiCheckout.Location = new System.Drawing.Point(350, 0);
            this.btnAntiCheckout.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.btnAntiCheckout.Name = "btnAntiCheckout";
            this.btnAntiCheckout.RadioButtonGroup = "";
            this.btnAntiCheckout.RectColor = System.Drawing.Color.Transparent;
            this.btnAntiCheckout.RectWidth = 1;
            this.btnAntiCheckout.Size = new System.Drawing.Size(90, 59);
            this.btnAntiCheckout.TabIndex = 30;
            this.btnAntiCheckout.TabStop = false;
            this.btnAntiCheckout.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnAntiCheckout.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAntiCheckout.TipsForeColor = System.Drawing.Color.White;
            this.btnAntiCheckout.TipsText = "";
            // 
            // btnCrossPOS
            // 
            this.btnCrossPOS.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCrossPOS.BackColor = System.Drawing.Color.Transparent;
            this.btnCrossPOS.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCrossPOS.BackgroundImage")));
            this.btnCrossPOS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCrossPOS.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnCrossPOS.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCrossPOS.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnCrossPOS.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnCrossPOS.BtnText = "跨POS退单";
            this.btnCrossPOS.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnCrossPOS.ConerRadius = 10;
            this.btnCrossPOS.CtlName = "CrossPosReturn";
            this.btnCrossPOS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCrossPOS.FillColor = System.Drawing.Color.Transparent;
            this.btnCrossPOS.ImgBtn_TransFillColor = true;
            this.btnCrossPOS.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCrossPOS.IsAllowCheckd = false;
            this.btnCrossPOS.IsAllowShowRect = true;
            this.btnCrossPOS.IsChecked = false;
            this.btnCrossPOS.IsChecked_Tips = false;
            this.btnCrossPOS.IsClickCancel = true;
            this.btnCrossPOS.IsRadioButton = false;
            this.btnCrossPOS.IsRadius = true;
            this.btnCrossPOS.IsShowRect = false;
            this.btnCrossPOS.IsShowTips = false;
            this.btnCrossPOS.IsThemeButton = true;
            this.btnCrossPOS.Location = new System.Drawing.Point(252, 0);
            this.btnCrossPOS.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.btnCrossPOS.Name = "btnCrossPOS";
            this.btnCrossPOS.RadioButtonGroup = "";
            this.btnCrossPOS.RectColor = System.Drawing.Color.Transparent;
            this.btnCrossPOS.RectWidth = 1;
            this.btnCrossPOS.Size = new System.Drawing.Size(90, 59);
            this.btnCrossPOS.TabIndex = 29;
            this.btnCrossPOS.TabStop = false;
            this.btnCrossPOS.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnCrossPOS.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnCrossPOS.TipsForeColor = System.Drawing.Color.White;
            this.btnCrossPOS.TipsText = "";
            // 
            // btnSync
            // 
            this.btnSync.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSync.BackColor = System.Drawing.Color.Transparent;
            this.btnSync.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSync.BackgroundImage")));
            this.btnSync.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSync.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSync.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSync.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnSync.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSync.BtnText = "同步上传";
            this.btnSync.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnSync.ConerRadius = 10;
            this.btnSync.CtlName = "TongBuShangChuan";
            this.btnSync.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSync.FillColor = System.Drawing.Color.Transparent;
            this.btnSync.ImgBtn_TransFillColor = true;
            this.btnSync.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSync.IsAllowCheckd = false;
            this.btnSync.IsAllowShowRect = true;
            this.btnSync.IsChecked = false;
            this.btnSync.IsChecked_Tips = false;
            this.btnSync.IsClickCancel = true;
            this.btnSync.IsRadioButton = false;
            this.btnSync.IsRadius = true;
            this.btnSync.IsShowRect = false;
            this.btnSync.IsShowTips = false;
            this.btnSync.IsThemeButton = true;
            this.btnSync.Location = new System.Drawing.Point(154, 0);
            this.btnSync.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.btnSync.Name = "btnSync";
            this.btnSync.RadioButtonGroup = "";
            this.btnSync.RectColor = System.Drawing.Color.Transparent;
            this.btnSync.RectWidth = 1;
            this.btnSync.Size = new System.Drawing.Size(90, 59);
            this.btnSync.TabIndex = 28;
            this.btnSync.TabStop = false;
            this.btnSync.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnSync.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSync.TipsForeColor = System.Drawing.Color.White;
            this.btnSync.TipsText = "";
            // 
            // endtime
            // 
            this.endtime.BackColor = System.Drawing.Color.Transparent;
            this.endtime.BtnBackColor = System.Drawing.Color.Transparent;
            this.endtime.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.endtime.BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199);
            this.endtime.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.endtime.BtnText = "1990-12-31";
            this.endtime.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.endtime.ConerRadius = 10;
            this.endtime.CtlName = null;
            this.endtime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.endtime.FillColor = System.Drawing.Color.FromArgb(59, 68, 83);
            this.endtime.ImgBtn_TransFillColor = true;
            this.endtime.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.endtime.IsAllowCheckd = false;
            this.endtime.IsAllowShowRect = true;
            this.endtime.IsChecked = false;
            this.endtime.IsChecked_Tips = false;
            this.endtime.IsClickCancel = true;
            this.endtime.IsRadioButton = false;
            this.endtime.IsRadius = true;
            this.endtime.IsShowRect = false;
            this.endtime.IsShowTips = false;
            this.endtime.IsThemeButton = true;
            this.endtime.Location = new System.Drawing.Point(393, 14);
            this.endtime.Name = "endtime";
            this.endtime.RadioButtonGroup = "";
            this.endtime.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.endtime.RectWidth = 1;
            this.endtime.Size = new System.Drawing.Size(99, 44);
            this.endtime.TabIndex = 35;
            this.endtime.TabStop = false;
            this.endtime.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.endtime.TipsBackColor = System.Drawing.Color.Transparent;
            this.endtime.TipsForeColor = System.Drawing.Color.White;
            this.endtime.TipsText = "";
            // 
            // starttime
            // 
            this.starttime.BackColor = System.Drawing.Color.Transparent;
            this.starttime.BtnBackColor = System.Drawing.Color.Transparent;
            this.starttime.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.starttime.BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199);
            this.starttime.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.starttime.BtnText = "1990-01-01";
            this.starttime.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.starttime.ConerRadius = 10;
            this.starttime.CtlName = null;
            this.starttime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.starttime.FillColor = System.Drawing.Color.FromArgb(59, 68, 83);
            this.starttime.ImgBtn_TransFillColor = true;
            this.starttime.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.starttime.IsAllowCheckd = false;
            this.starttime.IsAllowShowRect = true;
            this.starttime.IsChecked = false;
            this.starttime.IsChecked_Tips = false;
            this.starttime.IsClickCancel = true;
            this.starttime.IsRadioButton = false;
            this.starttime.IsRadius = true;
            this.starttime.IsShowRect = false;
            this.starttime.IsShowTips = false;
            this.starttime.IsThemeButton = true;
            this.starttime.Location = new System.Drawing.Point(257, 14);
            this.starttime.Name = "starttime";
            this.starttime.RadioButtonGroup = "";
            this.starttime.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.starttime.RectWidth = 1;
            this.starttime.Size = new System.Drawing.Size(96, 44);
            this.starttime.TabIndex = 34;
            this.starttime.TabStop = false;
            this.starttime.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.starttime.TipsBackColor = System.Drawing.Color.Transparent;
            this.starttime.TipsForeColor = System.Drawing.Color.White;
            this.starttime.TipsText = "";
            // 
            // txtLookUp
            // 
            this.txtLookUp.BackColor = System.Drawing.Color.Transparent;
            this.txtLookUp.ConerRadius = 10;
            this.txtLookUp.DecimalPlaces = 2;
            this.txtLookUp.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtLookUp.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtLookUp.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtLookUp.IconText = "查询";
            this.txtLookUp.IsAllowShowRect = true;
            this.txtLookUp.IsNegatice = false;
            this.txtLookUp.IsRadius = true;
            this.txtLookUp.IsShowIcon = false;
            this.txtLookUp.IsShowRect = true;
            this.txtLookUp.IsThemeTxt = true;
            this.txtLookUp.Location = new System.Drawing.Point(3, 14);
            this.txtLookUp.MaxLength = 32767;
            this.txtLookUp.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtLookUp.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtLookUp.Name = "txtLookUp";
            this.txtLookUp.Padding = new System.Windows.Forms.Padding(5);
            this.txtLookUp.PasswordChar = '\0';
            this.txtLookUp.PromptColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.txtLookUp.PromptFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtLookUp.PromptText = "单号/会员名/手机号/卡号";
            this.txtLookUp.ReadOnly = false;
            this.txtLookUp.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.txtLookUp.RectWidth = 1;
            this.txtLookUp.SelectionStart = 0;
            this.txtLookUp.Size = new System.Drawing.Size(236, 44);
            this.txtLookUp.TabIndex = 33;
            this.txtLookUp.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.txtLookUp.TxtContent = "";
            this.txtLookUp.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtLookUp.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtLookUp.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel1.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.metroLabel1.ForeColor = System.Drawing.Color.FromArgb(133, 148, 167);
            this.metroLabel1.Location = new System.Drawing.Point(359, 22);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(28, 28);
            this.metroLabel1.TabIndex = 16;
            this.metroLabel1.Text = "至";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // NewPosBillTopControlView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.endtime);
            this.Controls.Add(this.starttime);
            this.Controls.Add(this.txtLookUp);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.metroLabel1);
            this.Name = "NewPosBillTopControlView";
            this.Size = new System.Drawing.Size(959, 77);
            this.pnlRight.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
