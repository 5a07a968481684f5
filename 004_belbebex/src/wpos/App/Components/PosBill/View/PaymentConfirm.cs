/*
 * Shows one row of three labels in a table that fills the control: a public payment-method label,
 * a fixed refund-amount caption, and a public amount label that starts empty. Columns take 27.8%,
 * 22.2% and 50% of the width, which is 123, 98 and 222 px at 443 px.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui.themes;

namespace belbebex.wpos.App.Components.PosBill.View
{
    public class PaymentConfirm : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private belbebex.pos.ui.Controls.LabelEx labelEx3;
        public belbebex.pos.ui.Controls.LabelEx labpaymentmethod;
        public belbebex.pos.ui.Controls.LabelEx labelPrice;

        public PaymentConfirm()
        {
            InitializeComponent();
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;
        }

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
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelEx3 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labpaymentmethod = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelPrice = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.77778F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.22222F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.labelPrice, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelEx3, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labpaymentmethod, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(443, 67);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // labelEx3
            // 
            this.labelEx3.BackColor = System.Drawing.Color.Transparent;
            this.labelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEx3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx3.FontSize = 12;
            this.labelEx3.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labelEx3.IsBold = false;
            this.labelEx3.IsThemeTxt = true;
            this.labelEx3.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx3.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx3.Location = new System.Drawing.Point(123, 2);
            this.labelEx3.Margin = new System.Windows.Forms.Padding(0);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(98, 63);
            this.labelEx3.TabIndex = 31;
            this.labelEx3.Text = "退款金额：";
            this.labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx3.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // labpaymentmethod
            // 
            this.labpaymentmethod.BackColor = System.Drawing.Color.Transparent;
            this.labpaymentmethod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labpaymentmethod.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labpaymentmethod.FontSize = 12;
            this.labpaymentmethod.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labpaymentmethod.IsBold = false;
            this.labpaymentmethod.IsThemeTxt = true;
            this.labpaymentmethod.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labpaymentmethod.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labpaymentmethod.Location = new System.Drawing.Point(0, 2);
            this.labpaymentmethod.Margin = new System.Windows.Forms.Padding(0);
            this.labpaymentmethod.Name = "labpaymentmethod";
            this.labpaymentmethod.Size = new System.Drawing.Size(123, 63);
            this.labpaymentmethod.TabIndex = 10;
            this.labpaymentmethod.Text = "支付方式";
            this.labpaymentmethod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labpaymentmethod.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // labelPrice
            // 
            this.labelPrice.BackColor = System.Drawing.Color.Transparent;
            this.labelPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPrice.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelPrice.FontSize = 12;
            this.labelPrice.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labelPrice.IsBold = false;
            this.labelPrice.IsThemeTxt = true;
            this.labelPrice.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelPrice.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelPrice.Location = new System.Drawing.Point(221, 2);
            this.labelPrice.Margin = new System.Windows.Forms.Padding(0);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Size = new System.Drawing.Size(222, 63);
            this.labelPrice.TabIndex = 32;
            this.labelPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPrice.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // PaymentConfirm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "PaymentConfirm";
            this.Size = new System.Drawing.Size(443, 67);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
