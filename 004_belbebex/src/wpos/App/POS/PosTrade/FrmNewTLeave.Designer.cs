namespace belbebex.wpos.App.POS.PosTrade
{
    partial class FrmNewTLeave
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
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
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.keyBoardAll1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyBoardAll();
            this.metroPanel1 = new belbebex.ui.metro.Controls.MetroPanel();
            this.controlBase1 = new belbebex.pos.ui.UserControls.ControlBase();
            this.labpass = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labcode = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labPosTenantCode = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.btnLogin = new belbebex.pos.ui.UserControls.BtnEx();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.controlBase4 = new belbebex.pos.ui.UserControls.ControlBase();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPass = new belbebex.pos.ui.Controls.TextBoxEx();
            this.metroPanel2 = new belbebex.ui.metro.Controls.MetroPanel();
            this.labDeliverTime = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroTile1 = new belbebex.pos.ui.Controls.ImageButton();
            this.btnCancel = new belbebex.pos.ui.UserControls.BtnEx();
            this.panel1.SuspendLayout();
            this.metroPanel1.SuspendLayout();
            this.controlBase1.SuspendLayout();
            this.controlBase4.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(245)))), ((int)(((byte)(248)))));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.keyBoardAll1);
            this.panel1.Controls.Add(this.metroPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 768);
            this.panel1.TabIndex = 0;
            // 
            // keyBoardAll1
            // 
            this.keyBoardAll1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(92)))), ((int)(((byte)(111)))));
            this.keyBoardAll1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.keyBoardAll1.ForeColor = System.Drawing.Color.White;
            this.keyBoardAll1.IsAllowFoldUp = true;
            this.keyBoardAll1.IsSearch = false;
            this.keyBoardAll1.LblFoldupEnale = true;
            this.keyBoardAll1.Location = new System.Drawing.Point(0, 519);
            this.keyBoardAll1.Margin = new System.Windows.Forms.Padding(0);
            this.keyBoardAll1.Name = "keyBoardAll1";
            this.keyBoardAll1.Size = new System.Drawing.Size(1024, 249);
            this.keyBoardAll1.TabIndex = 111;
            this.keyBoardAll1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.keyBoardAll1.UnCodeGoods = "无码商品";
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel1.Controls.Add(this.controlBase1);
            this.metroPanel1.Controls.Add(this.metroPanel2);
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(272, 3);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(534, 484);
            this.metroPanel1.TabIndex = 5;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // controlBase1
            // 
            this.controlBase1.BackColor = System.Drawing.Color.Transparent;
            this.controlBase1.ConerRadius = 12;
            this.controlBase1.Controls.Add(this.labpass);
            this.controlBase1.Controls.Add(this.labcode);
            this.controlBase1.Controls.Add(this.labPosTenantCode);
            this.controlBase1.Controls.Add(this.btnLogin);
            this.controlBase1.Controls.Add(this.label2);
            this.controlBase1.Controls.Add(this.label1);
            this.controlBase1.Controls.Add(this.controlBase4);
            this.controlBase1.Controls.Add(this.btnCancel);
            this.controlBase1.FillColor = System.Drawing.Color.White;
            this.controlBase1.IsAllowShowRect = true;
            this.controlBase1.IsRadius = false;
            this.controlBase1.IsShowRect = false;
            this.controlBase1.Location = new System.Drawing.Point(38, 222);
            this.controlBase1.Name = "controlBase1";
            this.controlBase1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.controlBase1.RectWidth = 1;
            this.controlBase1.Size = new System.Drawing.Size(460, 260);
            this.controlBase1.TabIndex = 8;
            // 
            // labpass
            // 
            this.labpass.BackColor = System.Drawing.Color.Transparent;
            this.labpass.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labpass.FontSize = 12;
            this.labpass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labpass.IsBold = false;
            this.labpass.IsThemeTxt = true;
            this.labpass.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labpass.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labpass.Location = new System.Drawing.Point(78, 145);
            this.labpass.Name = "labpass";
            this.labpass.Size = new System.Drawing.Size(315, 30);
            this.labpass.TabIndex = 88;
            this.labpass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labpass.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // labcode
            // 
            this.labcode.BackColor = System.Drawing.Color.Transparent;
            this.labcode.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labcode.FontSize = 12;
            this.labcode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labcode.IsBold = false;
            this.labcode.IsThemeTxt = true;
            this.labcode.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labcode.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labcode.Location = new System.Drawing.Point(289, 42);
            this.labcode.Name = "labcode";
            this.labcode.Size = new System.Drawing.Size(133, 30);
            this.labcode.TabIndex = 87;
            this.labcode.Text = "0000";
            this.labcode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labcode.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // labPosTenantCode
            // 
            this.labPosTenantCode.BackColor = System.Drawing.Color.Transparent;
            this.labPosTenantCode.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labPosTenantCode.FontSize = 12;
            this.labPosTenantCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labPosTenantCode.IsBold = false;
            this.labPosTenantCode.IsThemeTxt = true;
            this.labPosTenantCode.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labPosTenantCode.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labPosTenantCode.Location = new System.Drawing.Point(80, 42);
            this.labPosTenantCode.Name = "labPosTenantCode";
            this.labPosTenantCode.Size = new System.Drawing.Size(133, 30);
            this.labPosTenantCode.TabIndex = 86;
            this.labPosTenantCode.Text = "21010913";
            this.labPosTenantCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labPosTenantCode.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.Color.Transparent;
            this.btnLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLogin.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnLogin.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnLogin.BtnForeColor = System.Drawing.Color.White;
            this.btnLogin.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnLogin.BtnText = "解锁";
            this.btnLogin.BtnType = belbebex.pos.ui.themes.BtnType.Confirm;
            this.btnLogin.ConerRadius = 8;
            this.btnLogin.CtlName = null;
            this.btnLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLogin.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnLogin.ImgBtn_TransFillColor = true;
            this.btnLogin.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLogin.IsAllowCheckd = false;
            this.btnLogin.IsAllowShowRect = true;
            this.btnLogin.IsChecked = false;
            this.btnLogin.IsChecked_Tips = false;
            this.btnLogin.IsClickCancel = true;
            this.btnLogin.IsRadioButton = false;
            this.btnLogin.IsRadius = true;
            this.btnLogin.IsShowRect = false;
            this.btnLogin.IsShowTips = false;
            this.btnLogin.IsThemeButton = true;
            this.btnLogin.Location = new System.Drawing.Point(39, 193);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.RadioButtonGroup = "";
            this.btnLogin.RectColor = System.Drawing.Color.Transparent;
            this.btnLogin.RectWidth = 1;
            this.btnLogin.Size = new System.Drawing.Size(380, 50);
            this.btnLogin.TabIndex = 85;
            this.btnLogin.TabStop = false;
            this.btnLogin.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.btnLogin.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnLogin.TipsForeColor = System.Drawing.Color.Black;
            this.btnLogin.TipsText = "";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.label2.Image = global::Properties.Resources.图标_用户名;
            this.label2.Location = new System.Drawing.Point(239, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 44);
            this.label2.TabIndex = 81;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.label1.Image = global::Properties.Resources.图标_主页;
            this.label1.Location = new System.Drawing.Point(37, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 44);
            this.label1.TabIndex = 82;
            // 
            // controlBase4
            // 
            this.controlBase4.BackColor = System.Drawing.Color.Transparent;
            this.controlBase4.ConerRadius = 8;
            this.controlBase4.Controls.Add(this.label3);
            this.controlBase4.Controls.Add(this.txtPass);
            this.controlBase4.FillColor = System.Drawing.Color.White;
            this.controlBase4.IsAllowShowRect = true;
            this.controlBase4.IsRadius = true;
            this.controlBase4.IsShowRect = false;
            this.controlBase4.Location = new System.Drawing.Point(39, 95);
            this.controlBase4.Name = "controlBase4";
            this.controlBase4.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(234)))), ((int)(((byte)(106)))));
            this.controlBase4.RectWidth = 1;
            this.controlBase4.Size = new System.Drawing.Size(380, 44);
            this.controlBase4.TabIndex = 80;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.Image = global::Properties.Resources.图标_密码;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 44);
            this.label3.TabIndex = 58;
            // 
            // txtPass
            // 
            this.txtPass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPass.BackColor = System.Drawing.Color.White;
            this.txtPass.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPass.DecimalPlaces = 2;
            this.txtPass.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.txtPass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtPass.IsNegatice = false;
            this.txtPass.IsShowRect = true;
            this.txtPass.Location = new System.Drawing.Point(43, 8);
            this.txtPass.MaxLength = 0;
            this.txtPass.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPass.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtPass.Name = "txtPass";
            this.txtPass.PasswordChar = '*';
            this.txtPass.PromptColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.txtPass.PromptFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPass.PromptText = "请输入员工登录密码解锁";
            this.txtPass.RectColor = System.Drawing.Color.Empty;
            this.txtPass.RectWidth = 1;
            this.txtPass.Size = new System.Drawing.Size(317, 27);
            this.txtPass.TabIndex = 57;
            this.txtPass.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // metroPanel2
            // 
            this.metroPanel2.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel2.Controls.Add(this.labDeliverTime);
            this.metroPanel2.Controls.Add(this.metroTile1);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(0, 0);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Padding = new System.Windows.Forms.Padding(20);
            this.metroPanel2.Size = new System.Drawing.Size(534, 218);
            this.metroPanel2.TabIndex = 6;
            this.metroPanel2.UseCustomBackColor = true;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // labDeliverTime
            // 
            this.labDeliverTime.BackColor = System.Drawing.Color.Transparent;
            this.labDeliverTime.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labDeliverTime.FontSize = 12;
            this.labDeliverTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labDeliverTime.IsBold = false;
            this.labDeliverTime.IsThemeTxt = true;
            this.labDeliverTime.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labDeliverTime.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labDeliverTime.Location = new System.Drawing.Point(142, 168);
            this.labDeliverTime.Name = "labDeliverTime";
            this.labDeliverTime.Size = new System.Drawing.Size(315, 30);
            this.labDeliverTime.TabIndex = 11;
            this.labDeliverTime.Text = "系统已锁定，请输入登录密码解锁";
            this.labDeliverTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labDeliverTime.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            // 
            // metroTile1
            // 
            this.metroTile1.BackColor = System.Drawing.Color.Transparent;
            this.metroTile1.BackgroundImage = global::Properties.Resources.新版关于logo;
            this.metroTile1.BackgroundImageDown = null;
            this.metroTile1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroTile1.BackgroundImageUp = null;
            this.metroTile1.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroTile1.IsChecked = false;
            this.metroTile1.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.metroTile1.IsShowBottomLine = false;
            this.metroTile1.Location = new System.Drawing.Point(219, 52);
            this.metroTile1.Name = "metroTile1";
            this.metroTile1.Size = new System.Drawing.Size(100, 100);
            this.metroTile1.TabIndex = 3;
            this.metroTile1.UseSelectable = true;
            this.metroTile1.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.btnCancel.BtnForeColor = System.Drawing.Color.White;
            this.btnCancel.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnCancel.BtnText = "返回";
            this.btnCancel.BtnType = belbebex.pos.ui.themes.BtnType.Confirm;
            this.btnCancel.ConerRadius = 8;
            this.btnCancel.CtlName = null;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnCancel.ImgBtn_TransFillColor = true;
            this.btnCancel.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.IsAllowCheckd = false;
            this.btnCancel.IsAllowShowRect = true;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsChecked_Tips = false;
            this.btnCancel.IsClickCancel = true;
            this.btnCancel.IsRadioButton = false;
            this.btnCancel.IsRadius = true;
            this.btnCancel.IsShowRect = false;
            this.btnCancel.IsShowTips = false;
            this.btnCancel.IsThemeButton = true;
            this.btnCancel.Location = new System.Drawing.Point(39, 193);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RadioButtonGroup = "";
            this.btnCancel.RectColor = System.Drawing.Color.Transparent;
            this.btnCancel.RectWidth = 1;
            this.btnCancel.Size = new System.Drawing.Size(180, 50);
            this.btnCancel.TabIndex = 89;
            this.btnCancel.TabStop = false;
            this.btnCancel.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.btnCancel.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.TipsForeColor = System.Drawing.Color.Black;
            this.btnCancel.TipsText = "";
            this.btnCancel.BtnClick += new System.EventHandler(this.btnCancel_BtnClick);
            // 
            // FrmNewTLeave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNewTLeave";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmNewTLeave_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNewTLeave_KeyDown);
            this.panel1.ResumeLayout(false);
            this.metroPanel1.ResumeLayout(false);
            this.controlBase1.ResumeLayout(false);
            this.controlBase4.ResumeLayout(false);
            this.controlBase4.PerformLayout();
            this.metroPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private belbebex.ui.metro.Controls.MetroPanel metroPanel1;
        private belbebex.ui.metro.Controls.MetroPanel metroPanel2;
        private belbebex.pos.ui.Controls.ImageButton metroTile1;        
        private belbebex.pos.ui.UserControls.ControlBase controlBase4;
        private belbebex.pos.ui.Controls.TextBoxEx txtPass;
        private System.Windows.Forms.Label label3;
        private belbebex.pos.ui.Controls.LabelEx labDeliverTime;
        private belbebex.pos.ui.UserControls.ControlBase controlBase1;
        private belbebex.pos.ui.Controls.LabelEx labcode;
        private belbebex.pos.ui.Controls.LabelEx labPosTenantCode;
        private belbebex.pos.ui.UserControls.BtnEx btnLogin;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private belbebex.wpos.App.Components.PosKeyBoard.KeyBoardAll keyBoardAll1;
        private belbebex.pos.ui.Controls.LabelEx labpass;
        private belbebex.pos.ui.UserControls.BtnEx btnCancel;
    }
}
