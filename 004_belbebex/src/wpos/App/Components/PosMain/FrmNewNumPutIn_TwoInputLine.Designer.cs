namespace belbebex.wpos.App.Components.PosMain
{
    partial class FrmNewNumPutIn_TwoInputLine
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;
        private belbebex.pos.ui.Controls.MoveFormLabel moveFormLabel1;
        public ui.metro.Controls.MetroLabel lbltitile;
        public ui.metro.Controls.MetroLabel lblLocalGQTitle;
        public ui.metro.Controls.MetroLabel lblQRGQ;

        private pos.ui.UserControls.BtnEx btnClear1;
        private pos.ui.UserControls.BtnEx btnClear2;
        private pos.ui.UserControls.RadiusTextBoxEx txt2;
        public pos.ui.UserControls.RadiusTextBoxEx txt;
        private PosKeyBoard.KeyBoardWidget keyBoardWidget1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewNumPutIn_TwoInputLine));
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.lblLocalGQTitle = new belbebex.ui.metro.Controls.MetroLabel();
            this.lblQRGQ = new belbebex.ui.metro.Controls.MetroLabel();
            this.btnClear1 = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnClear2 = new belbebex.pos.ui.UserControls.BtnEx();
            this.txt2 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txt = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.keyBoardWidget1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyBoardWidget();
            this.newBackGroundPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.moveFormLabel1);
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(388, 52);
            this.newBackGroundPanel1.TabIndex = 5;
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Sizeup;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(15, 18);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(50, 25);
            this.lbltitile.TabIndex = 3;
            this.lbltitile.Text = "沽清";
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
            this.moveFormLabel1.Size = new System.Drawing.Size(388, 52);
            this.moveFormLabel1.TabIndex = 4;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLocalGQTitle
            // 
            this.lblLocalGQTitle.AutoSize = true;
            this.lblLocalGQTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblLocalGQTitle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblLocalGQTitle.FontShape = belbebex.ui.metro.LabelFontShape.Sizeup;
            this.lblLocalGQTitle.ForeColor = System.Drawing.Color.White;
            this.lblLocalGQTitle.Location = new System.Drawing.Point(15, 80);
            this.lblLocalGQTitle.Name = "lblLocalGQTitle";
            this.lblLocalGQTitle.Size = new System.Drawing.Size(126, 25);
            this.lblLocalGQTitle.TabIndex = 5;
            this.lblLocalGQTitle.Text = "本地POS沽清";
            this.lblLocalGQTitle.UseCustomBackColor = true;
            this.lblLocalGQTitle.UseCustomForeColor = true;
            // 
            // lblQRGQ
            // 
            this.lblQRGQ.AutoSize = true;
            this.lblQRGQ.BackColor = System.Drawing.Color.Transparent;
            this.lblQRGQ.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblQRGQ.FontShape = belbebex.ui.metro.LabelFontShape.Sizeup;
            this.lblQRGQ.ForeColor = System.Drawing.Color.White;
            this.lblQRGQ.Location = new System.Drawing.Point(15, 158);
            this.lblQRGQ.Name = "lblQRGQ";
            this.lblQRGQ.Size = new System.Drawing.Size(126, 25);
            this.lblQRGQ.TabIndex = 6;
            this.lblQRGQ.Text = "线上点餐沽清";
            this.lblQRGQ.UseCustomBackColor = true;
            this.lblQRGQ.UseCustomForeColor = true;
            // 
            // btnClear1
            // 
            this.btnClear1.BackColor = System.Drawing.Color.Transparent;
            this.btnClear1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClear1.BackgroundImage")));
            this.btnClear1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClear1.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnClear1.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClear1.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnClear1.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnClear1.BtnText = "清空沽清";
            this.btnClear1.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnClear1.ConerRadius = 15;
            this.btnClear1.CtlName = null;
            this.btnClear1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear1.FillColor = System.Drawing.Color.Transparent;
            this.btnClear1.ImgBtn_TransFillColor = true;
            this.btnClear1.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClear1.IsAllowCheckd = false;
            this.btnClear1.IsAllowShowRect = true;
            this.btnClear1.IsChecked = false;
            this.btnClear1.IsChecked_Tips = false;
            this.btnClear1.IsClickCancel = true;
            this.btnClear1.IsRadioButton = false;
            this.btnClear1.IsRadius = true;
            this.btnClear1.IsShowRect = false;
            this.btnClear1.IsShowTips = false;
            this.btnClear1.IsThemeButton = true;
            this.btnClear1.Location = new System.Drawing.Point(300, 75);
            this.btnClear1.Name = "btnClear1";
            this.btnClear1.RadioButtonGroup = "";
            this.btnClear1.RectColor = System.Drawing.Color.Transparent;
            this.btnClear1.RectWidth = 1;
            this.btnClear1.Size = new System.Drawing.Size(74, 38);
            this.btnClear1.TabIndex = 911;
            this.btnClear1.TabStop = false;
            this.btnClear1.Tag = "1";
            this.btnClear1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Main;
            this.btnClear1.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnClear1.TipsForeColor = System.Drawing.Color.White;
            this.btnClear1.TipsText = "";
            this.btnClear1.BtnClick += new System.EventHandler(this.btnClear_Click);
            // 
            // btnClear2
            // 
            this.btnClear2.BackColor = System.Drawing.Color.Transparent;
            this.btnClear2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClear2.BackgroundImage")));
            this.btnClear2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClear2.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnClear2.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClear2.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnClear2.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnClear2.BtnText = "清空沽清";
            this.btnClear2.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnClear2.ConerRadius = 15;
            this.btnClear2.CtlName = null;
            this.btnClear2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear2.FillColor = System.Drawing.Color.Transparent;
            this.btnClear2.ImgBtn_TransFillColor = true;
            this.btnClear2.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClear2.IsAllowCheckd = false;
            this.btnClear2.IsAllowShowRect = true;
            this.btnClear2.IsChecked = false;
            this.btnClear2.IsChecked_Tips = false;
            this.btnClear2.IsClickCancel = true;
            this.btnClear2.IsRadioButton = false;
            this.btnClear2.IsRadius = true;
            this.btnClear2.IsShowRect = false;
            this.btnClear2.IsShowTips = false;
            this.btnClear2.IsThemeButton = true;
            this.btnClear2.Location = new System.Drawing.Point(300, 153);
            this.btnClear2.Name = "btnClear2";
            this.btnClear2.RadioButtonGroup = "";
            this.btnClear2.RectColor = System.Drawing.Color.Transparent;
            this.btnClear2.RectWidth = 1;
            this.btnClear2.Size = new System.Drawing.Size(74, 38);
            this.btnClear2.TabIndex = 912;
            this.btnClear2.TabStop = false;
            this.btnClear2.Tag = "2";
            this.btnClear2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Main;
            this.btnClear2.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnClear2.TipsForeColor = System.Drawing.Color.White;
            this.btnClear2.TipsText = "";
            this.btnClear2.BtnClick += new System.EventHandler(this.btnClear_Click);
            // 
            // txt2
            // 
            this.txt2.BackColor = System.Drawing.Color.Transparent;
            this.txt2.ConerRadius = 15;
            this.txt2.DecimalPlaces = 2;
            this.txt2.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txt2.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txt2.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txt2.IconText = null;
            this.txt2.IsAllowShowRect = true;
            this.txt2.IsGoodSearch = false;
            this.txt2.IsNegatice = false;
            this.txt2.IsRadius = true;
            this.txt2.IsShowIcon = false;
            this.txt2.IsShowRect = true;
            this.txt2.IsThemeTxt = true;
            this.txt2.Location = new System.Drawing.Point(139, 151);
            this.txt2.MaxLength = 32767;
            this.txt2.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt2.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txt2.Name = "txt2";
            this.txt2.Padding = new System.Windows.Forms.Padding(5);
            this.txt2.PasswordChar = '\0';
            this.txt2.PromptColor = System.Drawing.Color.Gray;
            this.txt2.PromptFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt2.PromptText = "还可销售数量";
            this.txt2.ReadOnly = false;
            this.txt2.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txt2.RectWidth = 1;
            this.txt2.SelectionStart = 0;
            this.txt2.Size = new System.Drawing.Size(150, 40);
            this.txt2.TabIndex = 913;
            this.txt2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Main;
            this.txt2.TxtContent = "";
            this.txt2.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txt2.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txt2.TxtType = belbebex.pos.ui.Controls.TxtInputType.Decimal;
            this.txt2.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // txt
            // 
            this.txt.BackColor = System.Drawing.Color.Transparent;
            this.txt.ConerRadius = 15;
            this.txt.DecimalPlaces = 2;
            this.txt.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txt.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txt.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txt.IconText = null;
            this.txt.IsAllowShowRect = true;
            this.txt.IsGoodSearch = false;
            this.txt.IsNegatice = false;
            this.txt.IsRadius = true;
            this.txt.IsShowIcon = false;
            this.txt.IsShowRect = true;
            this.txt.IsThemeTxt = true;
            this.txt.Location = new System.Drawing.Point(139, 73);
            this.txt.MaxLength = 32767;
            this.txt.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txt.Name = "txt";
            this.txt.Padding = new System.Windows.Forms.Padding(5);
            this.txt.PasswordChar = '\0';
            this.txt.PromptColor = System.Drawing.Color.Gray;
            this.txt.PromptFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt.PromptText = "还可销售数量";
            this.txt.ReadOnly = false;
            this.txt.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txt.RectWidth = 1;
            this.txt.SelectionStart = 0;
            this.txt.Size = new System.Drawing.Size(150, 40);
            this.txt.TabIndex = 914;
            this.txt.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Main;
            this.txt.TxtContent = "";
            this.txt.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txt.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txt.TxtType = belbebex.pos.ui.Controls.TxtInputType.Decimal;
            this.txt.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // keyBoardWidget1
            // 
            this.keyBoardWidget1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.keyBoardWidget1.BackColor = System.Drawing.Color.Transparent;
            this.keyBoardWidget1.EnabledCancelAndOKButton = true;
            this.keyBoardWidget1.EnabledDecimalPoint = false;
            this.keyBoardWidget1.EnterButtonText = "确定";
            this.keyBoardWidget1.Location = new System.Drawing.Point(10, 206);
            this.keyBoardWidget1.Name = "keyBoardWidget1";
            this.keyBoardWidget1.Size = new System.Drawing.Size(370, 302);
            this.keyBoardWidget1.TabIndex = 915;
            this.keyBoardWidget1.TabStop = false;
            // 
            // FrmNewNumPutIn_TwoInputLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(388, 520);
            this.Controls.Add(this.keyBoardWidget1);
            this.Controls.Add(this.txt);
            this.Controls.Add(this.txt2);
            this.Controls.Add(this.btnClear2);
            this.Controls.Add(this.btnClear1);
            this.Controls.Add(this.lblQRGQ);
            this.Controls.Add(this.lblLocalGQTitle);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNewNumPutIn_TwoInputLine";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewNumPutIn";
            this.Activated += new System.EventHandler(this.FrmNewNumPutIn_TwoInputLine_Activated);
            this.Load += new System.EventHandler(this.FrmNewNumPutIn_TwoInputLine_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNumPutIn_KeyDown);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
