using belbebex.ui.metro.Controls;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.UserControls;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    partial class FrmNewGrant
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewGrant));
            this.newKeyCodeSaleNewView1 = new belbebex.wpos.App.Components.PosKeyBoard.NewKeyCodeSaleNewView();
            this.metroPanel1 = new belbebex.ui.metro.Controls.MetroPanel();
            this.txtCode = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtpwd = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel3 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel2 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
            this.pnlQRCode = new System.Windows.Forms.Panel();
            this.pnlRefresh = new System.Windows.Forms.Panel();
            this.lblTips = new belbebex.ui.metro.Controls.MetroLabel();
            this.picQRCode = new System.Windows.Forms.PictureBox();
            this.pnlClose = new System.Windows.Forms.Panel();
            this.btnRefresh = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnClose = new belbebex.pos.ui.UserControls.BtnEx();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lblShowQRCode = new belbebex.ui.metro.Controls.MetroLabel();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.metroPanel1.SuspendLayout();
            this.pnlQRCode.SuspendLayout();
            this.pnlRefresh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).BeginInit();
            this.pnlClose.SuspendLayout();
            this.newBackGroundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // newKeyCodeSaleNewView1
            // 
            this.newKeyCodeSaleNewView1.BackColor = System.Drawing.Color.Transparent;
            this.newKeyCodeSaleNewView1.Location = new System.Drawing.Point(21, 228);
            this.newKeyCodeSaleNewView1.Name = "newKeyCodeSaleNewView1";
            this.newKeyCodeSaleNewView1.Size = new System.Drawing.Size(377, 320);
            this.newKeyCodeSaleNewView1.TabIndex = 28;
            this.newKeyCodeSaleNewView1.CancelButtonClicked += new System.Action<object>(this.keyCodeSaleNewView1_btnCancelClick);
            this.newKeyCodeSaleNewView1.ClearButtonClicked += new System.Action<object>(this.keyCodeSaleNewView1_btnClearClick);
            this.newKeyCodeSaleNewView1.Btn0Click += new System.Action<object>(this.keyCodeSaleNewView1_Btn0Click);
            this.newKeyCodeSaleNewView1.btnCaptureChanged += new System.Action<object>(this.keyCodeSaleNewView1_btnCaptureChanged);
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.metroPanel1.Controls.Add(this.txtCode);
            this.metroPanel1.Controls.Add(this.txtpwd);
            this.metroPanel1.Controls.Add(this.metroLabel3);
            this.metroPanel1.Controls.Add(this.metroLabel2);
            this.metroPanel1.Controls.Add(this.metroLabel1);
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(27, 58);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.metroPanel1.Size = new System.Drawing.Size(366, 166);
            this.metroPanel1.TabIndex = 27;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.Transparent;
            this.txtCode.ConerRadius = 15;
            this.txtCode.DecimalPlaces = 2;
            this.txtCode.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtCode.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtCode.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtCode.IconText = null;
            this.txtCode.IsAllowShowRect = true;
            this.txtCode.IsNegatice = false;
            this.txtCode.IsRadius = true;
            this.txtCode.IsShowIcon = false;
            this.txtCode.IsShowRect = true;
            this.txtCode.IsThemeTxt = true;
            this.txtCode.Location = new System.Drawing.Point(103, 41);
            this.txtCode.MaxLength = 32767;
            this.txtCode.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCode.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtCode.Name = "txtCode";
            this.txtCode.Padding = new System.Windows.Forms.Padding(5);
            this.txtCode.PasswordChar = '\0';
            this.txtCode.PromptColor = System.Drawing.Color.Gray;
            this.txtCode.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCode.PromptText = "";
            this.txtCode.ReadOnly = false;
            this.txtCode.RectColor = System.Drawing.Color.Gray;
            this.txtCode.RectWidth = 1;
            this.txtCode.SelectionStart = 0;
            this.txtCode.Size = new System.Drawing.Size(195, 35);
            this.txtCode.TabIndex = 0;
            this.txtCode.Tag = "0";
            this.txtCode.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.txtCode.TxtContent = "";
            this.txtCode.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtCode.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtCode.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.txtCode.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCode_KeyDown);
            this.txtCode.Enter += new System.EventHandler(this.txtCode_Enter);
            // 
            // txtpwd
            // 
            this.txtpwd.BackColor = System.Drawing.Color.Transparent;
            this.txtpwd.ConerRadius = 15;
            this.txtpwd.DecimalPlaces = 2;
            this.txtpwd.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtpwd.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtpwd.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtpwd.IconText = null;
            this.txtpwd.IsAllowShowRect = true;
            this.txtpwd.IsNegatice = false;
            this.txtpwd.IsRadius = true;
            this.txtpwd.IsShowIcon = false;
            this.txtpwd.IsShowRect = true;
            this.txtpwd.IsThemeTxt = true;
            this.txtpwd.Location = new System.Drawing.Point(103, 106);
            this.txtpwd.MaxLength = 32767;
            this.txtpwd.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtpwd.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtpwd.Name = "txtpwd";
            this.txtpwd.Padding = new System.Windows.Forms.Padding(5);
            this.txtpwd.PasswordChar = '*';
            this.txtpwd.PromptColor = System.Drawing.Color.Gray;
            this.txtpwd.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtpwd.PromptText = "";
            this.txtpwd.ReadOnly = false;
            this.txtpwd.RectColor = System.Drawing.Color.Gray;
            this.txtpwd.RectWidth = 1;
            this.txtpwd.SelectionStart = 0;
            this.txtpwd.Size = new System.Drawing.Size(195, 35);
            this.txtpwd.TabIndex = 1;
            this.txtpwd.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.txtpwd.TxtContent = "";
            this.txtpwd.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtpwd.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtpwd.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.txtpwd.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.txtpwd_KeyDown);
            this.txtpwd.Enter += new System.EventHandler(this.txtpwd_Enter);
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel3.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel3.FontSize = belbebex.ui.metro.LabelFontSize.Medium;
            this.metroLabel3.ForeColor = System.Drawing.Color.White;
            this.metroLabel3.Location = new System.Drawing.Point(27, 111);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(63, 21);
            this.metroLabel3.TabIndex = 8;
            this.metroLabel3.Text = "密 码：";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel3.UseCustomBackColor = true;
            this.metroLabel3.UseCustomForeColor = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel2.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel2.FontSize = belbebex.ui.metro.LabelFontSize.Medium;
            this.metroLabel2.ForeColor = System.Drawing.Color.White;
            this.metroLabel2.Location = new System.Drawing.Point(26, 46);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(63, 21);
            this.metroLabel2.TabIndex = 7;
            this.metroLabel2.Text = "工 号：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel1.FontSize = belbebex.ui.metro.LabelFontSize.Small;
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.Location = new System.Drawing.Point(32, 10);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(341, 21);
            this.metroLabel1.TabIndex = 5;
            this.metroLabel1.Text = "您当前没有权限进行本操作，请输入其它有权限账号进行授权";
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            this.metroLabel1.WrapToLine = true;
            // 
            // pnlQRCode
            // 
            this.pnlQRCode.Controls.Add(this.pnlRefresh);
            this.pnlQRCode.Controls.Add(this.picQRCode);
            this.pnlQRCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlQRCode.Location = new System.Drawing.Point(27, 52);
            this.pnlQRCode.Name = "pnlQRCode";
            this.pnlQRCode.Size = new System.Drawing.Size(366, 360);
            this.pnlQRCode.TabIndex = 120;
            // 
            // pnlRefresh
            // 
            this.pnlRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.pnlRefresh.Controls.Add(this.lblTips);
            this.pnlRefresh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRefresh.Location = new System.Drawing.Point(0, 0);
            this.pnlRefresh.Name = "pnlRefresh";
            this.pnlRefresh.Size = new System.Drawing.Size(366, 360);
            this.pnlRefresh.TabIndex = 1;
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.lblTips.BackColor = System.Drawing.Color.Transparent;
            this.lblTips.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblTips.FontShape = belbebex.ui.metro.LabelFontShape.Thick;
            this.lblTips.ForeColor = System.Drawing.Color.Red;
            this.lblTips.Location = new System.Drawing.Point(13, 144);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(354, 26);
            this.lblTips.TabIndex = 22;
            this.lblTips.Text = "二维码不存在或已过期，请重新刷新获取";
            this.lblTips.UseCustomBackColor = true;
            this.lblTips.UseCustomForeColor = true;
            // 
            // picQRCode
            // 
            this.picQRCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picQRCode.Location = new System.Drawing.Point(0, 0);
            this.picQRCode.Name = "picQRCode";
            this.picQRCode.Size = new System.Drawing.Size(366, 360);
            this.picQRCode.TabIndex = 0;
            this.picQRCode.TabStop = false;
            // 
            // pnlClose
            // 
            this.pnlClose.Controls.Add(this.btnRefresh);
            this.pnlClose.Controls.Add(this.btnClose);
            this.pnlClose.Location = new System.Drawing.Point(27, 418);
            this.pnlClose.Name = "pnlClose";
            this.pnlClose.Size = new System.Drawing.Size(366, 139);
            this.pnlClose.TabIndex = 121;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRefresh.BackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRefresh.BackgroundImage")));
            this.btnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRefresh.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRefresh.BtnForeColor = System.Drawing.Color.White;
            this.btnRefresh.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Cancel;
            this.btnRefresh.BtnText = "刷新";
            this.btnRefresh.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnRefresh.ConerRadius = 10;
            this.btnRefresh.CtlName = null;
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefresh.FillColor = System.Drawing.Color.Transparent;
            this.btnRefresh.ImgBtn_TransFillColor = true;
            this.btnRefresh.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRefresh.IsAllowCheckd = false;
            this.btnRefresh.IsAllowShowRect = true;
            this.btnRefresh.IsChecked = false;
            this.btnRefresh.IsChecked_Tips = false;
            this.btnRefresh.IsClickCancel = true;
            this.btnRefresh.IsRadioButton = false;
            this.btnRefresh.IsRadius = false;
            this.btnRefresh.IsShowRect = false;
            this.btnRefresh.IsShowTips = false;
            this.btnRefresh.IsThemeButton = true;
            this.btnRefresh.Location = new System.Drawing.Point(32, 47);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.RadioButtonGroup = "";
            this.btnRefresh.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnRefresh.RectWidth = 1;
            this.btnRefresh.Size = new System.Drawing.Size(120, 50);
            this.btnRefresh.TabIndex = 30;
            this.btnRefresh.TabStop = false;
            this.btnRefresh.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.btnRefresh.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.TipsForeColor = System.Drawing.Color.White;
            this.btnRefresh.TipsText = "";
            this.btnRefresh.BtnClick += new System.EventHandler(this.btnRefresh_BtnClick);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnClose.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.BtnForeColor = System.Drawing.Color.White;
            this.btnClose.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Cancel;
            this.btnClose.BtnText = "关闭";
            this.btnClose.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnClose.ConerRadius = 10;
            this.btnClose.CtlName = null;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FillColor = System.Drawing.Color.Transparent;
            this.btnClose.ImgBtn_TransFillColor = true;
            this.btnClose.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.IsAllowCheckd = false;
            this.btnClose.IsAllowShowRect = true;
            this.btnClose.IsChecked = false;
            this.btnClose.IsChecked_Tips = false;
            this.btnClose.IsClickCancel = true;
            this.btnClose.IsRadioButton = false;
            this.btnClose.IsRadius = false;
            this.btnClose.IsShowRect = false;
            this.btnClose.IsShowTips = false;
            this.btnClose.IsThemeButton = true;
            this.btnClose.Location = new System.Drawing.Point(211, 47);
            this.btnClose.Name = "btnClose";
            this.btnClose.RadioButtonGroup = "";
            this.btnClose.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnClose.RectWidth = 1;
            this.btnClose.Size = new System.Drawing.Size(120, 50);
            this.btnClose.TabIndex = 29;
            this.btnClose.TabStop = false;
            this.btnClose.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.btnClose.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnClose.TipsForeColor = System.Drawing.Color.White;
            this.btnClose.TipsText = "";
            this.btnClose.BtnClick += new System.EventHandler(this.btnClose_BtnClick);
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.lblShowQRCode);
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.moveFormLabel1);
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(417, 52);
            this.newBackGroundPanel1.TabIndex = 25;
            // 
            // lblShowQRCode
            // 
            this.lblShowQRCode.AutoSize = true;
            this.lblShowQRCode.BackColor = System.Drawing.Color.Transparent;
            this.lblShowQRCode.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblShowQRCode.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lblShowQRCode.FontSize = belbebex.ui.metro.LabelFontSize.Medium;
            this.lblShowQRCode.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblShowQRCode.Location = new System.Drawing.Point(303, 18);
            this.lblShowQRCode.Name = "lblShowQRCode";
            this.lblShowQRCode.Size = new System.Drawing.Size(90, 21);
            this.lblShowQRCode.TabIndex = 22;
            this.lblShowQRCode.Text = "授权二维码";
            this.lblShowQRCode.UseCustomBackColor = true;
            this.lblShowQRCode.UseCustomForeColor = true;
            this.lblShowQRCode.Click += new System.EventHandler(this.lblShowQRCode_Click);
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(15, 18);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(50, 25);
            this.lbltitile.TabIndex = 21;
            this.lbltitile.Text = "授权";
            this.lbltitile.UseCustomBackColor = true;
            this.lbltitile.UseCustomForeColor = true;
            // 
            // moveFormLabel1
            // 
            this.moveFormLabel1.BackColor = System.Drawing.Color.Transparent;
            this.moveFormLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moveFormLabel1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.moveFormLabel1.ForeColor = System.Drawing.Color.White;
            this.moveFormLabel1.Location = new System.Drawing.Point(0, 0);
            this.moveFormLabel1.Name = "moveFormLabel1";
            this.moveFormLabel1.Size = new System.Drawing.Size(417, 52);
            this.moveFormLabel1.TabIndex = 19;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmNewGrant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(417, 569);
            this.ControlBox = false;
            this.Controls.Add(this.pnlQRCode);
            this.Controls.Add(this.pnlClose);
            this.Controls.Add(this.newKeyCodeSaleNewView1);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNewGrant";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewGrant";
            this.Shown += new System.EventHandler(this.FrmNewGrant_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNewGrant_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel1.PerformLayout();
            this.pnlQRCode.ResumeLayout(false);
            this.pnlRefresh.ResumeLayout(false);
            this.pnlRefresh.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQRCode)).EndInit();
            this.pnlClose.ResumeLayout(false);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.ResumeLayout(false);

        }     

        #endregion

        private NewBackGroundPanel newBackGroundPanel1;
        private MoveFormLabel moveFormLabel1;
        private MetroPanel metroPanel1;
        private MetroLabel metroLabel3;
        private MetroLabel metroLabel2;
        private MetroLabel metroLabel1;
        private belbebex.wpos.App.Components.PosKeyBoard.NewKeyCodeSaleNewView newKeyCodeSaleNewView1;
        public MetroLabel lbltitile;
        private System.Windows.Forms.Panel pnlQRCode;
        private System.Windows.Forms.Panel pnlClose;
        private BtnEx btnClose;
        public MetroLabel lblShowQRCode;
        private System.Windows.Forms.PictureBox picQRCode;
        private System.Windows.Forms.Panel pnlRefresh;
        public MetroLabel lblTips;
        private BtnEx btnRefresh;
        public RadiusTextBoxEx txtpwd;
        public RadiusTextBoxEx txtCode;
    }
}
