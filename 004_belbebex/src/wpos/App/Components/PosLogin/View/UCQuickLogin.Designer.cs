namespace belbebex.wpos.App.Components.PosLogin.View
{
    partial class UCQuickLogin
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbTenant = new belbebex.pos.ui.UserControls.ControlBase();
            this.cbPhoneOr = new belbebex.pos.ui.UserControls.ControlBase();
            this.cbPwd = new belbebex.pos.ui.UserControls.ControlBase();
            this.txtTenantCode = new belbebex.pos.ui.Controls.TextBoxEx();
            this.txtPhoneOr = new belbebex.pos.ui.Controls.TextBoxEx();
            this.txtPwd = new belbebex.pos.ui.Controls.TextBoxEx();
            this.flowLayoutPanel1.SuspendLayout();
            this.cbTenant.SuspendLayout();
            this.cbPhoneOr.SuspendLayout();
            this.cbPwd.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.cbTenant);
            this.flowLayoutPanel1.Controls.Add(this.cbPhoneOr);
            this.flowLayoutPanel1.Controls.Add(this.cbPwd);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(390, 178);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // cbTenant
            // 
            this.cbTenant.BackColor = System.Drawing.Color.Transparent;
            this.cbTenant.ConerRadius = 8;
            this.cbTenant.Controls.Add(this.txtTenantCode);
            this.cbTenant.FillColor = System.Drawing.Color.FromArgb(101, 108, 111);
            this.cbTenant.IsAllowShowRect = true;
            this.cbTenant.IsRadius = true;
            this.cbTenant.IsShowRect = false;
            this.cbTenant.Location = new System.Drawing.Point(3, 10);
            this.cbTenant.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.cbTenant.Name = "cbTenant";
            this.cbTenant.RectColor = System.Drawing.Color.FromArgb(158, 234, 106);
            this.cbTenant.RectWidth = 1;
            this.cbTenant.Size = new System.Drawing.Size(380, 44);
            this.cbTenant.TabIndex = 85;
            this.cbTenant.Visible = false;
            // 
            // cbPhoneOr
            // 
            this.cbPhoneOr.BackColor = System.Drawing.Color.Transparent;
            this.cbPhoneOr.ConerRadius = 8;
            this.cbPhoneOr.Controls.Add(this.txtPhoneOr);
            this.cbPhoneOr.FillColor = System.Drawing.Color.FromArgb(101, 108, 111);
            this.cbPhoneOr.IsAllowShowRect = true;
            this.cbPhoneOr.IsRadius = true;
            this.cbPhoneOr.IsShowRect = false;
            this.cbPhoneOr.Location = new System.Drawing.Point(3, 67);
            this.cbPhoneOr.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.cbPhoneOr.Name = "cbPhoneOr";
            this.cbPhoneOr.RectColor = System.Drawing.Color.FromArgb(158, 234, 106);
            this.cbPhoneOr.RectWidth = 1;
            this.cbPhoneOr.Size = new System.Drawing.Size(380, 44);
            this.cbPhoneOr.TabIndex = 86;
            // 
            // cbPwd
            // 
            this.cbPwd.BackColor = System.Drawing.Color.Transparent;
            this.cbPwd.ConerRadius = 8;
            this.cbPwd.Controls.Add(this.txtPwd);
            this.cbPwd.FillColor = System.Drawing.Color.FromArgb(101, 108, 111);
            this.cbPwd.IsAllowShowRect = true;
            this.cbPwd.IsRadius = true;
            this.cbPwd.IsShowRect = false;
            this.cbPwd.Location = new System.Drawing.Point(3, 124);
            this.cbPwd.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.cbPwd.Name = "cbPwd";
            this.cbPwd.RectColor = System.Drawing.Color.FromArgb(158, 234, 106);
            this.cbPwd.RectWidth = 1;
            this.cbPwd.Size = new System.Drawing.Size(380, 44);
            this.cbPwd.TabIndex = 87;
            // 
            // txtTenantCode
            // 
            this.txtTenantCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTenantCode.BackColor = System.Drawing.Color.FromArgb(101, 108, 111);
            this.txtTenantCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTenantCode.DecimalPlaces = 2;
            this.txtTenantCode.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.txtTenantCode.ForeColor = System.Drawing.Color.White;
            this.txtTenantCode.IsNegatice = false;
            this.txtTenantCode.IsShowRect = true;
            this.txtTenantCode.Location = new System.Drawing.Point(7, 9);
            this.txtTenantCode.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtTenantCode.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtTenantCode.Name = "txtTenantCode";
            this.txtTenantCode.PromptColor = System.Drawing.Color.FromArgb(218, 218, 218);
            this.txtTenantCode.PromptFont = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTenantCode.PromptText = "商户号";
            this.txtTenantCode.RectColor = System.Drawing.Color.Empty;
            this.txtTenantCode.RectWidth = 1;
            this.txtTenantCode.Size = new System.Drawing.Size(362, 27);
            this.txtTenantCode.TabIndex = 1;
            this.txtTenantCode.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // txtPhoneOr
            // 
            this.txtPhoneOr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPhoneOr.BackColor = System.Drawing.Color.FromArgb(101, 108, 111);
            this.txtPhoneOr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPhoneOr.DecimalPlaces = 2;
            this.txtPhoneOr.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.txtPhoneOr.ForeColor = System.Drawing.Color.White;
            this.txtPhoneOr.IsNegatice = false;
            this.txtPhoneOr.IsShowRect = true;
            this.txtPhoneOr.Location = new System.Drawing.Point(7, 9);
            this.txtPhoneOr.MaxLength = 0;
            this.txtPhoneOr.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPhoneOr.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtPhoneOr.Name = "txtPhoneOr";
            this.txtPhoneOr.PromptColor = System.Drawing.Color.FromArgb(218, 218, 218);
            this.txtPhoneOr.PromptFont = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPhoneOr.PromptText = "手机号/账号";
            this.txtPhoneOr.RectColor = System.Drawing.Color.Empty;
            this.txtPhoneOr.RectWidth = 1;
            this.txtPhoneOr.Size = new System.Drawing.Size(362, 27);
            this.txtPhoneOr.TabIndex = 57;
            this.txtPhoneOr.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            // 
            // txtPwd
            // 
            this.txtPwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPwd.BackColor = System.Drawing.Color.FromArgb(101, 108, 111);
            this.txtPwd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPwd.DecimalPlaces = 2;
            this.txtPwd.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.txtPwd.ForeColor = System.Drawing.Color.White;
            this.txtPwd.IsNegatice = false;
            this.txtPwd.IsShowRect = true;
            this.txtPwd.Location = new System.Drawing.Point(7, 9);
            this.txtPwd.MaxLength = 0;
            this.txtPwd.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPwd.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.PromptColor = System.Drawing.Color.FromArgb(218, 218, 218);
            this.txtPwd.PromptFont = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPwd.PromptText = "请输入密码";
            this.txtPwd.RectColor = System.Drawing.Color.Empty;
            this.txtPwd.RectWidth = 1;
            this.txtPwd.Size = new System.Drawing.Size(362, 27);
            this.txtPwd.TabIndex = 57;
            this.txtPwd.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // UCQuickLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "UCQuickLogin";
            this.Size = new System.Drawing.Size(390, 178);
            this.Load += new System.EventHandler(this.UCQuickLogin_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.cbTenant.ResumeLayout(false);
            this.cbTenant.PerformLayout();
            this.cbPhoneOr.ResumeLayout(false);
            this.cbPhoneOr.PerformLayout();
            this.cbPwd.ResumeLayout(false);
            this.cbPwd.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private belbebex.pos.ui.UserControls.ControlBase cbTenant;
        private belbebex.pos.ui.Controls.TextBoxEx txtTenantCode;
        private belbebex.pos.ui.UserControls.ControlBase cbPhoneOr;
        private belbebex.pos.ui.Controls.TextBoxEx txtPhoneOr;
        private belbebex.pos.ui.UserControls.ControlBase cbPwd;
        private belbebex.pos.ui.Controls.TextBoxEx txtPwd;
    }
}
