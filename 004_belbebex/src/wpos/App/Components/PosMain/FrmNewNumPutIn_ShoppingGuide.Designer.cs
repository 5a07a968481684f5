namespace belbebex.wpos.App.Components.PosMain
{
    partial class FrmNewNumPutIn_ShoppingGuide
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.newKeyCodeSaleNewView1 = new belbebex.wpos.App.Components.PosKeyBoard.NewKeyCodeSaleNewView();
            this.newBackGroundPanel2 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.txtEmployeeNo = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.nbpShoppingGuide = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.newBackGroundPanel3 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.btnCancel = new belbebex.pos.ui.Controls.ImageButton();
            this.btnOk = new belbebex.pos.ui.Controls.ImageButton();
            this.newBackGroundPanel1.SuspendLayout();
            this.newBackGroundPanel2.SuspendLayout();
            this.newBackGroundPanel3.SuspendLayout();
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
            this.newBackGroundPanel1.Size = new System.Drawing.Size(1024, 52);
            this.newBackGroundPanel1.TabIndex = 5;
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Standard;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(15, 18);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(100, 24);
            this.lbltitile.TabIndex = 3;
            this.lbltitile.Text = "选择导购员";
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
            this.moveFormLabel1.Size = new System.Drawing.Size(1024, 52);
            this.moveFormLabel1.TabIndex = 4;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // newKeyCodeSaleNewView1
            // 
            this.newKeyCodeSaleNewView1.BackColor = System.Drawing.Color.Transparent;
            this.newKeyCodeSaleNewView1.Location = new System.Drawing.Point(641, 75);
            this.newKeyCodeSaleNewView1.Name = "newKeyCodeSaleNewView1";
            this.newKeyCodeSaleNewView1.Size = new System.Drawing.Size(450, 394);
            this.newKeyCodeSaleNewView1.TabIndex = 2;
            this.newKeyCodeSaleNewView1.Btn0Click += new System.Action<object>(this.keyCodeSaleNewView1_Btn0Click);
            this.newKeyCodeSaleNewView1.ClearButtonClicked += new System.Action<object>(this.keyCodeSaleNewView1_btnClearClick);
            this.newKeyCodeSaleNewView1.CancelButtonClicked += new System.Action<object>(this.keyCodeSaleNewView1_btnCancelClick);
            this.newKeyCodeSaleNewView1.btnCaptureChanged += new System.Action<object>(this.keyCodeSaleNewView1_btnCaptureChanged);
            // 
            // newBackGroundPanel2
            // 
            this.newBackGroundPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.newBackGroundPanel2.Controls.Add(this.txtEmployeeNo);
            this.newBackGroundPanel2.Controls.Add(this.nbpShoppingGuide);
            this.newBackGroundPanel2.Controls.Add(this.newKeyCodeSaleNewView1);
            this.newBackGroundPanel2.Location = new System.Drawing.Point(12, 55);
            this.newBackGroundPanel2.Name = "newBackGroundPanel2";
            this.newBackGroundPanel2.Size = new System.Drawing.Size(997, 583);
            this.newBackGroundPanel2.TabIndex = 6;
            // 
            // txtEmployeeNo
            // 
            this.txtEmployeeNo.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployeeNo.ConerRadius = 10;
            this.txtEmployeeNo.DecimalPlaces = 2;
            this.txtEmployeeNo.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtEmployeeNo.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtEmployeeNo.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtEmployeeNo.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtEmployeeNo.IconText = null;
            this.txtEmployeeNo.IsAllowShowRect = true;
            this.txtEmployeeNo.IsNegatice = false;
            this.txtEmployeeNo.IsRadius = true;
            this.txtEmployeeNo.IsShowIcon = false;
            this.txtEmployeeNo.IsShowRect = true;
            this.txtEmployeeNo.IsThemeTxt = true;
            this.txtEmployeeNo.Location = new System.Drawing.Point(59, 29);
            this.txtEmployeeNo.Margin = new System.Windows.Forms.Padding(5);
            this.txtEmployeeNo.MaxLength = 32767;
            this.txtEmployeeNo.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtEmployeeNo.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtEmployeeNo.Name = "txtEmployeeNo";
            this.txtEmployeeNo.Padding = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.txtEmployeeNo.PasswordChar = '\0';
            this.txtEmployeeNo.PromptColor = System.Drawing.Color.Gray;
            this.txtEmployeeNo.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtEmployeeNo.PromptText = "请输入导购员工号查询";
            this.txtEmployeeNo.ReadOnly = false;
            this.txtEmployeeNo.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.txtEmployeeNo.RectWidth = 1;
            this.txtEmployeeNo.SelectionStart = 0;
            this.txtEmployeeNo.Size = new System.Drawing.Size(510, 55);
            this.txtEmployeeNo.TabIndex = 150;
            this.txtEmployeeNo.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Autumn;
            this.txtEmployeeNo.TxtContent = "";
            this.txtEmployeeNo.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtEmployeeNo.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtEmployeeNo.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.txtEmployeeNo.TextBoxExChanged += new System.EventHandler(this.txtEmployeeNo_TextBoxExChanged);
            // 
            // nbpShoppingGuide
            // 
            this.nbpShoppingGuide.AutoScroll = true;
            this.nbpShoppingGuide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.nbpShoppingGuide.Location = new System.Drawing.Point(41, 123);
            this.nbpShoppingGuide.Name = "nbpShoppingGuide";
            this.nbpShoppingGuide.Size = new System.Drawing.Size(568, 393);
            this.nbpShoppingGuide.TabIndex = 116;
            // 
            // newBackGroundPanel3
            // 
            this.newBackGroundPanel3.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel3.Controls.Add(this.btnCancel);
            this.newBackGroundPanel3.Controls.Add(this.btnOk);
            this.newBackGroundPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newBackGroundPanel3.Location = new System.Drawing.Point(0, 610);
            this.newBackGroundPanel3.Name = "newBackGroundPanel3";
            this.newBackGroundPanel3.Size = new System.Drawing.Size(1024, 86);
            this.newBackGroundPanel3.TabIndex = 113;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = Properties.Resources.新版取消按钮默认;
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnCancel.FontWeight = belbebex.ui.metro.ButtonFontShape.Standard;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(316, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(121, 62);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.UseSelectable = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.MouseEnter += new System.EventHandler(this.Btn_MouseMove);
            this.btnCancel.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BackgroundImage = Properties.Resources.新版确定按钮默认;
            this.btnOk.BackgroundImageDown = null;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.BackgroundImageUp = null;
            this.btnOk.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnOk.FontWeight = belbebex.ui.metro.ButtonFontShape.Standard;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.IsChecked = false;
            this.btnOk.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnOk.IsShowBottomLine = false;
            this.btnOk.Location = new System.Drawing.Point(568, 12);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(117, 62);
            this.btnOk.TabIndex = 27;
            this.btnOk.Tag = " ";
            this.btnOk.Text = "确定";
            this.btnOk.UseCustomBackColor = true;
            this.btnOk.UseCustomForeColor = true;
            this.btnOk.UseSelectable = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnOk.MouseEnter += new System.EventHandler(this.Btn_PayMouseMove);
            this.btnOk.MouseLeave += new System.EventHandler(this.Btn_PayMouseLeave);
            // 
            // FrmNewNumPutIn_ShoppingGuide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 696);
            this.Controls.Add(this.newBackGroundPanel3);
            this.Controls.Add(this.newBackGroundPanel2);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmNewNumPutIn_ShoppingGuide";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewNumPutIn_ShoppingGuide";
            this.Load += new System.EventHandler(this.FrmMemberPutInNew_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNumPutIn_KeyDown);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.newBackGroundPanel2.ResumeLayout(false);
            this.newBackGroundPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;
        private pos.ui.Controls.MoveFormLabel moveFormLabel1;
        public ui.metro.Controls.MetroLabel lbltitile;
        private PosKeyBoard.NewKeyCodeSaleNewView newKeyCodeSaleNewView1;
        private pos.ui.Controls.NewBackGroundPanel newBackGroundPanel2;
        public pos.ui.Controls.NewBackGroundPanel nbpShoppingGuide;
        private pos.ui.Controls.NewBackGroundPanel newBackGroundPanel3;
        public pos.ui.Controls.ImageButton btnCancel;
        public pos.ui.Controls.ImageButton btnOk;
        private pos.ui.UserControls.RadiusTextBoxEx txtEmployeeNo;
    }
}
