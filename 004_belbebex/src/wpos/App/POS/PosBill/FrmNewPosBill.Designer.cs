using belbebex.pos.ui.themes;
namespace belbebex.wpos.App.POS.PosBill
{
    public partial class FrmNewPosBill
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewPosBill));
            this.metroGrid1 = new belbebex.pos.ui.Controls.MetroGrid();
            this.a = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.g = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.i = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.a1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isCancel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isRefund = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsSync = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.newPaging1 = new belbebex.wpos.App.Components.PosMember.View.NewPaging();
            this.newPosBillTopControlView1 = new belbebex.wpos.App.Components.PosBill.View.NewPosBillTopControlView();
            this.metroGrid2 = new belbebex.pos.ui.Controls.MetroGrid();
            this.商品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.原价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.折后价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.小计 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.slpRight = new System.Windows.Forms.SplitContainer();
            this.splbtn = new System.Windows.Forms.SplitContainer();
            this.btnRreturn = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnRefund = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnRePrintChu = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnRePrint = new belbebex.pos.ui.UserControls.BtnEx();
            this.flpInfoPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.controlBase1 = new belbebex.pos.ui.UserControls.ControlBase();
            this.pnldetail = new System.Windows.Forms.FlowLayoutPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.labtotalquantity = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labtotalamount = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnNext = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroPanel1 = new belbebex.ui.metro.Controls.MetroPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labtotal = new belbebex.ui.metro.Controls.MetroLabel();
            this.labquantity = new belbebex.ui.metro.Controls.MetroLabel();
            this.labprice = new belbebex.ui.metro.Controls.MetroLabel();
            this.lanname = new belbebex.ui.metro.Controls.MetroLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnReturnBill = new belbebex.pos.ui.UserControls.BtnEx();
            this.labelEx2 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.ctbRefundplan = new belbebex.pos.ui.UserControls.ControlBase();
            this.pnlpayment = new System.Windows.Forms.FlowLayoutPanel();
            this.metroPanel2 = new belbebex.ui.metro.Controls.MetroPanel();
            this.labUnallocatedrefundamount = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labRefundamount = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel4 = new belbebex.ui.metro.Controls.MetroLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labPay = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnpaymentnext = new belbebex.pos.ui.UserControls.BtnEx();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnReturnDetails = new belbebex.pos.ui.UserControls.BtnEx();
            this.labelEx4 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.ctbpayment = new belbebex.pos.ui.UserControls.ControlBase();
            this.pnlRefundmethod = new System.Windows.Forms.FlowLayoutPanel();
            this.metroPanel3 = new belbebex.ui.metro.Controls.MetroPanel();
            this.labAmount = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labquantiy = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel1 = new belbebex.ui.metro.Controls.MetroLabel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnConfirmrefund = new belbebex.pos.ui.UserControls.BtnEx();
            this.panel9 = new System.Windows.Forms.Panel();
            this.btnReturntoRefund = new belbebex.pos.ui.UserControls.BtnEx();
            this.labelEx6 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.pnlTop.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.cbRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slpRight)).BeginInit();
            this.slpRight.Panel1.SuspendLayout();
            this.slpRight.Panel2.SuspendLayout();
            this.slpRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splbtn)).BeginInit();
            this.splbtn.Panel1.SuspendLayout();
            this.splbtn.Panel2.SuspendLayout();
            this.splbtn.SuspendLayout();
            this.controlBase1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.metroPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.ctbRefundplan.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.ctbpayment.SuspendLayout();
            this.metroPanel3.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.newPosBillTopControlView1);
            this.pnlTop.Size = new System.Drawing.Size(939, 70);
            // 
            // pnlBody
            // 
            this.pnlBody.Size = new System.Drawing.Size(939, 688);
            // 
            // cbBody
            // 
            this.cbBody.Controls.Add(this.metroGrid1);
            this.cbBody.Controls.Add(this.newPaging1);
            this.cbBody.Size = new System.Drawing.Size(459, 688);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Location = new System.Drawing.Point(459, 0);
            this.splitLine_V1.Size = new System.Drawing.Size(10, 688);
            // 
            // cbRight
            // 
            this.cbRight.Controls.Add(this.slpRight);
            this.cbRight.Controls.Add(this.ctbpayment);
            this.cbRight.Controls.Add(this.ctbRefundplan);
            this.cbRight.Controls.Add(this.controlBase1);
            this.cbRight.Location = new System.Drawing.Point(469, 0);
            this.cbRight.Size = new System.Drawing.Size(470, 688);
            // 
            // metroGrid1
            // 
            this.metroGrid1.AllowUserToAddRows = false;
            this.metroGrid1.AllowUserToDeleteRows = false;
            this.metroGrid1.AllowUserToResizeColumns = false;
            this.metroGrid1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(29, 33, 38);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(0, 135, 132);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.LightGray;
            this.metroGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.metroGrid1.BackgroundColor = System.Drawing.Color.FromArgb(36, 41, 48);
            this.metroGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.metroGrid1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.metroGrid1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(24, 31, 36);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.metroGrid1.ColumnHeadersHeight = 48;
            this.metroGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.a,
            this.Column1,
            this.g,
            this.i,
            this.a1,
            this.Id,
            this.isCancel,
            this.isRefund,
            this.IsSync});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(36, 41, 48);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(0, 135, 132);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGrid1.DefaultCellStyle = dataGridViewCellStyle4;
            this.metroGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroGrid1.EnableHeadersVisualStyles = false;
            this.metroGrid1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metroGrid1.GridColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metroGrid1.Location = new System.Drawing.Point(0, 0);
            this.metroGrid1.MultiSelect = false;
            this.metroGrid1.Name = "metroGrid1";
            this.metroGrid1.ReadOnly = true;
            this.metroGrid1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(24, 31, 36);
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.metroGrid1.RowHeadersVisible = false;
            this.metroGrid1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGrid1.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.metroGrid1.RowTemplate.Height = 48;
            this.metroGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.metroGrid1.Size = new System.Drawing.Size(459, 644);
            this.metroGrid1.TabIndex = 4;
            this.metroGrid1.UseCustomBackColor = true;
            this.metroGrid1.UseCustomForeColor = true;
            this.metroGrid1.UseStyleColors = true;
            this.metroGrid1.SelectionChanged += new System.EventHandler(this.metroGrid1_SelectionChanged);
            // 
            // a
            // 
            this.a.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.a.DefaultCellStyle = dataGridViewCellStyle8;
            this.a.FillWeight = 180F;
            this.a.HeaderText = " 账单号";
            this.a.Name = "a";
            this.a.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle10;
            this.Column1.FillWeight = 100.1898F;
            this.Column1.HeaderText = "支付时间";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // g
            // 
            this.g.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.g.DefaultCellStyle = dataGridViewCellStyle11;
            this.g.FillWeight = 90.17078F;
            this.g.HeaderText = "实收额";
            this.g.Name = "g";
            this.g.ReadOnly = true;
            // 
            // i
            // 
            this.i.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.i.FillWeight = 50F;
            this.i.HeaderText = "桌台";
            this.i.Name = "i";
            this.i.ReadOnly = true;
            // 
            // a1
            // 
            this.a1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.a1.DefaultCellStyle = dataGridViewCellStyle13;
            this.a1.FillWeight = 60.13283F;
            this.a1.HeaderText = "退单";
            this.a1.Name = "a1";
            this.a1.ReadOnly = true;
            // 
            // Id
            // 
            this.Id.FillWeight = 1F;
            this.Id.HeaderText = " ID";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.Visible = false;
            this.Id.Width = 5;
            // 
            // isCancel
            // 
            this.isCancel.HeaderText = "isCancel";
            this.isCancel.Name = "isCancel";
            this.isCancel.ReadOnly = true;
            this.isCancel.Visible = false;
            // 
            // isRefund
            // 
            this.isRefund.HeaderText = "isRefund";
            this.isRefund.Name = "isRefund";
            this.isRefund.ReadOnly = true;
            this.isRefund.Visible = false;
            // 
            // IsSync
            // 
            this.IsSync.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.IsSync.DefaultCellStyle = dataGridViewCellStyle14;
            this.IsSync.FillWeight = 60F;
            this.IsSync.HeaderText = "同步";
            this.IsSync.Name = "IsSync";
            this.IsSync.ReadOnly = true;
            // 
            // newPaging1
            // 
            this.newPaging1.BackColor = System.Drawing.Color.Transparent;
            this.newPaging1.CurrPage = 0;
            this.newPaging1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newPaging1.Location = new System.Drawing.Point(0, 644);
            this.newPaging1.Name = "newPaging1";
            this.newPaging1.PageSize = 20;
            this.newPaging1.PageTotal = 0;
            this.newPaging1.Size = new System.Drawing.Size(459, 44);
            this.newPaging1.TabIndex = 1;
            this.newPaging1.TotalRows = 0;
            // 
            // newPosBillTopControlView1
            // 
            this.newPosBillTopControlView1.BackColor = System.Drawing.Color.Transparent;
            this.newPosBillTopControlView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newPosBillTopControlView1.Location = new System.Drawing.Point(0, 0);
            this.newPosBillTopControlView1.Name = "newPosBillTopControlView1";
            this.newPosBillTopControlView1.Size = new System.Drawing.Size(939, 70);
            this.newPosBillTopControlView1.TabIndex = 1;
            // 
            // metroGrid2
            // 
            this.metroGrid2.AllowUserToAddRows = false;
            this.metroGrid2.AllowUserToDeleteRows = false;
            this.metroGrid2.AllowUserToResizeColumns = false;
            this.metroGrid2.AllowUserToResizeRows = false;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.FromArgb(29, 33, 38);
            dataGridViewCellStyle15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(0, 135, 132);
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.LightGray;
            this.metroGrid2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle15;
            this.metroGrid2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.metroGrid2.BackgroundColor = System.Drawing.Color.FromArgb(36, 41, 48);
            this.metroGrid2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.metroGrid2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.metroGrid2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.FromArgb(24, 31, 36);
            dataGridViewCellStyle16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGrid2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.metroGrid2.ColumnHeadersHeight = 48;
            this.metroGrid2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.metroGrid2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.商品名称,
            this.原价,
            this.折后价,
            this.数量,
            this.小计});
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.FromArgb(36, 41, 48);
            dataGridViewCellStyle17.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.FromArgb(0, 135, 132);
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.metroGrid2.DefaultCellStyle = dataGridViewCellStyle17;
            this.metroGrid2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroGrid2.EnableHeadersVisualStyles = false;
            this.metroGrid2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metroGrid2.GridColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metroGrid2.Location = new System.Drawing.Point(0, 0);
            this.metroGrid2.MultiSelect = false;
            this.metroGrid2.Name = "metroGrid2";
            this.metroGrid2.ReadOnly = true;
            this.metroGrid2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.FromArgb(23, 31, 36);
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGrid2.RowHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.metroGrid2.RowHeadersVisible = false;
            this.metroGrid2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.metroGrid2.RowTemplate.Height = 38;
            this.metroGrid2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.metroGrid2.Size = new System.Drawing.Size(389, 294);
            this.metroGrid2.TabIndex = 2;
            this.metroGrid2.UseCustomBackColor = true;
            this.metroGrid2.UseCustomForeColor = true;
            this.metroGrid2.UseStyleColors = true;
            // 
            // 商品名称
            // 
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.商品名称.DefaultCellStyle = dataGridViewCellStyle19;
            this.商品名称.FillWeight = 250F;
            this.商品名称.HeaderText = "商品名称";
            this.商品名称.Name = "商品名称";
            this.商品名称.ReadOnly = true;
            // 
            // 原价
            // 
            this.原价.HeaderText = "原价";
            this.原价.Name = "原价";
            this.原价.ReadOnly = true;
            // 
            // 折后价
            // 
            dataGridViewCellStyle20.Format = "N2";
            this.折后价.DefaultCellStyle = dataGridViewCellStyle20;
            this.折后价.HeaderText = "折后价";
            this.折后价.Name = "折后价";
            this.折后价.ReadOnly = true;
            // 
            // 数量
            // 
            this.数量.FillWeight = 80F;
            this.数量.HeaderText = "数量";
            this.数量.Name = "数量";
            this.数量.ReadOnly = true;
            // 
            // 小计
            // 
            dataGridViewCellStyle21.Format = "N2";
            this.小计.DefaultCellStyle = dataGridViewCellStyle21;
            this.小计.HeaderText = "小计";
            this.小计.Name = "小计";
            this.小计.ReadOnly = true;
            // 
            // slpRight
            // 
            this.slpRight.Location = new System.Drawing.Point(6, 3);
            this.slpRight.Name = "slpRight";
            this.slpRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // slpRight.Panel1
            // 
            this.slpRight.Panel1.Controls.Add(this.splbtn);
            this.slpRight.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.slpRight.Panel1MinSize = 360;
            // 
            // slpRight.Panel2
            // 
            this.slpRight.Panel2.Controls.Add(this.flpInfoPanel);
            this.slpRight.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.slpRight.Panel2MinSize = 150;
            this.slpRight.Size = new System.Drawing.Size(389, 676);
            this.slpRight.SplitterDistance = 360;
            this.slpRight.TabIndex = 3;
            // 
            // splbtn
            // 
            this.splbtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splbtn.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splbtn.Location = new System.Drawing.Point(0, 0);
            this.splbtn.Name = "splbtn";
            this.splbtn.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splbtn.Panel1
            // 
            this.splbtn.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.splbtn.Panel1.Controls.Add(this.btnRreturn);
            this.splbtn.Panel1.Controls.Add(this.btnRefund);
            this.splbtn.Panel1.Controls.Add(this.btnRePrintChu);
            this.splbtn.Panel1.Controls.Add(this.btnRePrint);
            this.splbtn.Panel1MinSize = 10;
            // 
            // splbtn.Panel2
            // 
            this.splbtn.Panel2.Controls.Add(this.metroGrid2);
            this.splbtn.Size = new System.Drawing.Size(389, 360);
            this.splbtn.SplitterDistance = 61;
            this.splbtn.SplitterWidth = 5;
            this.splbtn.TabIndex = 0;
            // 
            // btnRreturn
            // 
            this.btnRreturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRreturn.BackColor = System.Drawing.Color.Transparent;
            this.btnRreturn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRreturn.BackgroundImage")));
            this.btnRreturn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRreturn.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnRreturn.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRreturn.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnRreturn.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnRreturn.BtnText = "退款退货";
            this.btnRreturn.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnRreturn.ConerRadius = 10;
            this.btnRreturn.CtlName = "TuiKuanTuiHuo";
            this.btnRreturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRreturn.FillColor = System.Drawing.Color.Transparent;
            this.btnRreturn.ImgBtn_TransFillColor = true;
            this.btnRreturn.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRreturn.IsAllowCheckd = false;
            this.btnRreturn.IsAllowShowRect = true;
            this.btnRreturn.IsChecked = false;
            this.btnRreturn.IsChecked_Tips = false;
            this.btnRreturn.IsClickCancel = true;
            this.btnRreturn.IsRadioButton = false;
            this.btnRreturn.IsRadius = true;
            this.btnRreturn.IsShowRect = false;
            this.btnRreturn.IsShowTips = false;
            this.btnRreturn.IsThemeButton = true;
            this.btnRreturn.Location = new System.Drawing.Point(5, -1);
            this.btnRreturn.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.btnRreturn.Name = "btnRreturn";
            this.btnRreturn.RadioButtonGroup = "";
            this.btnRreturn.RectColor = System.Drawing.Color.Transparent;
            this.btnRreturn.RectWidth = 1;
            this.btnRreturn.Size = new System.Drawing.Size(90, 59);
            this.btnRreturn.TabIndex = 29;
            this.btnRreturn.TabStop = false;
            this.btnRreturn.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            this.btnRreturn.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnRreturn.TipsForeColor = System.Drawing.Color.White;
            this.btnRreturn.TipsText = "";
            // 
            // btnRefund
            // 
            this.btnRefund.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefund.BackColor = System.Drawing.Color.Transparent;
            this.btnRefund.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRefund.BackgroundImage")));
            this.btnRefund.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRefund.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnRefund.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRefund.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnRefund.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnRefund.BtnText = "退此单";
            this.btnRefund.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnRefund.ConerRadius = 10;
            this.btnRefund.CtlName = "TuiCiDan";
            this.btnRefund.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefund.FillColor = System.Drawing.Color.Transparent;
            this.btnRefund.ImgBtn_TransFillColor = true;
            this.btnRefund.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRefund.IsAllowCheckd = false;
            this.btnRefund.IsAllowShowRect = true;
            this.btnRefund.IsChecked = false;
            this.btnRefund.IsChecked_Tips = false;
            this.btnRefund.IsClickCancel = true;
            this.btnRefund.IsRadioButton = false;
            this.btnRefund.IsRadius = true;
            this.btnRefund.IsShowRect = false;
            this.btnRefund.IsShowTips = false;
            this.btnRefund.IsThemeButton = true;
            this.btnRefund.Location = new System.Drawing.Point(102, -2);
            this.btnRefund.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.btnRefund.Name = "btnRefund";
            this.btnRefund.RadioButtonGroup = "";
            this.btnRefund.RectColor = System.Drawing.Color.Transparent;
            this.btnRefund.RectWidth = 1;
            this.btnRefund.Size = new System.Drawing.Size(90, 59);
            this.btnRefund.TabIndex = 28;
            this.btnRefund.TabStop = false;
            this.btnRefund.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            this.btnRefund.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnRefund.TipsForeColor = System.Drawing.Color.White;
            this.btnRefund.TipsText = "";
            // 
            // btnRePrintChu
            // 
            this.btnRePrintChu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRePrintChu.BackColor = System.Drawing.Color.Transparent;
            this.btnRePrintChu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRePrintChu.BackgroundImage")));
            this.btnRePrintChu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRePrintChu.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnRePrintChu.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRePrintChu.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnRePrintChu.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnRePrintChu.BtnText = "重打厨打";
            this.btnRePrintChu.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnRePrintChu.ConerRadius = 10;
            this.btnRePrintChu.CtlName = "ChongDaChuDa";
            this.btnRePrintChu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRePrintChu.FillColor = System.Drawing.Color.Transparent;
            this.btnRePrintChu.ImgBtn_TransFillColor = true;
            this.btnRePrintChu.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRePrintChu.IsAllowCheckd = false;
            this.btnRePrintChu.IsAllowShowRect = true;
            this.btnRePrintChu.IsChecked = false;
            this.btnRePrintChu.IsChecked_Tips = false;
            this.btnRePrintChu.IsClickCancel = true;
            this.btnRePrintChu.IsRadioButton = false;
            this.btnRePrintChu.IsRadius = true;
            this.btnRePrintChu.IsShowRect = false;
            this.btnRePrintChu.IsShowTips = false;
            this.btnRePrintChu.IsThemeButton = true;
            this.btnRePrintChu.Location = new System.Drawing.Point(199, -2);
            this.btnRePrintChu.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.btnRePrintChu.Name = "btnRePrintChu";
            this.btnRePrintChu.RadioButtonGroup = "";
            this.btnRePrintChu.RectColor = System.Drawing.Color.Transparent;
            this.btnRePrintChu.RectWidth = 1;
            this.btnRePrintChu.Size = new System.Drawing.Size(90, 59);
            this.btnRePrintChu.TabIndex = 27;
            this.btnRePrintChu.TabStop = false;
            this.btnRePrintChu.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            this.btnRePrintChu.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnRePrintChu.TipsForeColor = System.Drawing.Color.White;
            this.btnRePrintChu.TipsText = "";
            // 
            // btnRePrint
            // 
            this.btnRePrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRePrint.BackColor = System.Drawing.Color.Transparent;
            this.btnRePrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRePrint.BackgroundImage")));
            this.btnRePrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRePrint.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnRePrint.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRePrint.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnRePrint.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnRePrint.BtnText = "重打单据";
            this.btnRePrint.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnRePrint.ConerRadius = 10;
            this.btnRePrint.CtlName = "ChongDaDanJu";
            this.btnRePrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRePrint.FillColor = System.Drawing.Color.Transparent;
            this.btnRePrint.ImgBtn_TransFillColor = true;
            this.btnRePrint.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRePrint.IsAllowCheckd = false;
            this.btnRePrint.IsAllowShowRect = true;
            this.btnRePrint.IsChecked = false;
            this.btnRePrint.IsChecked_Tips = false;
            this.btnRePrint.IsClickCancel = true;
            this.btnRePrint.IsRadioButton = false;
            this.btnRePrint.IsRadius = true;
            this.btnRePrint.IsShowRect = false;
            this.btnRePrint.IsShowTips = false;
            this.btnRePrint.IsThemeButton = true;
            this.btnRePrint.Location = new System.Drawing.Point(296, -2);
            this.btnRePrint.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.btnRePrint.Name = "btnRePrint";
            this.btnRePrint.RadioButtonGroup = "";
            this.btnRePrint.RectColor = System.Drawing.Color.Transparent;
            this.btnRePrint.RectWidth = 1;
            this.btnRePrint.Size = new System.Drawing.Size(90, 59);
            this.btnRePrint.TabIndex = 25;
            this.btnRePrint.TabStop = false;
            this.btnRePrint.ThemeColor = belbebex.pos.ui.ThemeColorEnum.LightBlue;
            this.btnRePrint.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnRePrint.TipsForeColor = System.Drawing.Color.White;
            this.btnRePrint.TipsText = "";
            // 
            // flpInfoPanel
            // 
            this.flpInfoPanel.AutoScroll = true;
            this.flpInfoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpInfoPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpInfoPanel.Location = new System.Drawing.Point(0, 0);
            this.flpInfoPanel.Name = "flpInfoPanel";
            this.flpInfoPanel.Padding = new System.Windows.Forms.Padding(10);
            this.flpInfoPanel.Size = new System.Drawing.Size(389, 312);
            this.flpInfoPanel.TabIndex = 0;
            this.flpInfoPanel.WrapContents = false;
            this.flpInfoPanel.Layout += new System.Windows.Forms.LayoutEventHandler(this.flpInfoPanel_Layout);
            // 
            // controlBase1
            // 
            this.controlBase1.BackColor = System.Drawing.Color.Transparent;
            this.controlBase1.ConerRadius = 24;
            this.controlBase1.Controls.Add(this.pnldetail);
            this.controlBase1.Controls.Add(this.panel6);
            this.controlBase1.Controls.Add(this.panel5);
            this.controlBase1.Controls.Add(this.metroPanel1);
            this.controlBase1.Controls.Add(this.panel4);
            this.controlBase1.FillColor = System.Drawing.Color.Transparent;
            this.controlBase1.IsAllowShowRect = true;
            this.controlBase1.IsRadius = false;
            this.controlBase1.IsShowRect = false;
            this.controlBase1.Location = new System.Drawing.Point(224, 6);
            this.controlBase1.Name = "controlBase1";
            this.controlBase1.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.controlBase1.RectWidth = 1;
            this.controlBase1.Size = new System.Drawing.Size(103, 682);
            this.controlBase1.TabIndex = 5;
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
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.Controls.Add(this.labtotalquantity);
            this.panel6.Controls.Add(this.labtotalamount);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 550);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(103, 60);
            this.panel6.TabIndex = 23;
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
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(200, 33, 38, 44);
            this.panel5.Controls.Add(this.btnNext);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 610);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(103, 72);
            this.panel5.TabIndex = 22;
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNext.BackgroundImage")));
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
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.btnReturnBill);
            this.panel4.Controls.Add(this.labelEx2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.panel4.Size = new System.Drawing.Size(103, 60);
            this.panel4.TabIndex = 3;
            // 
            // btnReturnBill
            // 
            this.btnReturnBill.BackColor = System.Drawing.Color.Transparent;
            this.btnReturnBill.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReturnBill.BackgroundImage")));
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
            this.ctbRefundplan.Controls.Add(this.panel1);
            this.ctbRefundplan.Controls.Add(this.panel2);
            this.ctbRefundplan.Controls.Add(this.panel3);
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
            this.metroPanel2.Controls.Add(this.metroLabel4);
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
            // metroLabel4
            // 
            this.metroLabel4.BackColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroLabel4.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.metroLabel4.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.metroLabel4.ForeColor = System.Drawing.Color.White;
            this.metroLabel4.Location = new System.Drawing.Point(0, 62);
            this.metroLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(33, 46);
            this.metroLabel4.TabIndex = 2;
            this.metroLabel4.Text = "退款路径";
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel4.UseCustomBackColor = true;
            this.metroLabel4.UseCustomForeColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.labPay);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 550);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(43, 60);
            this.panel1.TabIndex = 23;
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
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(200, 33, 38, 44);
            this.panel2.Controls.Add(this.btnpaymentnext);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 610);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(43, 72);
            this.panel2.TabIndex = 22;
            // 
            // btnpaymentnext
            // 
            this.btnpaymentnext.BackColor = System.Drawing.Color.Transparent;
            this.btnpaymentnext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnpaymentnext.BackgroundImage")));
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
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.btnReturnDetails);
            this.panel3.Controls.Add(this.labelEx4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.panel3.Size = new System.Drawing.Size(43, 60);
            this.panel3.TabIndex = 3;
            // 
            // btnReturnDetails
            // 
            this.btnReturnDetails.BackColor = System.Drawing.Color.Transparent;
            this.btnReturnDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReturnDetails.BackgroundImage")));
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
            this.ctbpayment.Controls.Add(this.panel8);
            this.ctbpayment.Controls.Add(this.panel9);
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
            this.metroPanel3.Controls.Add(this.metroLabel1);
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
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroLabel1.FontShape = belbebex.ui.metro.LabelFontShape.DefaultFont;
            this.metroLabel1.FontSize = belbebex.ui.metro.LabelFontSize.Default;
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.Location = new System.Drawing.Point(0, 62);
            this.metroLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(47, 46);
            this.metroLabel1.TabIndex = 2;
            this.metroLabel1.Text = "退款路径";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(200, 33, 38, 44);
            this.panel8.Controls.Add(this.btnConfirmrefund);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel8.Location = new System.Drawing.Point(0, 610);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(57, 72);
            this.panel8.TabIndex = 22;
            // 
            // btnConfirmrefund
            // 
            this.btnConfirmrefund.BackColor = System.Drawing.Color.Transparent;
            this.btnConfirmrefund.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnConfirmrefund.BackgroundImage")));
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
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.Transparent;
            this.panel9.Controls.Add(this.btnReturntoRefund);
            this.panel9.Controls.Add(this.labelEx6);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.panel9.Size = new System.Drawing.Size(57, 60);
            this.panel9.TabIndex = 3;
            // 
            // btnReturntoRefund
            // 
            this.btnReturntoRefund.BackColor = System.Drawing.Color.Transparent;
            this.btnReturntoRefund.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReturntoRefund.BackgroundImage")));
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
            // 
            // FrmNewPosBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FrmNewPosBill";
            this.Size = new System.Drawing.Size(959, 768);
            this.pnlTop.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.cbRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid2)).EndInit();
            this.slpRight.Panel1.ResumeLayout(false);
            this.slpRight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.slpRight)).EndInit();
            this.slpRight.ResumeLayout(false);
            this.splbtn.Panel1.ResumeLayout(false);
            this.splbtn.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splbtn)).EndInit();
            this.splbtn.ResumeLayout(false);
            this.controlBase1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.metroPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ctbRefundplan.ResumeLayout(false);
            this.metroPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ctbpayment.ResumeLayout(false);
            this.metroPanel3.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
