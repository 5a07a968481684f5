namespace belbebex.wpos.App.POS.PosStock
{
    partial class FrmInputQuantity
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtUnitName = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx2 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx1 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.txtPrice = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtQuantity = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(350, 50);
            // 
            // moveLbl
            // 
            this.moveLbl.Size = new System.Drawing.Size(350, 50);
            this.moveLbl.Text = "请录入数量";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(-6858, -32);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(-7042, -32);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(20, 419);
            this.pnlBottom.Size = new System.Drawing.Size(350, 0);
            this.pnlBottom.Visible = false;
            // 
            // pnlBody
            // 
            this.pnlBody.BackColor = System.Drawing.Color.Transparent;
            this.pnlBody.Controls.Add(this.panel1);
            this.pnlBody.Size = new System.Drawing.Size(350, 369);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.panel1.Controls.Add(this.txtUnitName);
            this.panel1.Controls.Add(this.labelEx2);
            this.panel1.Controls.Add(this.labelEx1);
            this.panel1.Controls.Add(this.txtPrice);
            this.panel1.Controls.Add(this.txtQuantity);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(350, 70);
            this.panel1.TabIndex = 5;
            // 
            // txtUnitName
            // 
            this.txtUnitName.AutoSize = true;
            this.txtUnitName.BackColor = System.Drawing.Color.Transparent;
            this.txtUnitName.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.txtUnitName.ForeColor = System.Drawing.Color.White;
            this.txtUnitName.IsThemeTxt = true;
            this.txtUnitName.LabelFont = new System.Drawing.Font("微软雅黑", 15F);
            this.txtUnitName.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.txtUnitName.Location = new System.Drawing.Point(286, 20);
            this.txtUnitName.Name = "txtUnitName";
            this.txtUnitName.Size = new System.Drawing.Size(52, 27);
            this.txtUnitName.TabIndex = 10;
            this.txtUnitName.Text = "单位";
            this.txtUnitName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtUnitName.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // labelEx2
            // 
            this.labelEx2.AutoSize = true;
            this.labelEx2.BackColor = System.Drawing.Color.Transparent;
            this.labelEx2.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.labelEx2.ForeColor = System.Drawing.Color.White;
            this.labelEx2.IsThemeTxt = true;
            this.labelEx2.LabelFont = new System.Drawing.Font("微软雅黑", 15F);
            this.labelEx2.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx2.Location = new System.Drawing.Point(3, 84);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(72, 27);
            this.labelEx2.TabIndex = 9;
            this.labelEx2.Text = "价格：";
            this.labelEx2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = true;
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            this.labelEx1.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.labelEx1.ForeColor = System.Drawing.Color.White;
            this.labelEx1.IsThemeTxt = true;
            this.labelEx1.LabelFont = new System.Drawing.Font("微软雅黑", 15F);
            this.labelEx1.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx1.Location = new System.Drawing.Point(3, 20);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(72, 27);
            this.labelEx1.TabIndex = 8;
            this.labelEx1.Text = "数量：";
            this.labelEx1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // txtPrice
            // 
            this.txtPrice.BackColor = System.Drawing.Color.Transparent;
            this.txtPrice.ConerRadius = 10;
            this.txtPrice.DecimalPlaces = 3;
            this.txtPrice.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtPrice.IsAllowShowRect = true;
            this.txtPrice.IsNegatice = false;
            this.txtPrice.IsRadius = true;
            this.txtPrice.IsShowIcon = false;
            this.txtPrice.IsShowRect = true;
            this.txtPrice.IsThemeTxt = true;
            this.txtPrice.Location = new System.Drawing.Point(81, 71);
            this.txtPrice.MaxLength = 11;
            this.txtPrice.MaxValue = 10000000M;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Padding = new System.Windows.Forms.Padding(5);
            this.txtPrice.PasswordChar = '\0';
            this.txtPrice.PromptColor = System.Drawing.Color.Gray;
            this.txtPrice.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPrice.PromptText = "请输入价格";
            this.txtPrice.ReadOnly = true;
            this.txtPrice.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtPrice.RectWidth = 1;
            this.txtPrice.Size = new System.Drawing.Size(199, 50);
            this.txtPrice.TabIndex = 7;
            this.txtPrice.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtPrice.TxtContent = "0";
            this.txtPrice.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtPrice.TxtFont = new System.Drawing.Font("微软雅黑", 18F);
            this.txtPrice.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // txtQuantity
            // 
            this.txtQuantity.BackColor = System.Drawing.Color.Transparent;
            this.txtQuantity.ConerRadius = 10;
            this.txtQuantity.DecimalPlaces = 3;
            this.txtQuantity.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtQuantity.IsAllowShowRect = true;
            this.txtQuantity.IsNegatice = false;
            this.txtQuantity.IsRadius = true;
            this.txtQuantity.IsShowIcon = false;
            this.txtQuantity.IsShowRect = true;
            this.txtQuantity.IsThemeTxt = true;
            this.txtQuantity.Location = new System.Drawing.Point(81, 8);
            this.txtQuantity.MaxLength = 12;
            this.txtQuantity.MaxValue = 10000000M;
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Padding = new System.Windows.Forms.Padding(5);
            this.txtQuantity.PasswordChar = '\0';
            this.txtQuantity.PromptColor = System.Drawing.Color.Gray;
            this.txtQuantity.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtQuantity.PromptText = "请输入数量";
            this.txtQuantity.ReadOnly = false;
            this.txtQuantity.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtQuantity.RectWidth = 1;
            this.txtQuantity.Size = new System.Drawing.Size(199, 50);
            this.txtQuantity.TabIndex = 3;
            this.txtQuantity.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtQuantity.TxtContent = "";
            this.txtQuantity.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtQuantity.TxtFont = new System.Drawing.Font("微软雅黑", 18F);
            this.txtQuantity.TxtType = belbebex.pos.ui.Controls.TxtInputType.Decimal;
            // 
            // FrmInputQuantity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(390, 439);
            this.Name = "FrmInputQuantity";
            this.Padding = new System.Windows.Forms.Padding(20, 0, 20, 20);
            this.ShowInTaskbar = false;
            this.Text = "FrmInputQuantity";
            this.Load += new System.EventHandler(this.FrmInputQuantity_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmInputQuantity_KeyDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtQuantity;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtPrice;
        private belbebex.pos.ui.Controls.LabelEx labelEx2;
        private belbebex.pos.ui.Controls.LabelEx labelEx1;
        private belbebex.pos.ui.Controls.LabelEx txtUnitName;
    }
}
