using System.Windows.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App.Components.PosCashier;

namespace belbebex.wpos.App.POS.PosTableView
{
    partial class OptionalGoods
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.controlBase1 = new belbebex.pos.ui.UserControls.ControlBase();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblGoodsName = new belbebex.ui.metro.Controls.MetroLabel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblUnitPrice = new belbebex.ui.metro.Controls.MetroLabel();
            this.ucQuantityAddSub1 = new belbebex.wpos.App.Components.PosCashier.UCMiniSubAdd();
            this.controlBase1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // controlBase1
            // 
            this.controlBase1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(70)))));
            this.controlBase1.ConerRadius = 10;
            this.controlBase1.Controls.Add(this.tableLayoutPanel1);
            this.controlBase1.Controls.Add(this.tableLayoutPanel2);
            this.controlBase1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlBase1.FillColor = System.Drawing.Color.Transparent;
            this.controlBase1.IsAllowShowRect = true;
            this.controlBase1.IsRadius = true;
            this.controlBase1.IsShowRect = true;
            this.controlBase1.Location = new System.Drawing.Point(0, 0);
            this.controlBase1.Name = "controlBase1";
            this.controlBase1.Padding = new System.Windows.Forms.Padding(2);
            this.controlBase1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(98)))), ((int)(((byte)(117)))));
            this.controlBase1.RectWidth = 1;
            this.controlBase1.Size = new System.Drawing.Size(380, 77);
            this.controlBase1.TabIndex = 4;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.lblGoodsName, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(12, 10, 10, 0);
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(263, 73);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // lblGoodsName
            // 
            this.lblGoodsName.AutoSize = true;
            this.lblGoodsName.BackColor = System.Drawing.Color.Transparent;
            this.lblGoodsName.BorderColor = System.Drawing.Color.FromArgb(209, 210, 213);
            this.lblGoodsName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGoodsName.FontShape = belbebex.ui.metro.LabelFontShape.Default;
            this.lblGoodsName.FontSize = belbebex.ui.metro.LabelFontSize.Size18;
            this.lblGoodsName.ForeColor = System.Drawing.Color.White;
            this.lblGoodsName.Location = new System.Drawing.Point(15, 10);
            this.lblGoodsName.Name = "lblGoodsName";
            this.lblGoodsName.Size = new System.Drawing.Size(235, 63);
            this.lblGoodsName.TabIndex = 0;
            this.lblGoodsName.Text = "商品名称";
            this.lblGoodsName.UseCustomBackColor = true;
            this.lblGoodsName.UseCustomForeColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.lblUnitPrice, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.ucQuantityAddSub1, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(265, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 53.25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 46.75F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(113, 73);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // lblUnitPrice
            // 
            this.lblUnitPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblUnitPrice.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.lblUnitPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUnitPrice.FontShape = belbebex.ui.metro.LabelFontShape.Default;
            this.lblUnitPrice.FontSize = belbebex.ui.metro.LabelFontSize.Size18;
            this.lblUnitPrice.ForeColor = System.Drawing.Color.FromArgb(255, 153, 0);
            this.lblUnitPrice.Location = new System.Drawing.Point(0, 10);
            this.lblUnitPrice.Margin = new System.Windows.Forms.Padding(0, 10, 6, 8);
            this.lblUnitPrice.Name = "lblUnitPrice";
            this.lblUnitPrice.Size = new System.Drawing.Size(107, 20);
            this.lblUnitPrice.TabIndex = 0;
            this.lblUnitPrice.Text = "100/个";
            this.lblUnitPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUnitPrice.UseCustomBackColor = true;
            this.lblUnitPrice.UseCustomForeColor = true;
            // 
            // ucQuantityAddSub1
            // 
            this.ucQuantityAddSub1.BackColor = System.Drawing.Color.Transparent;
            this.ucQuantityAddSub1.ChangeValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ucQuantityAddSub1.ConerRadius = 24;
            this.ucQuantityAddSub1.DecimalPlaces = 0;
            this.ucQuantityAddSub1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucQuantityAddSub1.FillColor = System.Drawing.Color.Transparent;
            this.ucQuantityAddSub1.InputValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ucQuantityAddSub1.IsAllowShowRect = true;
            this.ucQuantityAddSub1.IsNegative = false;
            this.ucQuantityAddSub1.IsRadius = false;
            this.ucQuantityAddSub1.IsShowRect = false;
            this.ucQuantityAddSub1.Location = new System.Drawing.Point(0, 39);
            this.ucQuantityAddSub1.Margin = new System.Windows.Forms.Padding(0, 1, 12, 10);
            this.ucQuantityAddSub1.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucQuantityAddSub1.MinimumSize = new System.Drawing.Size(85, 26);
            this.ucQuantityAddSub1.Name = "ucQuantityAddSub1";
            this.ucQuantityAddSub1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.ucQuantityAddSub1.RectWidth = 1;
            this.ucQuantityAddSub1.Size = new System.Drawing.Size(101, 26);
            this.ucQuantityAddSub1.TabIndex = 1;
            this.ucQuantityAddSub1.txtEnabled = true;
            // 
            // OptionalGoods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.controlBase1);
            this.Name = "OptionalGoods";
            this.Size = new System.Drawing.Size(380, 77);
            this.controlBase1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private TableLayoutPanel tableLayoutPanel1;
        public MetroLabel lblGoodsName;
        public MetroLabel lblUnitPrice;
        private TableLayoutPanel tableLayoutPanel2;
        public UCMiniSubAdd ucQuantityAddSub1;
        public ControlBase controlBase1;
    }
}
