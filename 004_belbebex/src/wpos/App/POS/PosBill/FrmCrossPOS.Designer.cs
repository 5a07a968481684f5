using belbebex.pos.ui.themes;
namespace belbebex.wpos.App.POS.PosBill
{
    public partial class FrmCrossPOS
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlBody1 = new System.Windows.Forms.Panel();
            this.controlBase1 = new belbebex.pos.ui.UserControls.ControlBase();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFLPFirstChild = new System.Windows.Forms.Panel();
            this.metroLabel2 = new belbebex.ui.metro.Controls.MetroLabel();
            this.labNo = new belbebex.ui.metro.Controls.MetroLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.metroLabel3 = new belbebex.ui.metro.Controls.MetroLabel();
            this.labPayTime = new belbebex.ui.metro.Controls.MetroLabel();
            this.panel3 = new System.Windows.Forms.Panel();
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
            this.metroGrid2 = new belbebex.pos.ui.Controls.MetroGrid();
            this.商品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.小计 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtLookUp = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.ctbDetail = new belbebex.pos.ui.UserControls.ControlBase();
            this.pnldetail = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labtotalquantity = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labtotalamount = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.panel12 = new System.Windows.Forms.Panel();
            this.btnNext = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroPanel1 = new belbebex.ui.metro.Controls.MetroPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labtotal = new belbebex.ui.metro.Controls.MetroLabel();
            this.labquantity = new belbebex.ui.metro.Controls.MetroLabel();
            this.labprice = new belbebex.ui.metro.Controls.MetroLabel();
            this.lanname = new belbebex.ui.metro.Controls.MetroLabel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.btnReturnBill = new belbebex.pos.ui.UserControls.BtnEx();
            this.labelEx2 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.ctbRefundplan = new belbebex.pos.ui.UserControls.ControlBase();
            this.pnlpayment = new System.Windows.Forms.FlowLayoutPanel();
            this.metroPanel2 = new belbebex.ui.metro.Controls.MetroPanel();
            this.labUnallocatedrefundamount = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labRefundamount = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel5 = new belbebex.ui.metro.Controls.MetroLabel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.labPay = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.panel15 = new System.Windows.Forms.Panel();
            this.btnpaymentnext = new belbebex.pos.ui.UserControls.BtnEx();
            this.panel16 = new System.Windows.Forms.Panel();
            this.btnReturnDetails = new belbebex.pos.ui.UserControls.BtnEx();
            this.labelEx4 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.ctbpayment = new belbebex.pos.ui.UserControls.ControlBase();
            this.pnlRefundmethod = new System.Windows.Forms.FlowLayoutPanel();
            this.metroPanel3 = new belbebex.ui.metro.Controls.MetroPanel();
            this.labAmount = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labquantiy = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel6 = new belbebex.ui.metro.Controls.MetroLabel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.btnConfirmrefund = new belbebex.pos.ui.UserControls.BtnEx();
            this.panel18 = new System.Windows.Forms.Panel();
            this.btnReturntoRefund = new belbebex.pos.ui.UserControls.BtnEx();
            this.labelEx6 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.btnExit = new belbebex.pos.ui.Controls.ImageButton();
            this.btnRefundPart = new belbebex.pos.ui.Controls.ImageButton();
            this.btnRefund = new belbebex.pos.ui.Controls.ImageButton();
            this.pnlTop.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlBody1.SuspendLayout();
            this.controlBase1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlFLPFirstChild.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            this.ctbDetail.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel12.SuspendLayout();
            this.metroPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel13.SuspendLayout();
            this.ctbRefundplan.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel16.SuspendLayout();
            this.ctbpayment.SuspendLayout();
            this.metroPanel3.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid2)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnClose);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(910, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(50, 50);
            this.btnClose.TabIndex = 1;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "×";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.panel1);
            this.pnlBody.Size = new System.Drawing.Size(960, 650);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pnlBody1);
            this.panel1.Controls.Add(this.txtLookUp);
            this.panel1.Controls.Add(this.btnRefund);
            this.panel1.Controls.Add(this.btnRefundPart);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(960, 650);
            this.panel1.TabIndex = 0;
            // 
            // txtLookUp
            // 
            this.txtLookUp.BackColor = System.Drawing.Color.Transparent;
            this.txtLookUp.ConerRadius = 10;
            this.txtLookUp.DecimalPlaces = 2;
            this.txtLookUp.FillColor = System.Drawing.Color.White;
            this.txtLookUp.IconFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtLookUp.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtLookUp.IconText = "查询";
            this.txtLookUp.IsAllowShowRect = true;
            this.txtLookUp.IsNegatice = false;
            this.txtLookUp.IsRadius = true;
            this.txtLookUp.IsShowIcon = true;
            this.txtLookUp.IsShowRect = true;
            this.txtLookUp.IsThemeTxt = false;
            this.txtLookUp.Location = new System.Drawing.Point(10, 10);
            this.txtLookUp.MaxLength = 50;
            this.txtLookUp.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtLookUp.Name = "txtLookUp";
            this.txtLookUp.Padding = new System.Windows.Forms.Padding(5);
            this.txtLookUp.PasswordChar = '\0';
            this.txtLookUp.PromptColor = System.Drawing.Color.Gray;
            this.txtLookUp.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtLookUp.PromptText = "请输入或扫描销售单号";
            this.txtLookUp.ReadOnly = false;
            this.txtLookUp.RectColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtLookUp.RectWidth = 1;
            this.txtLookUp.Size = new System.Drawing.Size(420, 50);
            this.txtLookUp.TabIndex = 0;
            this.txtLookUp.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtLookUp.TxtContent = "";
            this.txtLookUp.TxtFillColor = System.Drawing.Color.White;
            this.txtLookUp.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtLookUp.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.txtLookUp.TextBoxExChanged += new System.EventHandler(this.txtLookUp_TextBoxExChanged);
            // 
            // pnlBody1
            // 
            this.pnlBody1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBody1.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.pnlBody1.Controls.Add(this.ctbDetail);
            this.pnlBody1.Controls.Add(this.ctbRefundplan);
            this.pnlBody1.Controls.Add(this.ctbpayment);
            this.pnlBody1.Controls.Add(this.metroGrid2);
            this.pnlBody1.Controls.Add(this.controlBase1);
            this.pnlBody1.Location = new System.Drawing.Point(0, 70);
            this.pnlBody1.Name = "pnlBody1";
            this.pnlBody1.Size = new System.Drawing.Size(960, 510);
            this.pnlBody1.TabIndex = 1;
            // 
            // controlBase1
            // 
            this.controlBase1.BackColor = System.Drawing.Color.Transparent;
            this.controlBase1.ConerRadius = 10;
            this.controlBase1.Controls.Add(this.flowLayoutPanel1);
            this.controlBase1.FillColor = System.Drawing.Color.White;
            this.controlBase1.IsAllowShowRect = true;
            this.controlBase1.IsRadius = true;
            this.controlBase1.IsShowRect = true;
            this.controlBase1.Location = new System.Drawing.Point(10, 5);
            this.controlBase1.Name = "controlBase1";
            this.controlBase1.Padding = new System.Windows.Forms.Padding(5);
            this.controlBase1.RectColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.controlBase1.RectWidth = 1;
            this.controlBase1.Size = new System.Drawing.Size(350, 500);
            this.controlBase1.TabIndex = 0;
            this.controlBase1.Visible = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.pnlFLPFirstChild);
            this.flowLayoutPanel1.Controls.Add(this.panel4);
            this.flowLayoutPanel1.Controls.Add(this.panel3);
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
            this.flowLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(340, 490);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // pnlFLPFirstChild
            // 
            this.pnlFLPFirstChild.BackColor = System.Drawing.Color.Transparent;
            this.pnlFLPFirstChild.Controls.Add(this.labNo);
            this.pnlFLPFirstChild.Controls.Add(this.metroLabel2);
            this.pnlFLPFirstChild.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFLPFirstChild.Name = "pnlFLPFirstChild";
            this.pnlFLPFirstChild.Size = new System.Drawing.Size(320, 30);
            this.pnlFLPFirstChild.TabIndex = 1;
            // 
            // metroLabel2
            // 
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.metroLabel2.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.metroLabel2.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.metroLabel2.Location = new System.Drawing.Point(10, 0);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(110, 30);
            this.metroLabel2.TabIndex = 0;
            this.metroLabel2.Text = "单号";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // labNo
            // 
            this.labNo.BackColor = System.Drawing.Color.Transparent;
            this.labNo.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.labNo.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.labNo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labNo.Location = new System.Drawing.Point(120, 0);
            this.labNo.Name = "labNo";
            this.labNo.Size = new System.Drawing.Size(190, 30);
            this.labNo.TabIndex = 1;
            this.labNo.Text = "";
            this.labNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labNo.UseCustomBackColor = true;
            this.labNo.UseCustomForeColor = true;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.labPayTime);
            this.panel4.Controls.Add(this.metroLabel3);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(320, 30);
            this.panel4.TabIndex = 2;
            // 
            // metroLabel3
            // 
            this.metroLabel3.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel3.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.metroLabel3.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.metroLabel3.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.metroLabel3.Location = new System.Drawing.Point(10, 0);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(110, 30);
            this.metroLabel3.TabIndex = 0;
            this.metroLabel3.Text = "支付时间";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel3.UseCustomBackColor = true;
            this.metroLabel3.UseCustomForeColor = true;
            // 
            // labPayTime
            // 
            this.labPayTime.BackColor = System.Drawing.Color.Transparent;
            this.labPayTime.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.labPayTime.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.labPayTime.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labPayTime.Location = new System.Drawing.Point(120, 0);
            this.labPayTime.Name = "labPayTime";
            this.labPayTime.Size = new System.Drawing.Size(190, 30);
            this.labPayTime.TabIndex = 1;
            this.labPayTime.Text = "";
            this.labPayTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labPayTime.UseCustomBackColor = true;
            this.labPayTime.UseCustomForeColor = true;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.labSaleMode);
            this.panel3.Controls.Add(this.metroLabel4);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(320, 30);
            this.panel3.TabIndex = 3;
            // 
            // metroLabel4
            // 
            this.metroLabel4.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel4.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.metroLabel4.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.metroLabel4.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.metroLabel4.Location = new System.Drawing.Point(10, 0);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(110, 30);
            this.metroLabel4.TabIndex = 0;
            this.metroLabel4.Text = "销售方式";
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel4.UseCustomBackColor = true;
            this.metroLabel4.UseCustomForeColor = true;
            // 
            // labSaleMode
            // 
            this.labSaleMode.BackColor = System.Drawing.Color.Transparent;
            this.labSaleMode.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.labSaleMode.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.labSaleMode.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labSaleMode.Location = new System.Drawing.Point(120, 0);
            this.labSaleMode.Name = "labSaleMode";
            this.labSaleMode.Size = new System.Drawing.Size(190, 30);
            this.labSaleMode.TabIndex = 1;
            this.labSaleMode.Text = "";
            this.labSaleMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labSaleMode.UseCustomBackColor = true;
            this.labSaleMode.UseCustomForeColor = true;
            // 
            // splitLine_H1
            // 
            this.splitLine_H1.BackColor = System.Drawing.Color.Transparent;
            this.splitLine_H1.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.splitLine_H1.Name = "splitLine_H1";
            this.splitLine_H1.Size = new System.Drawing.Size(320, 10);
            this.splitLine_H1.TabIndex = 4;
            this.splitLine_H1.TabStop = false;
            this.splitLine_H1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.White;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.Controls.Add(this.lblGoodBalance);
            this.panel5.Controls.Add(this.metroLabel10);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(320, 30);
            this.panel5.TabIndex = 5;
            // 
            // metroLabel10
            // 
            this.metroLabel10.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel10.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.metroLabel10.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.metroLabel10.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.metroLabel10.Location = new System.Drawing.Point(10, 0);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new System.Drawing.Size(110, 30);
            this.metroLabel10.TabIndex = 0;
            this.metroLabel10.Text = "商品金额";
            this.metroLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel10.UseCustomBackColor = true;
            this.metroLabel10.UseCustomForeColor = true;
            // 
            // lblGoodBalance
            // 
            this.lblGoodBalance.BackColor = System.Drawing.Color.Transparent;
            this.lblGoodBalance.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.lblGoodBalance.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.lblGoodBalance.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblGoodBalance.Location = new System.Drawing.Point(120, 0);
            this.lblGoodBalance.Name = "lblGoodBalance";
            this.lblGoodBalance.Size = new System.Drawing.Size(190, 30);
            this.lblGoodBalance.TabIndex = 1;
            this.lblGoodBalance.Text = "0.00";
            this.lblGoodBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblGoodBalance.UseCustomBackColor = true;
            this.lblGoodBalance.UseCustomForeColor = true;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.Controls.Add(this.labDcs);
            this.panel6.Controls.Add(this.metroLabel12);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(320, 30);
            this.panel6.TabIndex = 6;
            // 
            // metroLabel12
            // 
            this.metroLabel12.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel12.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.metroLabel12.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.metroLabel12.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.metroLabel12.Location = new System.Drawing.Point(10, 0);
            this.metroLabel12.Name = "metroLabel12";
            this.metroLabel12.Size = new System.Drawing.Size(110, 30);
            this.metroLabel12.TabIndex = 0;
            this.metroLabel12.Text = "折扣";
            this.metroLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel12.UseCustomBackColor = true;
            this.metroLabel12.UseCustomForeColor = true;
            // 
            // labDcs
            // 
            this.labDcs.BackColor = System.Drawing.Color.Transparent;
            this.labDcs.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.labDcs.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.labDcs.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labDcs.Location = new System.Drawing.Point(120, 0);
            this.labDcs.Name = "labDcs";
            this.labDcs.Size = new System.Drawing.Size(190, 30);
            this.labDcs.TabIndex = 1;
            this.labDcs.Text = "0.00";
            this.labDcs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labDcs.UseCustomBackColor = true;
            this.labDcs.UseCustomForeColor = true;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.Transparent;
            this.panel7.Controls.Add(this.labGive);
            this.panel7.Controls.Add(this.metroLabel14);
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(320, 30);
            this.panel7.TabIndex = 7;
            // 
            // metroLabel14
            // 
            this.metroLabel14.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel14.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.metroLabel14.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.metroLabel14.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.metroLabel14.Location = new System.Drawing.Point(10, 0);
            this.metroLabel14.Name = "metroLabel14";
            this.metroLabel14.Size = new System.Drawing.Size(110, 30);
            this.metroLabel14.TabIndex = 0;
            this.metroLabel14.Text = "赠送";
            this.metroLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel14.UseCustomBackColor = true;
            this.metroLabel14.UseCustomForeColor = true;
            // 
            // labGive
            // 
            this.labGive.BackColor = System.Drawing.Color.Transparent;
            this.labGive.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.labGive.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.labGive.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labGive.Location = new System.Drawing.Point(120, 0);
            this.labGive.Name = "labGive";
            this.labGive.Size = new System.Drawing.Size(190, 30);
            this.labGive.TabIndex = 1;
            this.labGive.Text = "0.00";
            this.labGive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labGive.UseCustomBackColor = true;
            this.labGive.UseCustomForeColor = true;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.Transparent;
            this.panel8.Controls.Add(this.labAutoDcs);
            this.panel8.Controls.Add(this.metroLabel16);
            this.panel8.Margin = new System.Windows.Forms.Padding(0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(320, 30);
            this.panel8.TabIndex = 8;
            // 
            // metroLabel16
            // 
            this.metroLabel16.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel16.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.metroLabel16.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.metroLabel16.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.metroLabel16.Location = new System.Drawing.Point(10, 0);
            this.metroLabel16.Name = "metroLabel16";
            this.metroLabel16.Size = new System.Drawing.Size(110, 30);
            this.metroLabel16.TabIndex = 0;
            this.metroLabel16.Text = "抹零";
            this.metroLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel16.UseCustomBackColor = true;
            this.metroLabel16.UseCustomForeColor = true;
            // 
            // labAutoDcs
            // 
            this.labAutoDcs.BackColor = System.Drawing.Color.Transparent;
            this.labAutoDcs.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.labAutoDcs.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.labAutoDcs.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labAutoDcs.Location = new System.Drawing.Point(120, 0);
            this.labAutoDcs.Name = "labAutoDcs";
            this.labAutoDcs.Size = new System.Drawing.Size(190, 30);
            this.labAutoDcs.TabIndex = 1;
            this.labAutoDcs.Text = "0.00";
            this.labAutoDcs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labAutoDcs.UseCustomBackColor = true;
            this.labAutoDcs.UseCustomForeColor = true;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.Transparent;
            this.panel9.Controls.Add(this.metroLabel1);
            this.panel9.Controls.Add(this.metroLabel18);
            this.panel9.Margin = new System.Windows.Forms.Padding(0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(320, 30);
            this.panel9.TabIndex = 9;
            // 
            // metroLabel18
            // 
            this.metroLabel18.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel18.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.metroLabel18.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.metroLabel18.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.metroLabel18.Location = new System.Drawing.Point(10, 0);
            this.metroLabel18.Name = "metroLabel18";
            this.metroLabel18.Size = new System.Drawing.Size(110, 30);
            this.metroLabel18.TabIndex = 0;
            this.metroLabel18.Text = "实收";
            this.metroLabel18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel18.UseCustomBackColor = true;
            this.metroLabel18.UseCustomForeColor = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.metroLabel1.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.metroLabel1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.metroLabel1.Location = new System.Drawing.Point(120, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(190, 30);
            this.metroLabel1.TabIndex = 1;
            this.metroLabel1.Text = "0.00";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.Transparent;
            this.panel10.Controls.Add(this.labReturn);
            this.panel10.Controls.Add(this.metroLabel20);
            this.panel10.Margin = new System.Windows.Forms.Padding(0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(320, 30);
            this.panel10.TabIndex = 10;
            // 
            // metroLabel20
            // 
            this.metroLabel20.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel20.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.metroLabel20.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.metroLabel20.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.metroLabel20.Location = new System.Drawing.Point(10, 0);
            this.metroLabel20.Name = "metroLabel20";
            this.metroLabel20.Size = new System.Drawing.Size(110, 30);
            this.metroLabel20.TabIndex = 0;
            this.metroLabel20.Text = "找零";
            this.metroLabel20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel20.UseCustomBackColor = true;
            this.metroLabel20.UseCustomForeColor = true;
            // 
            // labReturn
            // 
            this.labReturn.BackColor = System.Drawing.Color.Transparent;
            this.labReturn.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.labReturn.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.labReturn.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labReturn.Location = new System.Drawing.Point(120, 0);
            this.labReturn.Name = "labReturn";
            this.labReturn.Size = new System.Drawing.Size(190, 30);
            this.labReturn.TabIndex = 1;
            this.labReturn.Text = "0.00";
            this.labReturn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labReturn.UseCustomBackColor = true;
            this.labReturn.UseCustomForeColor = true;
            // 
            // splitLine_H2
            // 
            this.splitLine_H2.BackColor = System.Drawing.Color.Transparent;
            this.splitLine_H2.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.splitLine_H2.Name = "splitLine_H2";
            this.splitLine_H2.Size = new System.Drawing.Size(320, 10);
            this.splitLine_H2.TabIndex = 11;
            this.splitLine_H2.TabStop = false;
            this.splitLine_H2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.White;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.Transparent;
            this.panel11.Controls.Add(this.metroLabel22);
            this.panel11.Margin = new System.Windows.Forms.Padding(0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(320, 30);
            this.panel11.TabIndex = 20;
            // 
            // metroLabel22
            // 
            this.metroLabel22.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel22.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.metroLabel22.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.metroLabel22.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.metroLabel22.Location = new System.Drawing.Point(10, 0);
            this.metroLabel22.Name = "metroLabel22";
            this.metroLabel22.Size = new System.Drawing.Size(300, 30);
            this.metroLabel22.TabIndex = 0;
            this.metroLabel22.Text = "支付方式";
            this.metroLabel22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel22.UseCustomBackColor = true;
            this.metroLabel22.UseCustomForeColor = true;
            // 
            // flpInfoPanel
            // 
            this.flpInfoPanel.AutoSize = true;
            this.flpInfoPanel.BackColor = System.Drawing.Color.Transparent;
            this.flpInfoPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpInfoPanel.Margin = new System.Windows.Forms.Padding(0);
            this.flpInfoPanel.MinimumSize = new System.Drawing.Size(320, 30);
            this.flpInfoPanel.Name = "flpInfoPanel";
            this.flpInfoPanel.Size = new System.Drawing.Size(320, 30);
            this.flpInfoPanel.TabIndex = 21;
            this.flpInfoPanel.WrapContents = false;
            // 
            // metroGrid2
            // 
            this.metroGrid2.AllowUserToAddRows = false;
            this.metroGrid2.AllowUserToDeleteRows = false;
            this.metroGrid2.AllowUserToResizeRows = false;
            this.metroGrid2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.metroGrid2.BackgroundColor = System.Drawing.Color.White;
            this.metroGrid2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.metroGrid2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.metroGrid2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGrid2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.metroGrid2.ColumnHeadersHeight = 48;
            this.metroGrid2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.metroGrid2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.商品名称,
            this.数量,
            this.小计});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(2, 190, 187);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.metroGrid2.DefaultCellStyle = dataGridViewCellStyle2;
            this.metroGrid2.EnableHeadersVisualStyles = false;
            this.metroGrid2.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.metroGrid2.Location = new System.Drawing.Point(370, 5);
            this.metroGrid2.MultiSelect = false;
            this.metroGrid2.Name = "metroGrid2";
            this.metroGrid2.ReadOnly = true;
            this.metroGrid2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.metroGrid2.RowHeadersVisible = false;
            this.metroGrid2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.metroGrid2.RowTemplate.Height = 38;
            this.metroGrid2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.metroGrid2.Size = new System.Drawing.Size(580, 500);
            this.metroGrid2.TabIndex = 1;
            this.metroGrid2.UseCustomBackColor = true;
            this.metroGrid2.UseCustomForeColor = true;
            this.metroGrid2.UseStyleColors = true;
            this.metroGrid2.Visible = false;
            // 
            // 商品名称
            // 
            this.商品名称.FillWeight = 250F;
            this.商品名称.HeaderText = "商品名称";
            this.商品名称.Name = "商品名称";
            this.商品名称.ReadOnly = true;
            // 
            // 数量
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.数量.DefaultCellStyle = dataGridViewCellStyle3;
            this.数量.FillWeight = 80F;
            this.数量.HeaderText = "数量";
            this.数量.Name = "数量";
            this.数量.ReadOnly = true;
            // 
            // 小计
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.小计.DefaultCellStyle = dataGridViewCellStyle4;
            this.小计.HeaderText = "小计";
            this.小计.Name = "小计";
            this.小计.ReadOnly = true;
            // 
            // btnRefund
            // 
            this.btnRefund.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefund.BackColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnRefund.BackgroundImageDown = null;
            this.btnRefund.BackgroundImageUp = null;
            this.btnRefund.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnRefund.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefund.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRefund.ForeColor = System.Drawing.Color.White;
            this.btnRefund.IsChecked = false;
            this.btnRefund.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnRefund.IsShowBottomLine = false;
            this.btnRefund.Location = new System.Drawing.Point(540, 8);
            this.btnRefund.Name = "btnRefund";
            this.btnRefund.Size = new System.Drawing.Size(130, 50);
            this.btnRefund.TabIndex = 2;
            this.btnRefund.Text = "整单退款";
            this.btnRefund.UseCustomBackColor = true;
            this.btnRefund.UseCustomForeColor = true;
            this.btnRefund.UseSelectable = true;
            this.btnRefund.UseVisualStyleBackColor = false;
            this.btnRefund.Visible = false;
            // 
            // btnRefundPart
            // 
            this.btnRefundPart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefundPart.BackColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnRefundPart.BackgroundImageDown = null;
            this.btnRefundPart.BackgroundImageUp = null;
            this.btnRefundPart.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnRefundPart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefundPart.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRefundPart.ForeColor = System.Drawing.Color.White;
            this.btnRefundPart.IsChecked = false;
            this.btnRefundPart.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnRefundPart.IsShowBottomLine = false;
            this.btnRefundPart.Location = new System.Drawing.Point(680, 8);
            this.btnRefundPart.Name = "btnRefundPart";
            this.btnRefundPart.Size = new System.Drawing.Size(130, 50);
            this.btnRefundPart.TabIndex = 3;
            this.btnRefundPart.Text = "部分退款";
            this.btnRefundPart.UseCustomBackColor = true;
            this.btnRefundPart.UseCustomForeColor = true;
            this.btnRefundPart.UseSelectable = true;
            this.btnRefundPart.UseVisualStyleBackColor = false;
            this.btnRefundPart.Visible = false;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnExit.BackgroundImageDown = null;
            this.btnExit.BackgroundImageUp = null;
            this.btnExit.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.IsChecked = false;
            this.btnExit.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnExit.IsShowBottomLine = false;
            this.btnExit.Location = new System.Drawing.Point(820, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(130, 50);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "退出";
            this.btnExit.UseCustomBackColor = true;
            this.btnExit.UseCustomForeColor = true;
            this.btnExit.UseSelectable = true;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Visible = false;
            // 
            // FrmCrossPOS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.KeyPreview = true;
            this.Name = "FrmCrossPOS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "跨POS退单";
            this.Load += new System.EventHandler(this.FrmCrossPOS_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCrossPOS_KeyDown);
            // 
            // ctbDetail
            // 
            this.ctbDetail.BackColor = System.Drawing.Color.Transparent;
            this.ctbDetail.ConerRadius = 24;
            this.ctbDetail.Controls.Add(this.pnldetail);
            this.ctbDetail.Controls.Add(this.panel2);
            this.ctbDetail.Controls.Add(this.panel12);
            this.ctbDetail.Controls.Add(this.metroPanel1);
            this.ctbDetail.Controls.Add(this.panel13);
            this.ctbDetail.FillColor = System.Drawing.Color.Transparent;
            this.ctbDetail.IsAllowShowRect = true;
            this.ctbDetail.IsRadius = false;
            this.ctbDetail.IsShowRect = false;
            this.ctbDetail.Location = new System.Drawing.Point(224, 6);
            this.ctbDetail.Name = "ctbDetail";
            this.ctbDetail.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.ctbDetail.RectWidth = 1;
            this.ctbDetail.Size = new System.Drawing.Size(103, 682);
            this.ctbDetail.TabIndex = 5;
            // 
            // pnldetail
            // 
            this.pnldetail.AutoScroll = true;
            this.pnldetail.BackColor = System.Drawing.Color.Transparent;
            this.pnldetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnldetail.Location = new System.Drawing.Point(0, 106);
            this.pnldetail.Name = "pnldetail";
            this.pnldetail.Size = new System.Drawing.Size(103, 444);
            this.pnldetail.TabIndex = 24;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.labtotalquantity);
            this.panel2.Controls.Add(this.labtotalamount);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 550);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(103, 60);
            this.panel2.TabIndex = 23;
            // 
            // labtotalquantity
            // 
            this.labtotalquantity.BackColor = System.Drawing.Color.Transparent;
            this.labtotalquantity.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labtotalquantity.FontSize = 12;
            this.labtotalquantity.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labtotalquantity.IsBold = false;
            this.labtotalquantity.IsThemeTxt = true;
            this.labtotalquantity.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labtotalquantity.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labtotalquantity.Location = new System.Drawing.Point(0, 0);
            this.labtotalquantity.Name = "labtotalquantity";
            this.labtotalquantity.Size = new System.Drawing.Size(424, 30);
            this.labtotalquantity.TabIndex = 10;
            this.labtotalquantity.Text = "数量：0";
            this.labtotalquantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labtotalquantity.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            // 
            // labtotalamount
            // 
            this.labtotalamount.BackColor = System.Drawing.Color.Transparent;
            this.labtotalamount.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labtotalamount.FontSize = 12;
            this.labtotalamount.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labtotalamount.IsBold = false;
            this.labtotalamount.IsThemeTxt = true;
            this.labtotalamount.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labtotalamount.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labtotalamount.Location = new System.Drawing.Point(0, 30);
            this.labtotalamount.Name = "labtotalamount";
            this.labtotalamount.Size = new System.Drawing.Size(424, 30);
            this.labtotalamount.TabIndex = 9;
            this.labtotalamount.Text = "应退：0";
            this.labtotalamount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labtotalamount.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.FromArgb(200, 33, 38, 44);
            this.panel12.Controls.Add(this.btnNext);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel12.Location = new System.Drawing.Point(0, 610);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(103, 72);
            this.panel12.TabIndex = 22;
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNext.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnNext.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNext.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnNext.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnNext.BtnText = "下一步";
            this.btnNext.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnNext.ConerRadius = 10;
            this.btnNext.CtlName = null;
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.FillColor = System.Drawing.Color.Transparent;
            this.btnNext.ImgBtn_TransFillColor = true;
            this.btnNext.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNext.IsAllowCheckd = false;
            this.btnNext.IsAllowShowRect = true;
            this.btnNext.IsChecked = false;
            this.btnNext.IsChecked_Tips = false;
            this.btnNext.IsClickCancel = true;
            this.btnNext.IsRadioButton = false;
            this.btnNext.IsRadius = true;
            this.btnNext.IsShowRect = false;
            this.btnNext.IsShowTips = false;
            this.btnNext.IsThemeButton = true;
            this.btnNext.Location = new System.Drawing.Point(177, 6);
            this.btnNext.Name = "btnNext";
            this.btnNext.RadioButtonGroup = "";
            this.btnNext.RectColor = System.Drawing.Color.Transparent;
            this.btnNext.RectWidth = 1;
            this.btnNext.Size = new System.Drawing.Size(90, 60);
            this.btnNext.TabIndex = 14;
            this.btnNext.TabStop = false;
            this.btnNext.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            this.btnNext.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnNext.TipsForeColor = System.Drawing.Color.White;
            this.btnNext.TipsText = "";
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.tableLayoutPanel1);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 60);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(103, 46);
            this.metroPanel1.TabIndex = 21;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Controls.Add(this.labtotal, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.labquantity, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labprice, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lanname, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(103, 46);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // labtotal
            // 
            this.labtotal.BackColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.labtotal.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labtotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labtotal.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.labtotal.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.labtotal.ForeColor = System.Drawing.Color.White;
            this.labtotal.Location = new System.Drawing.Point(65, 0);
            this.labtotal.Margin = new System.Windows.Forms.Padding(0);
            this.labtotal.Name = "labtotal";
            this.labtotal.Size = new System.Drawing.Size(18, 46);
            this.labtotal.TabIndex = 5;
            this.labtotal.Text = "小计";
            this.labtotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labtotal.UseCustomBackColor = true;
            this.labtotal.UseCustomForeColor = true;
            // 
            // labquantity
            // 
            this.labquantity.BackColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.labquantity.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labquantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labquantity.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.labquantity.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.labquantity.ForeColor = System.Drawing.Color.White;
            this.labquantity.Location = new System.Drawing.Point(49, 0);
            this.labquantity.Margin = new System.Windows.Forms.Padding(0);
            this.labquantity.Name = "labquantity";
            this.labquantity.Size = new System.Drawing.Size(16, 46);
            this.labquantity.TabIndex = 4;
            this.labquantity.Text = "数量";
            this.labquantity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labquantity.UseCustomBackColor = true;
            this.labquantity.UseCustomForeColor = true;
            // 
            // labprice
            // 
            this.labprice.BackColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.labprice.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.labprice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labprice.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.labprice.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.labprice.ForeColor = System.Drawing.Color.White;
            this.labprice.Location = new System.Drawing.Point(33, 0);
            this.labprice.Margin = new System.Windows.Forms.Padding(0);
            this.labprice.Name = "labprice";
            this.labprice.Size = new System.Drawing.Size(16, 46);
            this.labprice.TabIndex = 3;
            this.labprice.Text = "售价";
            this.labprice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labprice.UseCustomBackColor = true;
            this.labprice.UseCustomForeColor = true;
            // 
            // lanname
            // 
            this.lanname.BackColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.lanname.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.lanname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lanname.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.lanname.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.lanname.ForeColor = System.Drawing.Color.White;
            this.lanname.Location = new System.Drawing.Point(0, 0);
            this.lanname.Margin = new System.Windows.Forms.Padding(0);
            this.lanname.Name = "lanname";
            this.lanname.Size = new System.Drawing.Size(33, 46);
            this.lanname.TabIndex = 2;
            this.lanname.Text = "商品名称";
            this.lanname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lanname.UseCustomBackColor = true;
            this.lanname.UseCustomForeColor = true;
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.Transparent;
            this.panel13.Controls.Add(this.btnReturnBill);
            this.panel13.Controls.Add(this.labelEx2);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel13.Location = new System.Drawing.Point(0, 0);
            this.panel13.Name = "panel13";
            this.panel13.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.panel13.Size = new System.Drawing.Size(103, 60);
            this.panel13.TabIndex = 3;
            // 
            // btnReturnBill
            // 
            this.btnReturnBill.BackColor = System.Drawing.Color.Transparent;
            this.btnReturnBill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnReturnBill.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnReturnBill.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReturnBill.BtnForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.btnReturnBill.BtnImgType = belbebex.pos.ui.themes.BtnImgType.PagePre_Big;
            this.btnReturnBill.BtnText = "";
            this.btnReturnBill.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnReturnBill.ConerRadius = 20;
            this.btnReturnBill.CtlName = null;
            this.btnReturnBill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReturnBill.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnReturnBill.FillColor = System.Drawing.Color.Transparent;
            this.btnReturnBill.ImgBtn_TransFillColor = true;
            this.btnReturnBill.ImgLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnReturnBill.IsAllowCheckd = false;
            this.btnReturnBill.IsAllowShowRect = true;
            this.btnReturnBill.IsChecked = false;
            this.btnReturnBill.IsChecked_Tips = false;
            this.btnReturnBill.IsClickCancel = true;
            this.btnReturnBill.IsRadioButton = false;
            this.btnReturnBill.IsRadius = true;
            this.btnReturnBill.IsShowRect = false;
            this.btnReturnBill.IsShowTips = false;
            this.btnReturnBill.IsThemeButton = true;
            this.btnReturnBill.Location = new System.Drawing.Point(0, 0);
            this.btnReturnBill.Name = "btnReturnBill";
            this.btnReturnBill.RadioButtonGroup = "";
            this.btnReturnBill.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnReturnBill.RectWidth = 1;
            this.btnReturnBill.Size = new System.Drawing.Size(40, 60);
            this.btnReturnBill.TabIndex = 28;
            this.btnReturnBill.TabStop = false;
            this.btnReturnBill.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            this.btnReturnBill.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnReturnBill.TipsForeColor = System.Drawing.Color.Black;
            this.btnReturnBill.TipsText = "";
            // 
            // labelEx2
            // 
            this.labelEx2.BackColor = System.Drawing.Color.Transparent;
            this.labelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEx2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx2.FontSize = 12;
            this.labelEx2.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labelEx2.IsBold = false;
            this.labelEx2.IsThemeTxt = true;
            this.labelEx2.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx2.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx2.Location = new System.Drawing.Point(0, 0);
            this.labelEx2.Margin = new System.Windows.Forms.Padding(0);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(83, 60);
            this.labelEx2.TabIndex = 11;
            this.labelEx2.Text = "退款退货";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelEx2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            // 
            // ctbRefundplan
            // 
            this.ctbRefundplan.BackColor = System.Drawing.Color.Transparent;
            this.ctbRefundplan.ConerRadius = 24;
            this.ctbRefundplan.Controls.Add(this.pnlpayment);
            this.ctbRefundplan.Controls.Add(this.metroPanel2);
            this.ctbRefundplan.Controls.Add(this.panel14);
            this.ctbRefundplan.Controls.Add(this.panel15);
            this.ctbRefundplan.Controls.Add(this.panel16);
            this.ctbRefundplan.FillColor = System.Drawing.Color.Transparent;
            this.ctbRefundplan.IsAllowShowRect = true;
            this.ctbRefundplan.IsRadius = false;
            this.ctbRefundplan.IsShowRect = false;
            this.ctbRefundplan.Location = new System.Drawing.Point(344, 6);
            this.ctbRefundplan.Name = "ctbRefundplan";
            this.ctbRefundplan.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.ctbRefundplan.RectWidth = 1;
            this.ctbRefundplan.Size = new System.Drawing.Size(43, 682);
            this.ctbRefundplan.TabIndex = 6;
            this.ctbRefundplan.Visible = false;
            // 
            // pnlpayment
            // 
            this.pnlpayment.AutoScroll = true;
            this.pnlpayment.BackColor = System.Drawing.Color.Transparent;
            this.pnlpayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlpayment.Location = new System.Drawing.Point(0, 168);
            this.pnlpayment.Name = "pnlpayment";
            this.pnlpayment.Size = new System.Drawing.Size(43, 382);
            this.pnlpayment.TabIndex = 26;
            // 
            // metroPanel2
            // 
            this.metroPanel2.Controls.Add(this.labUnallocatedrefundamount);
            this.metroPanel2.Controls.Add(this.labRefundamount);
            this.metroPanel2.Controls.Add(this.metroLabel5);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(0, 60);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.metroPanel2.Size = new System.Drawing.Size(43, 108);
            this.metroPanel2.TabIndex = 25;
            this.metroPanel2.UseCustomBackColor = true;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // labUnallocatedrefundamount
            // 
            this.labUnallocatedrefundamount.BackColor = System.Drawing.Color.Transparent;
            this.labUnallocatedrefundamount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labUnallocatedrefundamount.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labUnallocatedrefundamount.FontSize = 12;
            this.labUnallocatedrefundamount.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labUnallocatedrefundamount.IsBold = false;
            this.labUnallocatedrefundamount.IsThemeTxt = true;
            this.labUnallocatedrefundamount.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labUnallocatedrefundamount.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labUnallocatedrefundamount.Location = new System.Drawing.Point(0, 30);
            this.labUnallocatedrefundamount.Name = "labUnallocatedrefundamount";
            this.labUnallocatedrefundamount.Size = new System.Drawing.Size(33, 32);
            this.labUnallocatedrefundamount.TabIndex = 9;
            this.labUnallocatedrefundamount.Text = "未分配退款金额：0";
            this.labUnallocatedrefundamount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labUnallocatedrefundamount.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            // 
            // labRefundamount
            // 
            this.labRefundamount.BackColor = System.Drawing.Color.Transparent;
            this.labRefundamount.Dock = System.Windows.Forms.DockStyle.Top;
            this.labRefundamount.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labRefundamount.FontSize = 12;
            this.labRefundamount.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labRefundamount.IsBold = false;
            this.labRefundamount.IsThemeTxt = true;
            this.labRefundamount.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labRefundamount.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labRefundamount.Location = new System.Drawing.Point(0, 0);
            this.labRefundamount.Name = "labRefundamount";
            this.labRefundamount.Size = new System.Drawing.Size(33, 30);
            this.labRefundamount.TabIndex = 10;
            this.labRefundamount.Text = "退款金额：0";
            this.labRefundamount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labRefundamount.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            // 
            // metroLabel5
            // 
            this.metroLabel5.BackColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroLabel5.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.metroLabel5.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.metroLabel5.ForeColor = System.Drawing.Color.White;
            this.metroLabel5.Location = new System.Drawing.Point(0, 62);
            this.metroLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(33, 46);
            this.metroLabel5.TabIndex = 2;
            this.metroLabel5.Text = "退款路径";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel5.UseCustomBackColor = true;
            this.metroLabel5.UseCustomForeColor = true;
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.Transparent;
            this.panel14.Controls.Add(this.labPay);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel14.Location = new System.Drawing.Point(0, 550);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(43, 60);
            this.panel14.TabIndex = 23;
            // 
            // labPay
            // 
            this.labPay.BackColor = System.Drawing.Color.Transparent;
            this.labPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labPay.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labPay.FontSize = 12;
            this.labPay.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labPay.IsBold = false;
            this.labPay.IsThemeTxt = true;
            this.labPay.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labPay.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labPay.Location = new System.Drawing.Point(0, 0);
            this.labPay.Name = "labPay";
            this.labPay.Size = new System.Drawing.Size(43, 60);
            this.labPay.TabIndex = 9;
            this.labPay.Text = "应退：0";
            this.labPay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labPay.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.Color.FromArgb(200, 33, 38, 44);
            this.panel15.Controls.Add(this.btnpaymentnext);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel15.Location = new System.Drawing.Point(0, 610);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(43, 72);
            this.panel15.TabIndex = 22;
            // 
            // btnpaymentnext
            // 
            this.btnpaymentnext.BackColor = System.Drawing.Color.Transparent;
            this.btnpaymentnext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnpaymentnext.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnpaymentnext.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnpaymentnext.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnpaymentnext.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnpaymentnext.BtnText = "下一步";
            this.btnpaymentnext.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnpaymentnext.ConerRadius = 10;
            this.btnpaymentnext.CtlName = null;
            this.btnpaymentnext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnpaymentnext.FillColor = System.Drawing.Color.Transparent;
            this.btnpaymentnext.ImgBtn_TransFillColor = true;
            this.btnpaymentnext.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnpaymentnext.IsAllowCheckd = false;
            this.btnpaymentnext.IsAllowShowRect = true;
            this.btnpaymentnext.IsChecked = false;
            this.btnpaymentnext.IsChecked_Tips = false;
            this.btnpaymentnext.IsClickCancel = true;
            this.btnpaymentnext.IsRadioButton = false;
            this.btnpaymentnext.IsRadius = true;
            this.btnpaymentnext.IsShowRect = false;
            this.btnpaymentnext.IsShowTips = false;
            this.btnpaymentnext.IsThemeButton = true;
            this.btnpaymentnext.Location = new System.Drawing.Point(177, 6);
            this.btnpaymentnext.Name = "btnpaymentnext";
            this.btnpaymentnext.RadioButtonGroup = "";
            this.btnpaymentnext.RectColor = System.Drawing.Color.Transparent;
            this.btnpaymentnext.RectWidth = 1;
            this.btnpaymentnext.Size = new System.Drawing.Size(90, 60);
            this.btnpaymentnext.TabIndex = 14;
            this.btnpaymentnext.TabStop = false;
            this.btnpaymentnext.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            this.btnpaymentnext.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnpaymentnext.TipsForeColor = System.Drawing.Color.White;
            this.btnpaymentnext.TipsText = "";
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.Color.Transparent;
            this.panel16.Controls.Add(this.btnReturnDetails);
            this.panel16.Controls.Add(this.labelEx4);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel16.Location = new System.Drawing.Point(0, 0);
            this.panel16.Margin = new System.Windows.Forms.Padding(0);
            this.panel16.Name = "panel16";
            this.panel16.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.panel16.Size = new System.Drawing.Size(43, 60);
            this.panel16.TabIndex = 3;
            // 
            // btnReturnDetails
            // 
            this.btnReturnDetails.BackColor = System.Drawing.Color.Transparent;
            this.btnReturnDetails.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnReturnDetails.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnReturnDetails.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReturnDetails.BtnForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.btnReturnDetails.BtnImgType = belbebex.pos.ui.themes.BtnImgType.PagePre_Big;
            this.btnReturnDetails.BtnText = "";
            this.btnReturnDetails.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnReturnDetails.ConerRadius = 20;
            this.btnReturnDetails.CtlName = null;
            this.btnReturnDetails.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReturnDetails.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnReturnDetails.FillColor = System.Drawing.Color.Transparent;
            this.btnReturnDetails.ImgBtn_TransFillColor = true;
            this.btnReturnDetails.ImgLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnReturnDetails.IsAllowCheckd = false;
            this.btnReturnDetails.IsAllowShowRect = true;
            this.btnReturnDetails.IsChecked = false;
            this.btnReturnDetails.IsChecked_Tips = false;
            this.btnReturnDetails.IsClickCancel = true;
            this.btnReturnDetails.IsRadioButton = false;
            this.btnReturnDetails.IsRadius = true;
            this.btnReturnDetails.IsShowRect = false;
            this.btnReturnDetails.IsShowTips = false;
            this.btnReturnDetails.IsThemeButton = true;
            this.btnReturnDetails.Location = new System.Drawing.Point(0, 0);
            this.btnReturnDetails.Name = "btnReturnDetails";
            this.btnReturnDetails.RadioButtonGroup = "";
            this.btnReturnDetails.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnReturnDetails.RectWidth = 1;
            this.btnReturnDetails.Size = new System.Drawing.Size(40, 60);
            this.btnReturnDetails.TabIndex = 28;
            this.btnReturnDetails.TabStop = false;
            this.btnReturnDetails.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            this.btnReturnDetails.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnReturnDetails.TipsForeColor = System.Drawing.Color.Black;
            this.btnReturnDetails.TipsText = "";
            // 
            // labelEx4
            // 
            this.labelEx4.BackColor = System.Drawing.Color.Transparent;
            this.labelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEx4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx4.FontSize = 12;
            this.labelEx4.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labelEx4.IsBold = false;
            this.labelEx4.IsThemeTxt = true;
            this.labelEx4.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx4.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx4.Location = new System.Drawing.Point(0, 0);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(23, 60);
            this.labelEx4.TabIndex = 11;
            this.labelEx4.Text = "退款方案";
            this.labelEx4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelEx4.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            // 
            // ctbpayment
            // 
            this.ctbpayment.BackColor = System.Drawing.Color.Transparent;
            this.ctbpayment.ConerRadius = 24;
            this.ctbpayment.Controls.Add(this.pnlRefundmethod);
            this.ctbpayment.Controls.Add(this.metroPanel3);
            this.ctbpayment.Controls.Add(this.panel17);
            this.ctbpayment.Controls.Add(this.panel18);
            this.ctbpayment.FillColor = System.Drawing.Color.Transparent;
            this.ctbpayment.IsAllowShowRect = true;
            this.ctbpayment.IsRadius = false;
            this.ctbpayment.IsShowRect = false;
            this.ctbpayment.Location = new System.Drawing.Point(410, 6);
            this.ctbpayment.Name = "ctbpayment";
            this.ctbpayment.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.ctbpayment.RectWidth = 1;
            this.ctbpayment.Size = new System.Drawing.Size(57, 682);
            this.ctbpayment.TabIndex = 7;
            this.ctbpayment.Visible = false;
            // 
            // pnlRefundmethod
            // 
            this.pnlRefundmethod.AutoScroll = true;
            this.pnlRefundmethod.BackColor = System.Drawing.Color.Transparent;
            this.pnlRefundmethod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRefundmethod.Location = new System.Drawing.Point(0, 168);
            this.pnlRefundmethod.Name = "pnlRefundmethod";
            this.pnlRefundmethod.Size = new System.Drawing.Size(57, 442);
            this.pnlRefundmethod.TabIndex = 26;
            // 
            // metroPanel3
            // 
            this.metroPanel3.Controls.Add(this.labAmount);
            this.metroPanel3.Controls.Add(this.labquantiy);
            this.metroPanel3.Controls.Add(this.metroLabel6);
            this.metroPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(0, 60);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.metroPanel3.Size = new System.Drawing.Size(57, 108);
            this.metroPanel3.TabIndex = 25;
            this.metroPanel3.UseCustomBackColor = true;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // labAmount
            // 
            this.labAmount.BackColor = System.Drawing.Color.Transparent;
            this.labAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labAmount.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labAmount.FontSize = 12;
            this.labAmount.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labAmount.IsBold = false;
            this.labAmount.IsThemeTxt = true;
            this.labAmount.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labAmount.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labAmount.Location = new System.Drawing.Point(0, 30);
            this.labAmount.Name = "labAmount";
            this.labAmount.Size = new System.Drawing.Size(47, 32);
            this.labAmount.TabIndex = 9;
            this.labAmount.Text = "退款金额：0";
            this.labAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labAmount.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            // 
            // labquantiy
            // 
            this.labquantiy.BackColor = System.Drawing.Color.Transparent;
            this.labquantiy.Dock = System.Windows.Forms.DockStyle.Top;
            this.labquantiy.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labquantiy.FontSize = 12;
            this.labquantiy.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labquantiy.IsBold = false;
            this.labquantiy.IsThemeTxt = true;
            this.labquantiy.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labquantiy.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labquantiy.Location = new System.Drawing.Point(0, 0);
            this.labquantiy.Name = "labquantiy";
            this.labquantiy.Size = new System.Drawing.Size(47, 30);
            this.labquantiy.TabIndex = 10;
            this.labquantiy.Text = "退款数量：0";
            this.labquantiy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labquantiy.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            // 
            // metroLabel6
            // 
            this.metroLabel6.BackColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.metroLabel6.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroLabel6.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.metroLabel6.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.metroLabel6.ForeColor = System.Drawing.Color.White;
            this.metroLabel6.Location = new System.Drawing.Point(0, 62);
            this.metroLabel6.Margin = new System.Windows.Forms.Padding(0);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(47, 46);
            this.metroLabel6.TabIndex = 2;
            this.metroLabel6.Text = "退款路径";
            this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel6.UseCustomBackColor = true;
            this.metroLabel6.UseCustomForeColor = true;
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.FromArgb(200, 33, 38, 44);
            this.panel17.Controls.Add(this.btnConfirmrefund);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel17.Location = new System.Drawing.Point(0, 610);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(57, 72);
            this.panel17.TabIndex = 22;
            // 
            // btnConfirmrefund
            // 
            this.btnConfirmrefund.BackColor = System.Drawing.Color.Transparent;
            this.btnConfirmrefund.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConfirmrefund.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnConfirmrefund.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConfirmrefund.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnConfirmrefund.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnConfirmrefund.BtnText = "确定退款";
            this.btnConfirmrefund.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnConfirmrefund.ConerRadius = 10;
            this.btnConfirmrefund.CtlName = null;
            this.btnConfirmrefund.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfirmrefund.FillColor = System.Drawing.Color.Transparent;
            this.btnConfirmrefund.ImgBtn_TransFillColor = true;
            this.btnConfirmrefund.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConfirmrefund.IsAllowCheckd = false;
            this.btnConfirmrefund.IsAllowShowRect = true;
            this.btnConfirmrefund.IsChecked = false;
            this.btnConfirmrefund.IsChecked_Tips = false;
            this.btnConfirmrefund.IsClickCancel = true;
            this.btnConfirmrefund.IsRadioButton = false;
            this.btnConfirmrefund.IsRadius = true;
            this.btnConfirmrefund.IsShowRect = false;
            this.btnConfirmrefund.IsShowTips = false;
            this.btnConfirmrefund.IsThemeButton = true;
            this.btnConfirmrefund.Location = new System.Drawing.Point(177, 6);
            this.btnConfirmrefund.Name = "btnConfirmrefund";
            this.btnConfirmrefund.RadioButtonGroup = "";
            this.btnConfirmrefund.RectColor = System.Drawing.Color.Transparent;
            this.btnConfirmrefund.RectWidth = 1;
            this.btnConfirmrefund.Size = new System.Drawing.Size(90, 60);
            this.btnConfirmrefund.TabIndex = 14;
            this.btnConfirmrefund.TabStop = false;
            this.btnConfirmrefund.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            this.btnConfirmrefund.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnConfirmrefund.TipsForeColor = System.Drawing.Color.White;
            this.btnConfirmrefund.TipsText = "";
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.Color.Transparent;
            this.panel18.Controls.Add(this.btnReturntoRefund);
            this.panel18.Controls.Add(this.labelEx6);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel18.Location = new System.Drawing.Point(0, 0);
            this.panel18.Name = "panel18";
            this.panel18.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.panel18.Size = new System.Drawing.Size(57, 60);
            this.panel18.TabIndex = 3;
            // 
            // btnReturntoRefund
            // 
            this.btnReturntoRefund.BackColor = System.Drawing.Color.Transparent;
            this.btnReturntoRefund.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnReturntoRefund.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnReturntoRefund.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReturntoRefund.BtnForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.btnReturntoRefund.BtnImgType = belbebex.pos.ui.themes.BtnImgType.PagePre_Big;
            this.btnReturntoRefund.BtnText = "";
            this.btnReturntoRefund.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnReturntoRefund.ConerRadius = 20;
            this.btnReturntoRefund.CtlName = null;
            this.btnReturntoRefund.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReturntoRefund.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnReturntoRefund.FillColor = System.Drawing.Color.Transparent;
            this.btnReturntoRefund.ImgBtn_TransFillColor = true;
            this.btnReturntoRefund.ImgLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnReturntoRefund.IsAllowCheckd = false;
            this.btnReturntoRefund.IsAllowShowRect = true;
            this.btnReturntoRefund.IsChecked = false;
            this.btnReturntoRefund.IsChecked_Tips = false;
            this.btnReturntoRefund.IsClickCancel = true;
            this.btnReturntoRefund.IsRadioButton = false;
            this.btnReturntoRefund.IsRadius = true;
            this.btnReturntoRefund.IsShowRect = false;
            this.btnReturntoRefund.IsShowTips = false;
            this.btnReturntoRefund.IsThemeButton = true;
            this.btnReturntoRefund.Location = new System.Drawing.Point(0, 0);
            this.btnReturntoRefund.Name = "btnReturntoRefund";
            this.btnReturntoRefund.RadioButtonGroup = "";
            this.btnReturntoRefund.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnReturntoRefund.RectWidth = 1;
            this.btnReturntoRefund.Size = new System.Drawing.Size(40, 60);
            this.btnReturntoRefund.TabIndex = 29;
            this.btnReturntoRefund.TabStop = false;
            this.btnReturntoRefund.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            this.btnReturntoRefund.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnReturntoRefund.TipsForeColor = System.Drawing.Color.Black;
            this.btnReturntoRefund.TipsText = "";
            // 
            // labelEx6
            // 
            this.labelEx6.BackColor = System.Drawing.Color.Transparent;
            this.labelEx6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEx6.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx6.FontSize = 12;
            this.labelEx6.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labelEx6.IsBold = false;
            this.labelEx6.IsThemeTxt = true;
            this.labelEx6.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx6.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx6.Location = new System.Drawing.Point(0, 0);
            this.labelEx6.Margin = new System.Windows.Forms.Padding(0);
            this.labelEx6.Name = "labelEx6";
            this.labelEx6.Size = new System.Drawing.Size(37, 60);
            this.labelEx6.TabIndex = 11;
            this.labelEx6.Text = "退款方式";
            this.labelEx6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelEx6.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid2)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlBody1.ResumeLayout(false);
            this.controlBase1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pnlFLPFirstChild.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.ctbDetail.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.metroPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.ctbRefundplan.ResumeLayout(false);
            this.metroPanel2.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.ctbpayment.ResumeLayout(false);
            this.metroPanel3.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
