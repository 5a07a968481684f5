namespace belbebex.wpos.App.POS.PosBill
{
    partial class FrmNewBillDetail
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.controlBase1 = new belbebex.pos.ui.UserControls.ControlBase();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFLPFirstChild = new System.Windows.Forms.Panel();
            this.metroLabel2 = new belbebex.ui.metro.Controls.MetroLabel();
            this.labNo = new belbebex.ui.metro.Controls.MetroLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.metroLabel3 = new belbebex.ui.metro.Controls.MetroLabel();
            this.labPayTime = new belbebex.ui.metro.Controls.MetroLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.metroLabel4 = new belbebex.ui.metro.Controls.MetroLabel();
            this.labSaleMode = new belbebex.ui.metro.Controls.MetroLabel();
            this.splitLine_H1 = new belbebex.pos.ui.UserControls.SplitLine_H();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblGoodBalance = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel10 = new belbebex.ui.metro.Controls.MetroLabel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.labDcs = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel12 = new belbebex.ui.metro.Controls.MetroLabel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.labGive = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel14 = new belbebex.ui.metro.Controls.MetroLabel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.labAutoDcs = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel16 = new belbebex.ui.metro.Controls.MetroLabel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel18 = new belbebex.ui.metro.Controls.MetroLabel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.labReturn = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel20 = new belbebex.ui.metro.Controls.MetroLabel();
            this.splitLine_H2 = new belbebex.pos.ui.UserControls.SplitLine_H();
            this.panel11 = new System.Windows.Forms.Panel();
            this.metroLabel22 = new belbebex.ui.metro.Controls.MetroLabel();
            this.flpInfoPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.metroGrid2 = new belbebex.pos.ui.Controls.MetroGrid();
            this.商品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.小计 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRefund = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnReChuda = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnReprint = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.controlBase1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlFLPFirstChild.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid2)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnClose);
            this.pnlTop.Size = new System.Drawing.Size(854, 50);
            this.pnlTop.Controls.SetChildIndex(this.moveLbl, 0);
            this.pnlTop.Controls.SetChildIndex(this.btnClose, 0);
            // 
            // moveLbl
            // 
            this.moveLbl.Size = new System.Drawing.Size(854, 50);
            this.moveLbl.Text = "上一单详情";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(427, 8);
            this.btnOK.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(243, 8);
            this.btnCancel.Visible = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnReprint);
            this.pnlBottom.Controls.Add(this.btnRefund);
            this.pnlBottom.Controls.Add(this.btnReChuda);
            this.pnlBottom.Location = new System.Drawing.Point(20, 656);
            this.pnlBottom.Size = new System.Drawing.Size(854, 80);
            this.pnlBottom.Controls.SetChildIndex(this.btnCancel, 0);
            this.pnlBottom.Controls.SetChildIndex(this.btnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.btnReChuda, 0);
            this.pnlBottom.Controls.SetChildIndex(this.btnRefund, 0);
            this.pnlBottom.Controls.SetChildIndex(this.btnReprint, 0);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.metroGrid2);
            this.pnlBody.Controls.Add(this.controlBase1);
            this.pnlBody.Size = new System.Drawing.Size(854, 606);
            // 
            // controlBase1
            // 
            this.controlBase1.BackColor = System.Drawing.Color.Transparent;
            this.controlBase1.ConerRadius = 15;
            this.controlBase1.Controls.Add(this.flowLayoutPanel1);
            this.controlBase1.Dock = System.Windows.Forms.DockStyle.Left;
            this.controlBase1.FillColor = System.Drawing.Color.White;
            this.controlBase1.IsAllowShowRect = true;
            this.controlBase1.IsRadius = true;
            this.controlBase1.IsShowRect = false;
            this.controlBase1.Location = new System.Drawing.Point(0, 0);
            this.controlBase1.Name = "controlBase1";
            this.controlBase1.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.controlBase1.RectWidth = 1;
            this.controlBase1.Size = new System.Drawing.Size(390, 606);
            this.controlBase1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.pnlFLPFirstChild);
            this.flowLayoutPanel1.Controls.Add(this.panel4);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this.splitLine_H1);
            this.flowLayoutPanel1.Controls.Add(this.panel5);
            this.flowLayoutPanel1.Controls.Add(this.panel6);
            this.flowLayoutPanel1.Controls.Add(this.panel7);
            this.flowLayoutPanel1.Controls.Add(this.panel8);
            this.flowLayoutPanel1.Controls.Add(this.panel9);
            this.flowLayoutPanel1.Controls.Add(this.panel10);
            this.flowLayoutPanel1.Controls.Add(this.splitLine_H2);
            this.flowLayoutPanel1.Controls.Add(this.panel11);
            this.flowLayoutPanel1.Controls.Add(this.flpInfoPanel);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(390, 606);
            this.flowLayoutPanel1.TabIndex = 51;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // pnlFLPFirstChild
            // 
            this.pnlFLPFirstChild.Controls.Add(this.metroLabel2);
            this.pnlFLPFirstChild.Controls.Add(this.labNo);
            this.pnlFLPFirstChild.Location = new System.Drawing.Point(3, 8);
            this.pnlFLPFirstChild.Name = "pnlFLPFirstChild";
            this.pnlFLPFirstChild.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pnlFLPFirstChild.Size = new System.Drawing.Size(362, 21);
            this.pnlFLPFirstChild.TabIndex = 44;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroLabel2.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel2.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.metroLabel2.Location = new System.Drawing.Point(10, 0);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(58, 21);
            this.metroLabel2.TabIndex = 34;
            this.metroLabel2.Text = "单号：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // labNo
            // 
            this.labNo.AutoSize = true;
            this.labNo.BackColor = System.Drawing.Color.Transparent;
            this.labNo.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labNo.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.labNo.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.labNo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labNo.Location = new System.Drawing.Point(81, 0);
            this.labNo.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.labNo.Name = "labNo";
            this.labNo.Size = new System.Drawing.Size(42, 21);
            this.labNo.TabIndex = 42;
            this.labNo.Text = "单号";
            this.labNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labNo.UseCustomBackColor = true;
            this.labNo.UseCustomForeColor = true;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.metroLabel3);
            this.panel4.Controls.Add(this.labPayTime);
            this.panel4.Location = new System.Drawing.Point(3, 35);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.panel4.Size = new System.Drawing.Size(362, 21);
            this.panel4.TabIndex = 45;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroLabel3.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel3.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.metroLabel3.Location = new System.Drawing.Point(10, 0);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(58, 21);
            this.metroLabel3.TabIndex = 35;
            this.metroLabel3.Text = "时间：";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel3.UseCustomBackColor = true;
            this.metroLabel3.UseCustomForeColor = true;
            // 
            // labPayTime
            // 
            this.labPayTime.AutoSize = true;
            this.labPayTime.BackColor = System.Drawing.Color.Transparent;
            this.labPayTime.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labPayTime.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.labPayTime.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.labPayTime.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labPayTime.Location = new System.Drawing.Point(81, 0);
            this.labPayTime.Name = "labPayTime";
            this.labPayTime.Size = new System.Drawing.Size(42, 21);
            this.labPayTime.TabIndex = 44;
            this.labPayTime.Text = "单号";
            this.labPayTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labPayTime.UseCustomBackColor = true;
            this.labPayTime.UseCustomForeColor = true;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.metroLabel4);
            this.panel2.Controls.Add(this.labSaleMode);
            this.panel2.Location = new System.Drawing.Point(3, 62);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.panel2.Size = new System.Drawing.Size(362, 21);
            this.panel2.TabIndex = 0;
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroLabel4.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel4.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.metroLabel4.Location = new System.Drawing.Point(10, 0);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(58, 21);
            this.metroLabel4.TabIndex = 36;
            this.metroLabel4.Text = "类型：";
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel4.UseCustomBackColor = true;
            this.metroLabel4.UseCustomForeColor = true;
            // 
            // labSaleMode
            // 
            this.labSaleMode.AutoSize = true;
            this.labSaleMode.BackColor = System.Drawing.Color.Transparent;
            this.labSaleMode.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labSaleMode.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.labSaleMode.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.labSaleMode.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labSaleMode.Location = new System.Drawing.Point(81, 0);
            this.labSaleMode.Name = "labSaleMode";
            this.labSaleMode.Size = new System.Drawing.Size(42, 21);
            this.labSaleMode.TabIndex = 43;
            this.labSaleMode.Text = "单号";
            this.labSaleMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labSaleMode.UseCustomBackColor = true;
            this.labSaleMode.UseCustomForeColor = true;
            // 
            // splitLine_H1
            // 
            this.splitLine_H1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.splitLine_H1.BackColor = System.Drawing.Color.Transparent;
            this.splitLine_H1.Location = new System.Drawing.Point(0, 86);
            this.splitLine_H1.Margin = new System.Windows.Forms.Padding(0);
            this.splitLine_H1.Name = "splitLine_H1";
            this.splitLine_H1.Size = new System.Drawing.Size(368, 10);
            this.splitLine_H1.TabIndex = 46;
            this.splitLine_H1.TabStop = false;
            this.splitLine_H1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.White;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.Controls.Add(this.lblGoodBalance);
            this.panel5.Controls.Add(this.metroLabel10);
            this.panel5.Location = new System.Drawing.Point(3, 99);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(10, 0, 30, 0);
            this.panel5.Size = new System.Drawing.Size(362, 21);
            this.panel5.TabIndex = 44;
            // 
            // lblGoodBalance
            // 
            this.lblGoodBalance.BackColor = System.Drawing.Color.Transparent;
            this.lblGoodBalance.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.lblGoodBalance.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblGoodBalance.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lblGoodBalance.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.lblGoodBalance.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblGoodBalance.Location = new System.Drawing.Point(210, 0);
            this.lblGoodBalance.Name = "lblGoodBalance";
            this.lblGoodBalance.Size = new System.Drawing.Size(122, 21);
            this.lblGoodBalance.TabIndex = 47;
            this.lblGoodBalance.Text = "单号";
            this.lblGoodBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblGoodBalance.UseCustomBackColor = true;
            this.lblGoodBalance.UseCustomForeColor = true;
            // 
            // metroLabel10
            // 
            this.metroLabel10.AutoSize = true;
            this.metroLabel10.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel10.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel10.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroLabel10.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel10.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel10.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.metroLabel10.Location = new System.Drawing.Point(10, 0);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new System.Drawing.Size(90, 21);
            this.metroLabel10.TabIndex = 36;
            this.metroLabel10.Text = "商品金额：";
            this.metroLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel10.UseCustomBackColor = true;
            this.metroLabel10.UseCustomForeColor = true;
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.Controls.Add(this.labDcs);
            this.panel6.Controls.Add(this.metroLabel12);
            this.panel6.Location = new System.Drawing.Point(3, 126);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(10, 0, 30, 0);
            this.panel6.Size = new System.Drawing.Size(362, 21);
            this.panel6.TabIndex = 45;
            // 
            // labDcs
            // 
            this.labDcs.BackColor = System.Drawing.Color.Transparent;
            this.labDcs.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labDcs.Dock = System.Windows.Forms.DockStyle.Right;
            this.labDcs.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.labDcs.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.labDcs.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labDcs.Location = new System.Drawing.Point(210, 0);
            this.labDcs.Name = "labDcs";
            this.labDcs.Size = new System.Drawing.Size(122, 21);
            this.labDcs.TabIndex = 46;
            this.labDcs.Text = "单号";
            this.labDcs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labDcs.UseCustomBackColor = true;
            this.labDcs.UseCustomForeColor = true;
            // 
            // metroLabel12
            // 
            this.metroLabel12.AutoSize = true;
            this.metroLabel12.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel12.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel12.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroLabel12.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel12.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel12.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.metroLabel12.Location = new System.Drawing.Point(10, 0);
            this.metroLabel12.Name = "metroLabel12";
            this.metroLabel12.Size = new System.Drawing.Size(90, 21);
            this.metroLabel12.TabIndex = 36;
            this.metroLabel12.Text = "优惠金额：";
            this.metroLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel12.UseCustomBackColor = true;
            this.metroLabel12.UseCustomForeColor = true;
            // 
            // panel7
            // 
            this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel7.Controls.Add(this.labGive);
            this.panel7.Controls.Add(this.metroLabel14);
            this.panel7.Location = new System.Drawing.Point(3, 153);
            this.panel7.Name = "panel7";
            this.panel7.Padding = new System.Windows.Forms.Padding(10, 0, 30, 0);
            this.panel7.Size = new System.Drawing.Size(362, 21);
            this.panel7.TabIndex = 45;
            // 
            // labGive
            // 
            this.labGive.BackColor = System.Drawing.Color.Transparent;
            this.labGive.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labGive.Dock = System.Windows.Forms.DockStyle.Right;
            this.labGive.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.labGive.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.labGive.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labGive.Location = new System.Drawing.Point(171, 0);
            this.labGive.Name = "labGive";
            this.labGive.Size = new System.Drawing.Size(161, 21);
            this.labGive.TabIndex = 47;
            this.labGive.Text = "单号";
            this.labGive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labGive.UseCustomBackColor = true;
            this.labGive.UseCustomForeColor = true;
            // 
            // metroLabel14
            // 
            this.metroLabel14.AutoSize = true;
            this.metroLabel14.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel14.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel14.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroLabel14.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel14.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel14.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.metroLabel14.Location = new System.Drawing.Point(10, 0);
            this.metroLabel14.Name = "metroLabel14";
            this.metroLabel14.Size = new System.Drawing.Size(90, 21);
            this.metroLabel14.TabIndex = 36;
            this.metroLabel14.Text = "赠送金额：";
            this.metroLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel14.UseCustomBackColor = true;
            this.metroLabel14.UseCustomForeColor = true;
            // 
            // panel8
            // 
            this.panel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel8.Controls.Add(this.labAutoDcs);
            this.panel8.Controls.Add(this.metroLabel16);
            this.panel8.Location = new System.Drawing.Point(3, 180);
            this.panel8.Name = "panel8";
            this.panel8.Padding = new System.Windows.Forms.Padding(10, 0, 30, 0);
            this.panel8.Size = new System.Drawing.Size(362, 21);
            this.panel8.TabIndex = 45;
            // 
            // labAutoDcs
            // 
            this.labAutoDcs.BackColor = System.Drawing.Color.Transparent;
            this.labAutoDcs.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labAutoDcs.Dock = System.Windows.Forms.DockStyle.Right;
            this.labAutoDcs.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.labAutoDcs.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.labAutoDcs.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labAutoDcs.Location = new System.Drawing.Point(210, 0);
            this.labAutoDcs.Name = "labAutoDcs";
            this.labAutoDcs.Size = new System.Drawing.Size(122, 21);
            this.labAutoDcs.TabIndex = 48;
            this.labAutoDcs.Text = "单号";
            this.labAutoDcs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labAutoDcs.UseCustomBackColor = true;
            this.labAutoDcs.UseCustomForeColor = true;
            // 
            // metroLabel16
            // 
            this.metroLabel16.AutoSize = true;
            this.metroLabel16.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel16.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel16.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroLabel16.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel16.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel16.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.metroLabel16.Location = new System.Drawing.Point(10, 0);
            this.metroLabel16.Name = "metroLabel16";
            this.metroLabel16.Size = new System.Drawing.Size(90, 21);
            this.metroLabel16.TabIndex = 36;
            this.metroLabel16.Text = "抹零金额：";
            this.metroLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel16.UseCustomBackColor = true;
            this.metroLabel16.UseCustomForeColor = true;
            // 
            // panel9
            // 
            this.panel9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel9.Controls.Add(this.metroLabel1);
            this.panel9.Controls.Add(this.metroLabel18);
            this.panel9.Location = new System.Drawing.Point(3, 207);
            this.panel9.Name = "panel9";
            this.panel9.Padding = new System.Windows.Forms.Padding(10, 0, 30, 0);
            this.panel9.Size = new System.Drawing.Size(362, 21);
            this.panel9.TabIndex = 45;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.metroLabel1.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel1.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.metroLabel1.Location = new System.Drawing.Point(210, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(122, 21);
            this.metroLabel1.TabIndex = 49;
            this.metroLabel1.Text = "单号";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // metroLabel18
            // 
            this.metroLabel18.AutoSize = true;
            this.metroLabel18.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel18.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel18.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroLabel18.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel18.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel18.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.metroLabel18.Location = new System.Drawing.Point(10, 0);
            this.metroLabel18.Name = "metroLabel18";
            this.metroLabel18.Size = new System.Drawing.Size(90, 21);
            this.metroLabel18.TabIndex = 36;
            this.metroLabel18.Text = "应收金额：";
            this.metroLabel18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel18.UseCustomBackColor = true;
            this.metroLabel18.UseCustomForeColor = true;
            // 
            // panel10
            // 
            this.panel10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel10.Controls.Add(this.labReturn);
            this.panel10.Controls.Add(this.metroLabel20);
            this.panel10.Location = new System.Drawing.Point(3, 234);
            this.panel10.Name = "panel10";
            this.panel10.Padding = new System.Windows.Forms.Padding(10, 0, 30, 0);
            this.panel10.Size = new System.Drawing.Size(362, 21);
            this.panel10.TabIndex = 45;
            // 
            // labReturn
            // 
            this.labReturn.BackColor = System.Drawing.Color.Transparent;
            this.labReturn.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labReturn.Dock = System.Windows.Forms.DockStyle.Right;
            this.labReturn.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.labReturn.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.labReturn.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labReturn.Location = new System.Drawing.Point(171, 0);
            this.labReturn.Name = "labReturn";
            this.labReturn.Size = new System.Drawing.Size(161, 21);
            this.labReturn.TabIndex = 49;
            this.labReturn.Text = "单号";
            this.labReturn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labReturn.UseCustomBackColor = true;
            this.labReturn.UseCustomForeColor = true;
            // 
            // metroLabel20
            // 
            this.metroLabel20.AutoSize = true;
            this.metroLabel20.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel20.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel20.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroLabel20.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel20.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel20.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.metroLabel20.Location = new System.Drawing.Point(10, 0);
            this.metroLabel20.Name = "metroLabel20";
            this.metroLabel20.Size = new System.Drawing.Size(90, 21);
            this.metroLabel20.TabIndex = 36;
            this.metroLabel20.Text = "找零金额：";
            this.metroLabel20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel20.UseCustomBackColor = true;
            this.metroLabel20.UseCustomForeColor = true;
            // 
            // splitLine_H2
            // 
            this.splitLine_H2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.splitLine_H2.BackColor = System.Drawing.Color.Transparent;
            this.splitLine_H2.Location = new System.Drawing.Point(0, 258);
            this.splitLine_H2.Margin = new System.Windows.Forms.Padding(0);
            this.splitLine_H2.Name = "splitLine_H2";
            this.splitLine_H2.Size = new System.Drawing.Size(368, 10);
            this.splitLine_H2.TabIndex = 47;
            this.splitLine_H2.TabStop = false;
            this.splitLine_H2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.White;
            // 
            // panel11
            // 
            this.panel11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel11.Controls.Add(this.metroLabel22);
            this.panel11.Location = new System.Drawing.Point(3, 271);
            this.panel11.Name = "panel11";
            this.panel11.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.panel11.Size = new System.Drawing.Size(362, 21);
            this.panel11.TabIndex = 46;
            // 
            // metroLabel22
            // 
            this.metroLabel22.AutoSize = true;
            this.metroLabel22.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel22.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel22.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroLabel22.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel22.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel22.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.metroLabel22.Location = new System.Drawing.Point(10, 0);
            this.metroLabel22.Name = "metroLabel22";
            this.metroLabel22.Size = new System.Drawing.Size(90, 21);
            this.metroLabel22.TabIndex = 36;
            this.metroLabel22.Text = "支付方式：";
            this.metroLabel22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel22.UseCustomBackColor = true;
            this.metroLabel22.UseCustomForeColor = true;
            // 
            // flpInfoPanel
            // 
            this.flpInfoPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.flpInfoPanel.AutoScroll = true;
            this.flpInfoPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpInfoPanel.Location = new System.Drawing.Point(3, 298);
            this.flpInfoPanel.Name = "flpInfoPanel";
            this.flpInfoPanel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.flpInfoPanel.Size = new System.Drawing.Size(362, 222);
            this.flpInfoPanel.TabIndex = 48;
            this.flpInfoPanel.WrapContents = false;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(10, 255, 255, 255);
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(814, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(40, 50);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "×";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // metroGrid2
            // 
            this.metroGrid2.AllowUserToAddRows = false;
            this.metroGrid2.AllowUserToDeleteRows = false;
            this.metroGrid2.AllowUserToResizeColumns = false;
            this.metroGrid2.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(29, 33, 38);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(0, 135, 132);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.LightGray;
            this.metroGrid2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.metroGrid2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.metroGrid2.BackgroundColor = System.Drawing.Color.FromArgb(36, 41, 48);
            this.metroGrid2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.metroGrid2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.metroGrid2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(24, 31, 36);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGrid2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.metroGrid2.ColumnHeadersHeight = 48;
            this.metroGrid2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.metroGrid2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.商品名称,
            this.数量,
            this.小计});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(36, 41, 48);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(0, 135, 132);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.metroGrid2.DefaultCellStyle = dataGridViewCellStyle3;
            this.metroGrid2.Dock = System.Windows.Forms.DockStyle.Right;
            this.metroGrid2.EnableHeadersVisualStyles = false;
            this.metroGrid2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metroGrid2.GridColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metroGrid2.Location = new System.Drawing.Point(404, 0);
            this.metroGrid2.MultiSelect = false;
            this.metroGrid2.Name = "metroGrid2";
            this.metroGrid2.ReadOnly = true;
            this.metroGrid2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(23, 31, 36);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGrid2.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.metroGrid2.RowHeadersVisible = false;
            this.metroGrid2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.metroGrid2.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.metroGrid2.RowTemplate.Height = 38;
            this.metroGrid2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.metroGrid2.Size = new System.Drawing.Size(450, 606);
            this.metroGrid2.TabIndex = 5;
            this.metroGrid2.UseCustomBackColor = true;
            this.metroGrid2.UseCustomForeColor = true;
            this.metroGrid2.UseStyleColors = true;
            // 
            // 商品名称
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.商品名称.DefaultCellStyle = dataGridViewCellStyle6;
            this.商品名称.FillWeight = 200F;
            this.商品名称.HeaderText = "商品名称";
            this.商品名称.Name = "商品名称";
            this.商品名称.ReadOnly = true;
            // 
            // 数量
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.数量.DefaultCellStyle = dataGridViewCellStyle7;
            this.数量.FillWeight = 80F;
            this.数量.HeaderText = "数量";
            this.数量.Name = "数量";
            this.数量.ReadOnly = true;
            // 
            // 小计
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.小计.DefaultCellStyle = dataGridViewCellStyle8;
            this.小计.HeaderText = "小计";
            this.小计.Name = "小计";
            this.小计.ReadOnly = true;
            // 
            // btnRefund
            // 
            this.btnRefund.BackColor = System.Drawing.Color.Transparent;
            this.btnRefund.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnRefund.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRefund.BtnForeColor = System.Drawing.Color.White;
            this.btnRefund.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnRefund.BtnText = "退款";
            this.btnRefund.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnRefund.ConerRadius = 10;
            this.btnRefund.CtlName = null;
            this.btnRefund.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefund.FillColor = System.Drawing.Color.FromArgb(255, 98, 48);
            this.btnRefund.ImgBtn_TransFillColor = true;
            this.btnRefund.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRefund.IsAllowCheckd = false;
            this.btnRefund.IsAllowShowRect = true;
            this.btnRefund.IsChecked = false;
            this.btnRefund.IsChecked_Tips = false;
            this.btnRefund.IsClickCancel = true;
            this.btnRefund.IsRadioButton = false;
            this.btnRefund.IsRadius = false;
            this.btnRefund.IsShowRect = false;
            this.btnRefund.IsShowTips = false;
            this.btnRefund.IsThemeButton = false;
            this.btnRefund.Location = new System.Drawing.Point(734, 11);
            this.btnRefund.Name = "btnRefund";
            this.btnRefund.RadioButtonGroup = "";
            this.btnRefund.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnRefund.RectWidth = 1;
            this.btnRefund.Size = new System.Drawing.Size(120, 50);
            this.btnRefund.TabIndex = 6;
            this.btnRefund.TabStop = false;
            this.btnRefund.ThemeColor = belbebex.pos.ui.ThemeColorEnum.White;
            this.btnRefund.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnRefund.TipsForeColor = System.Drawing.Color.White;
            this.btnRefund.TipsText = "";
            // 
            // btnReChuda
            // 
            this.btnReChuda.BackColor = System.Drawing.Color.Transparent;
            this.btnReChuda.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnReChuda.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReChuda.BtnForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnReChuda.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnReChuda.BtnText = "重打厨打";
            this.btnReChuda.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnReChuda.ConerRadius = 10;
            this.btnReChuda.CtlName = null;
            this.btnReChuda.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReChuda.FillColor = System.Drawing.Color.White;
            this.btnReChuda.ImgBtn_TransFillColor = true;
            this.btnReChuda.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReChuda.IsAllowCheckd = false;
            this.btnReChuda.IsAllowShowRect = true;
            this.btnReChuda.IsChecked = false;
            this.btnReChuda.IsChecked_Tips = false;
            this.btnReChuda.IsClickCancel = true;
            this.btnReChuda.IsRadioButton = false;
            this.btnReChuda.IsRadius = false;
            this.btnReChuda.IsShowRect = false;
            this.btnReChuda.IsShowTips = false;
            this.btnReChuda.IsThemeButton = false;
            this.btnReChuda.Location = new System.Drawing.Point(467, 11);
            this.btnReChuda.Name = "btnReChuda";
            this.btnReChuda.RadioButtonGroup = "";
            this.btnReChuda.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnReChuda.RectWidth = 1;
            this.btnReChuda.Size = new System.Drawing.Size(120, 50);
            this.btnReChuda.TabIndex = 7;
            this.btnReChuda.TabStop = false;
            this.btnReChuda.ThemeColor = belbebex.pos.ui.ThemeColorEnum.White;
            this.btnReChuda.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnReChuda.TipsForeColor = System.Drawing.Color.White;
            this.btnReChuda.TipsText = "";
            // 
            // btnReprint
            // 
            this.btnReprint.BackColor = System.Drawing.Color.Transparent;
            this.btnReprint.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnReprint.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReprint.BtnForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnReprint.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnReprint.BtnText = "重打小票";
            this.btnReprint.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnReprint.ConerRadius = 10;
            this.btnReprint.CtlName = null;
            this.btnReprint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReprint.FillColor = System.Drawing.Color.White;
            this.btnReprint.ImgBtn_TransFillColor = true;
            this.btnReprint.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReprint.IsAllowCheckd = false;
            this.btnReprint.IsAllowShowRect = true;
            this.btnReprint.IsChecked = false;
            this.btnReprint.IsChecked_Tips = false;
            this.btnReprint.IsClickCancel = true;
            this.btnReprint.IsRadioButton = false;
            this.btnReprint.IsRadius = false;
            this.btnReprint.IsShowRect = false;
            this.btnReprint.IsShowTips = false;
            this.btnReprint.IsThemeButton = false;
            this.btnReprint.Location = new System.Drawing.Point(601, 11);
            this.btnReprint.Name = "btnReprint";
            this.btnReprint.RadioButtonGroup = "";
            this.btnReprint.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnReprint.RectWidth = 1;
            this.btnReprint.Size = new System.Drawing.Size(120, 50);
            this.btnReprint.TabIndex = 8;
            this.btnReprint.TabStop = false;
            this.btnReprint.ThemeColor = belbebex.pos.ui.ThemeColorEnum.White;
            this.btnReprint.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnReprint.TipsForeColor = System.Drawing.Color.White;
            this.btnReprint.TipsText = "";
            // 
            // FrmNewBillDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 736);
            this.Name = "FrmNewBillDetail";
            this.ShowInTaskbar = false;
            this.Text = "FrmNewBillDetail";
            this.Load += new System.EventHandler(this.FrmNewBillDetail_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmBillDetail_KeyDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.controlBase1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pnlFLPFirstChild.ResumeLayout(false);
            this.pnlFLPFirstChild.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid2)).EndInit();
            this.ResumeLayout(false);
        }

        private belbebex.pos.ui.UserControls.ControlBase controlBase1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel pnlFLPFirstChild;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel2;
        private belbebex.ui.metro.Controls.MetroLabel labNo;
        private System.Windows.Forms.Panel panel4;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel3;
        private belbebex.ui.metro.Controls.MetroLabel labPayTime;
        private System.Windows.Forms.Panel panel2;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel4;
        private belbebex.ui.metro.Controls.MetroLabel labSaleMode;
        private belbebex.pos.ui.UserControls.SplitLine_H splitLine_H1;
        private System.Windows.Forms.Panel panel5;
        private belbebex.ui.metro.Controls.MetroLabel lblGoodBalance;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel10;
        private System.Windows.Forms.Panel panel6;
        private belbebex.ui.metro.Controls.MetroLabel labDcs;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel12;
        private System.Windows.Forms.Panel panel7;
        private belbebex.ui.metro.Controls.MetroLabel labGive;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel14;
        private System.Windows.Forms.Panel panel8;
        private belbebex.ui.metro.Controls.MetroLabel labAutoDcs;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel16;
        private System.Windows.Forms.Panel panel9;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel1;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel18;
        private System.Windows.Forms.Panel panel10;
        private belbebex.ui.metro.Controls.MetroLabel labReturn;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel20;
        private belbebex.pos.ui.UserControls.SplitLine_H splitLine_H2;
        private System.Windows.Forms.Panel panel11;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel22;
        private System.Windows.Forms.FlowLayoutPanel flpInfoPanel;
        private System.Windows.Forms.Button btnClose;
        private belbebex.pos.ui.Controls.MetroGrid metroGrid2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 小计;
        private belbebex.pos.ui.UserControls.BtnEx btnRefund;
        private belbebex.pos.ui.UserControls.BtnEx btnReprint;
        private belbebex.pos.ui.UserControls.BtnEx btnReChuda;
    }
}
