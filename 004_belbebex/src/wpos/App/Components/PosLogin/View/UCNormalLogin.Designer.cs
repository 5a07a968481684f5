namespace belbebex.wpos.App.Components.PosLogin.View
{
    partial class UCNormalLogin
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.controlBase2 = new belbebex.pos.ui.UserControls.ControlBase();
            this.controlBase3 = new belbebex.pos.ui.UserControls.ControlBase();
            this.controlBase4 = new belbebex.pos.ui.UserControls.ControlBase();
            this.txtTenantCode = new belbebex.pos.ui.Controls.TextBoxEx();
            this.txtEmpNumber = new belbebex.pos.ui.Controls.TextBoxEx();
            this.lblFirstLogin = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.txtPwd = new belbebex.pos.ui.Controls.TextBoxEx();
            this.controlBase2.SuspendLayout();
            this.controlBase3.SuspendLayout();
            this.controlBase4.SuspendLayout();
            this.SuspendLayout();
            // 
            // controlBase2
            // 
            this.controlBase2.BackColor = System.Drawing.Color.Transparent;
            this.controlBase2.ConerRadius = 8;
            this.controlBase2.Controls.Add(this.txtTenantCode);
            this.controlBase2.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(108)))), ((int)(((byte)(111)))));
            this.controlBase2.IsAllowShowRect = true;
            this.controlBase2.IsRadius = true;
            this.controlBase2.IsShowRect = false;
            this.controlBase2.Location = new System.Drawing.Point(3, 10);
            this.controlBase2.Name = "controlBase2";
            this.controlBase2.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(234)))), ((int)(((byte)(106)))));
            this.controlBase2.RectWidth = 1;
            this.controlBase2.Size = new System.Drawing.Size(380, 44);
            this.controlBase2.TabIndex = 77;
            // 
            // controlBase3
            // 
            this.controlBase3.BackColor = System.Drawing.Color.Transparent;
            this.controlBase3.ConerRadius = 8;
            this.controlBase3.Controls.Add(this.txtEmpNumber);
            this.controlBase3.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(108)))), ((int)(((byte)(111)))));
            this.controlBase3.IsAllowShowRect = true;
            this.controlBase3.IsRadius = true;
            this.controlBase3.IsShowRect = false;
            this.controlBase3.Location = new System.Drawing.Point(3, 67);
            this.controlBase3.Name = "controlBase3";
            this.controlBase3.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(234)))), ((int)(((byte)(106)))));
            this.controlBase3.RectWidth = 1;
            this.controlBase3.Size = new System.Drawing.Size(380, 44);
            this.controlBase3.TabIndex = 78;
            // 
            // controlBase4
            // 
            this.controlBase4.BackColor = System.Drawing.Color.Transparent;
            this.controlBase4.ConerRadius = 8;
            this.controlBase4.Controls.Add(this.lblFirstLogin);
            this.controlBase4.Controls.Add(this.txtPwd);
            this.controlBase4.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(108)))), ((int)(((byte)(111)))));
            this.controlBase4.IsAllowShowRect = true;
            this.controlBase4.IsRadius = true;
            this.controlBase4.IsShowRect = false;
            this.controlBase4.Location = new System.Drawing.Point(3, 124);
            this.controlBase4.Name = "controlBase4";
            this.controlBase4.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(234)))), ((int)(((byte)(106)))));
            this.controlBase4.RectWidth = 1;
            this.controlBase4.Size = new System.Drawing.Size(380, 44);
            this.controlBase4.TabIndex = 79;
            // 
            // txtTenantCode
            // 
            this.txtTenantCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTenantCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(108)))), ((int)(((byte)(111)))));
            this.txtTenantCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTenantCode.DecimalPlaces = 2;
            this.txtTenantCode.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.txtTenantCode.ForeColor = System.Drawing.Color.White;
            this.txtTenantCode.IsNegatice = false;
            this.txtTenantCode.IsShowRect = true;
            this.txtTenantCode.Location = new System.Drawing.Point(7, 9);
            this.txtTenantCode.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTenantCode.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtTenantCode.Name = "txtTenantCode";
            this.txtTenantCode.PromptColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.txtTenantCode.PromptFont = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTenantCode.PromptText = "商户号";
            this.txtTenantCode.RectColor = System.Drawing.Color.Empty;
            this.txtTenantCode.RectWidth = 1;
            this.txtTenantCode.Size = new System.Drawing.Size(358, 27);
            this.txtTenantCode.TabIndex = 1;
            this.txtTenantCode.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // txtEmpNumber
            // 
            this.txtEmpNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEmpNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(108)))), ((int)(((byte)(111)))));
            this.txtEmpNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEmpNumber.DecimalPlaces = 2;
            this.txtEmpNumber.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.txtEmpNumber.ForeColor = System.Drawing.Color.White;
            this.txtEmpNumber.IsNegatice = false;
            this.txtEmpNumber.IsShowRect = true;
            this.txtEmpNumber.Location = new System.Drawing.Point(7, 9);
            this.txtEmpNumber.MaxLength = 0;
            this.txtEmpNumber.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtEmpNumber.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtEmpNumber.Name = "txtEmpNumber";
            this.txtEmpNumber.PromptColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.txtEmpNumber.PromptFont = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtEmpNumber.PromptText = "门店员工号";
            this.txtEmpNumber.RectColor = System.Drawing.Color.Empty;
            this.txtEmpNumber.RectWidth = 1;
            this.txtEmpNumber.Size = new System.Drawing.Size(358, 27);
            this.txtEmpNumber.TabIndex = 57;
            this.txtEmpNumber.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            // 
            // lblFirstLogin
            // 
            this.lblFirstLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFirstLogin.AutoSize = true;
            this.lblFirstLogin.BackColor = System.Drawing.Color.Transparent;
            this.lblFirstLogin.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblFirstLogin.FontSize = 12;
            this.lblFirstLogin.ForeColor = System.Drawing.Color.White;
            this.lblFirstLogin.IsBold = false;
            this.lblFirstLogin.IsThemeTxt = true;
            this.lblFirstLogin.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblFirstLogin.LabelType = belbebex.pos.ui.themes.LabelType.Label_3;
            this.lblFirstLogin.Location = new System.Drawing.Point(294, 11);
            this.lblFirstLogin.Name = "lblFirstLogin";
            this.lblFirstLogin.Size = new System.Drawing.Size(74, 21);
            this.lblFirstLogin.TabIndex = 58;
            this.lblFirstLogin.Text = "首次登录";
            this.lblFirstLogin.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Black;
            this.lblFirstLogin.Visible = false;
            this.lblFirstLogin.Click += new System.EventHandler(this.lblFirstLogin_Click);
            // 
            // txtPwd
            // 
            this.txtPwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPwd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(108)))), ((int)(((byte)(111)))));
            this.txtPwd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPwd.DecimalPlaces = 2;
            this.txtPwd.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.txtPwd.ForeColor = System.Drawing.Color.White;
            this.txtPwd.IsNegatice = false;
            this.txtPwd.IsShowRect = true;
            this.txtPwd.Location = new System.Drawing.Point(7, 9);
            this.txtPwd.MaxLength = 0;
            this.txtPwd.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPwd.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.PromptColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.txtPwd.PromptFont = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPwd.PromptText = "员工密码";
            this.txtPwd.RectColor = System.Drawing.Color.Empty;
            this.txtPwd.RectWidth = 1;
            this.txtPwd.Size = new System.Drawing.Size(282, 27);
            this.txtPwd.TabIndex = 57;
            this.txtPwd.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // UCNormalLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.controlBase2);
            this.Controls.Add(this.controlBase3);
            this.Controls.Add(this.controlBase4);
            this.Name = "UCNormalLogin";
            this.Size = new System.Drawing.Size(390, 190);
            this.Load += new System.EventHandler(this.UCNormalLogin_Load);
            this.controlBase2.ResumeLayout(false);
            this.controlBase2.PerformLayout();
            this.controlBase3.ResumeLayout(false);
            this.controlBase3.PerformLayout();
            this.controlBase4.ResumeLayout(false);
            this.controlBase4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private belbebex.pos.ui.UserControls.ControlBase controlBase2;
        private belbebex.pos.ui.UserControls.ControlBase controlBase3;
        private belbebex.pos.ui.UserControls.ControlBase controlBase4;
        private belbebex.pos.ui.Controls.TextBoxEx txtTenantCode;
        private belbebex.pos.ui.Controls.TextBoxEx txtEmpNumber;
        private belbebex.pos.ui.Controls.TextBoxEx txtPwd;
        private belbebex.pos.ui.Controls.LabelEx lblFirstLogin;
    }
}
