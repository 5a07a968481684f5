namespace belbebex.wpos.App.Components.PosTrade.View
{
    partial class NewCommodity
    {
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewCommodity));
            this.metroPanel3 = new belbebex.ui.metro.Controls.MetroPanel();
            this.keyBoardAll1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyBoardAll();
            this.ProdGridView = new belbebex.pos.ui.Controls.MetroGrid();
            this.xuhao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BugGood = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BarcodeGoods = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuyMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GiveMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.primeprice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.starttime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endtime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.metroPanel5 = new belbebex.ui.metro.Controls.MetroPanel();
            this.metroPanel2 = new belbebex.ui.metro.Controls.MetroPanel();
            this.lblCount = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel2 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel3 = new belbebex.ui.metro.Controls.MetroLabel();
            this.newControlUpDownPages1 = new belbebex.pos.ui.UserControls.UCTurnPage();
            this.lalpreferential = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel10 = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel11 = new belbebex.ui.metro.Controls.MetroLabel();
            this.lalAllMoney = new belbebex.ui.metro.Controls.MetroLabel();
            this.metroLabel9 = new belbebex.ui.metro.Controls.MetroLabel();
            this.labBranchandPos = new belbebex.ui.metro.Controls.MetroLabel();
            this.btnWholeNote = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroPanel1 = new belbebex.ui.metro.Controls.MetroPanel();
            this.metroPanel4 = new belbebex.ui.metro.Controls.MetroPanel();
            this.btnPreviousBillText = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnVip = new belbebex.pos.ui.UserControls.VipBtnEx();
            this.labBillNumber = new belbebex.ui.metro.Controls.MetroLabel();
            this.btnDisbursements = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnTransactionStatus = new belbebex.ui.metro.Controls.MetroLabel();
            this.btnReturn = new belbebex.pos.ui.Controls.ImageButton();
            this.panelLendingInformation = new belbebex.ui.metro.Controls.MetroPanel();
            this.metroPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProdGridView)).BeginInit();
            this.metroPanel5.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.metroPanel1.SuspendLayout();
            this.metroPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel3
            // 
            this.metroPanel3.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel3.Controls.Add(this.keyBoardAll1);
            this.metroPanel3.Controls.Add(this.ProdGridView);
            this.metroPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(0, 59);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.metroPanel3.Size = new System.Drawing.Size(1014, 422);
            this.metroPanel3.TabIndex = 99;
            this.metroPanel3.UseCustomBackColor = true;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // keyBoardAll1
            // 
            this.keyBoardAll1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.keyBoardAll1.BackColor = System.Drawing.Color.FromArgb(77, 92, 111);
            this.keyBoardAll1.ForeColor = System.Drawing.Color.White;
            this.keyBoardAll1.IsAllowFoldUp = true;
            this.keyBoardAll1.IsSearch = true;
            this.keyBoardAll1.LblFoldupEnale = true;
            this.keyBoardAll1.Location = new System.Drawing.Point(0, 167);
            this.keyBoardAll1.Margin = new System.Windows.Forms.Padding(0);
            this.keyBoardAll1.Name = "keyBoardAll1";
            this.keyBoardAll1.Size = new System.Drawing.Size(1014, 253);
            this.keyBoardAll1.TabIndex = 5;
            this.keyBoardAll1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.BlackTheme;
            this.keyBoardAll1.UnCodeGoods = "无码商品";
            // 
            // ProdGridView
            // 
            this.ProdGridView.AllowUserToAddRows = false;
            this.ProdGridView.AllowUserToDeleteRows = false;
            this.ProdGridView.AllowUserToResizeColumns = false;
            this.ProdGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(29, 33, 38);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(0, 135, 132);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.LightGray;
            this.ProdGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ProdGridView.BackgroundColor = System.Drawing.Color.FromArgb(36, 41, 48);
            this.ProdGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ProdGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.ProdGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(24, 31, 36);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ProdGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ProdGridView.ColumnHeadersHeight = 50;
            this.ProdGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xuhao,
            this.BugGood,
            this.BarcodeGoods,
            this.BuyMoney,
            this.GiveMoney,
            this.primeprice,
            this.Time,
            this.starttime,
            this.endtime,
            this.State,
            this.id});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(36, 41, 48);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(0, 135, 132);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ProdGridView.DefaultCellStyle = dataGridViewCellStyle3;
            this.ProdGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProdGridView.EnableHeadersVisualStyles = false;
            this.ProdGridView.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ProdGridView.GridColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ProdGridView.Location = new System.Drawing.Point(8, 0);
            this.ProdGridView.Name = "ProdGridView";
            this.ProdGridView.ReadOnly = true;
            this.ProdGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ProdGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.ProdGridView.RowHeadersVisible = false;
            this.ProdGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ProdGridView.RowTemplate.Height = 60;
            this.ProdGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ProdGridView.Size = new System.Drawing.Size(998, 422);
            this.ProdGridView.TabIndex = 4;
            this.ProdGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ProdGridView_KeyDown);
            // 
            // xuhao
            // 
            this.xuhao.HeaderText = "";
            this.xuhao.Name = "xuhao";
            this.xuhao.ReadOnly = true;
            this.xuhao.Width = 50;
            // 
            // BugGood
            // 
            this.BugGood.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.BugGood.DefaultCellStyle = dataGridViewCellStyle5;
            this.BugGood.FillWeight = 60F;
            this.BugGood.HeaderText = "商品";
            this.BugGood.Name = "BugGood";
            this.BugGood.ReadOnly = true;
            // 
            // BarcodeGoods
            // 
            this.BarcodeGoods.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.BarcodeGoods.FillWeight = 50F;
            this.BarcodeGoods.HeaderText = "条码";
            this.BarcodeGoods.Name = "BarcodeGoods";
            this.BarcodeGoods.ReadOnly = true;
            // 
            // BuyMoney
            // 
            this.BuyMoney.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.BuyMoney.DefaultCellStyle = dataGridViewCellStyle6;
            this.BuyMoney.FillWeight = 17.40391F;
            this.BuyMoney.HeaderText = "规格";
            this.BuyMoney.Name = "BuyMoney";
            this.BuyMoney.ReadOnly = true;
            // 
            // GiveMoney
            // 
            this.GiveMoney.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GiveMoney.DefaultCellStyle = dataGridViewCellStyle7;
            this.GiveMoney.FillWeight = 40F;
            this.GiveMoney.HeaderText = "备注";
            this.GiveMoney.Name = "GiveMoney";
            this.GiveMoney.ReadOnly = true;
            // 
            // primeprice
            // 
            this.primeprice.HeaderText = "原价";
            this.primeprice.Name = "primeprice";
            this.primeprice.ReadOnly = true;
            // 
            // Time
            // 
            this.Time.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Time.DefaultCellStyle = dataGridViewCellStyle8;
            this.Time.FillWeight = 34.80783F;
            this.Time.HeaderText = "售价";
            this.Time.Name = "Time";
            this.Time.ReadOnly = true;
            // 
            // starttime
            // 
            this.starttime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.starttime.DefaultCellStyle = dataGridViewCellStyle9;
            this.starttime.FillWeight = 17.40391F;
            this.starttime.HeaderText = "数量";
            this.starttime.Name = "starttime";
            this.starttime.ReadOnly = true;
            // 
            // endtime
            // 
            this.endtime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.endtime.DefaultCellStyle = dataGridViewCellStyle10;
            this.endtime.FillWeight = 17.40391F;
            this.endtime.HeaderText = "优惠";
            this.endtime.Name = "endtime";
            this.endtime.ReadOnly = true;
            // 
            // State
            // 
            this.State.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.State.DefaultCellStyle = dataGridViewCellStyle11;
            this.State.FillWeight = 17.40391F;
            this.State.HeaderText = "小计";
            this.State.Name = "State";
            this.State.ReadOnly = true;
            // 
            // id
            // 
            this.id.FillWeight = 0.1F;
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            this.id.Width = 5;
            // 
            // metroPanel5
            // 
            this.metroPanel5.Controls.Add(this.metroPanel2);
            this.metroPanel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel5.HorizontalScrollbarBarColor = true;
            this.metroPanel5.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel5.HorizontalScrollbarSize = 10;
            this.metroPanel5.Location = new System.Drawing.Point(0, 481);
            this.metroPanel5.Name = "metroPanel5";
            this.metroPanel5.Size = new System.Drawing.Size(1014, 73);
            this.metroPanel5.TabIndex = 6;
            this.metroPanel5.UseCustomBackColor = true;
            this.metroPanel5.VerticalScrollbarBarColor = true;
            this.metroPanel5.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel5.VerticalScrollbarSize = 10;
            // 
            // metroPanel2
            // 
            this.metroPanel2.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版商品信息页底部背景图;
            this.metroPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroPanel2.Controls.Add(this.lblCount);
            this.metroPanel2.Controls.Add(this.metroLabel2);
            this.metroPanel2.Controls.Add(this.metroLabel3);
            this.metroPanel2.Controls.Add(this.newControlUpDownPages1);
            this.metroPanel2.Controls.Add(this.lalpreferential);
            this.metroPanel2.Controls.Add(this.metroLabel10);
            this.metroPanel2.Controls.Add(this.metroLabel11);
            this.metroPanel2.Controls.Add(this.lalAllMoney);
            this.metroPanel2.Controls.Add(this.metroLabel9);
            this.metroPanel2.Controls.Add(this.labBranchandPos);
            this.metroPanel2.Controls.Add(this.btnWholeNote);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(0, 0);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(1014, 73);
            this.metroPanel2.TabIndex = 99;
            this.metroPanel2.UseCustomBackColor = true;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCount.BorderColor = System.Drawing.Color.Transparent;
            this.lblCount.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lblCount.FontSize = belbebex.ui.metro.LabelFontSize.Huge;
            this.lblCount.ForeColor = System.Drawing.Color.White;
            this.lblCount.Location = new System.Drawing.Point(271, 10);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(98, 39);
            this.lblCount.TabIndex = 106;
            this.lblCount.Text = "0";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCount.UseCustomBackColor = true;
            this.lblCount.UseCustomForeColor = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BorderColor = System.Drawing.Color.Transparent;
            this.metroLabel2.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel2.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel2.ForeColor = System.Drawing.Color.White;
            this.metroLabel2.Location = new System.Drawing.Point(242, 19);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(26, 21);
            this.metroLabel2.TabIndex = 105;
            this.metroLabel2.Text = "共";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BorderColor = System.Drawing.Color.Transparent;
            this.metroLabel3.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel3.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel3.ForeColor = System.Drawing.Color.White;
            this.metroLabel3.Location = new System.Drawing.Point(371, 19);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(26, 21);
            this.metroLabel3.TabIndex = 104;
            this.metroLabel3.Text = "件";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel3.UseCustomBackColor = true;
            this.metroLabel3.UseCustomForeColor = true;
            // 
            // newControlUpDownPages1
            // 
            this.newControlUpDownPages1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.newControlUpDownPages1.Location = new System.Drawing.Point(842, 4);
            this.newControlUpDownPages1.Name = "newControlUpDownPages1";
            this.newControlUpDownPages1.Size = new System.Drawing.Size(161, 53);
            this.newControlUpDownPages1.TabIndex = 103;
            // 
            // lalpreferential
            // 
            this.lalpreferential.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lalpreferential.BorderColor = System.Drawing.Color.Transparent;
            this.lalpreferential.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lalpreferential.FontSize = belbebex.ui.metro.LabelFontSize.Huge;
            this.lalpreferential.ForeColor = System.Drawing.Color.Lime;
            this.lalpreferential.Location = new System.Drawing.Point(673, 10);
            this.lalpreferential.Name = "lalpreferential";
            this.lalpreferential.Size = new System.Drawing.Size(124, 39);
            this.lalpreferential.TabIndex = 102;
            this.lalpreferential.Text = "0.00";
            this.lalpreferential.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lalpreferential.UseCustomBackColor = true;
            this.lalpreferential.UseCustomForeColor = true;
            // 
            // metroLabel10
            // 
            this.metroLabel10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.metroLabel10.AutoSize = true;
            this.metroLabel10.BorderColor = System.Drawing.Color.Transparent;
            this.metroLabel10.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel10.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel10.ForeColor = System.Drawing.Color.White;
            this.metroLabel10.Location = new System.Drawing.Point(625, 19);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new System.Drawing.Size(42, 21);
            this.metroLabel10.TabIndex = 100;
            this.metroLabel10.Text = "优惠";
            this.metroLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel10.UseCustomBackColor = true;
            this.metroLabel10.UseCustomForeColor = true;
            // 
            // metroLabel11
            // 
            this.metroLabel11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.metroLabel11.AutoSize = true;
            this.metroLabel11.BorderColor = System.Drawing.Color.Transparent;
            this.metroLabel11.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel11.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel11.ForeColor = System.Drawing.Color.White;
            this.metroLabel11.Location = new System.Drawing.Point(794, 19);
            this.metroLabel11.Name = "metroLabel11";
            this.metroLabel11.Size = new System.Drawing.Size(26, 21);
            this.metroLabel11.TabIndex = 101;
            this.metroLabel11.Text = "元";
            this.metroLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel11.UseCustomBackColor = true;
            this.metroLabel11.UseCustomForeColor = true;
            // 
            // lalAllMoney
            // 
            this.lalAllMoney.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lalAllMoney.BorderColor = System.Drawing.Color.Transparent;
            this.lalAllMoney.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lalAllMoney.FontSize = belbebex.ui.metro.LabelFontSize.Huge;
            this.lalAllMoney.ForeColor = System.Drawing.Color.Red;
            this.lalAllMoney.Location = new System.Drawing.Point(431, 10);
            this.lalAllMoney.Name = "lalAllMoney";
            this.lalAllMoney.Size = new System.Drawing.Size(157, 39);
            this.lalAllMoney.TabIndex = 99;
            this.lalAllMoney.Text = "0.00";
            this.lalAllMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lalAllMoney.UseCustomBackColor = true;
            this.lalAllMoney.UseCustomForeColor = true;
            // 
            // metroLabel9
            // 
            this.metroLabel9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.metroLabel9.AutoSize = true;
            this.metroLabel9.BorderColor = System.Drawing.Color.Transparent;
            this.metroLabel9.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.metroLabel9.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.metroLabel9.ForeColor = System.Drawing.Color.White;
            this.metroLabel9.Location = new System.Drawing.Point(408, 19);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(26, 21);
            this.metroLabel9.TabIndex = 98;
            this.metroLabel9.Text = "共";
            this.metroLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel9.UseCustomBackColor = true;
            this.metroLabel9.UseCustomForeColor = true;
            // 
            // labBranchandPos
            // 
            this.labBranchandPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labBranchandPos.AutoSize = true;
            this.labBranchandPos.BorderColor = System.Drawing.Color.Transparent;
            this.labBranchandPos.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.labBranchandPos.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.labBranchandPos.ForeColor = System.Drawing.Color.White;
            this.labBranchandPos.Location = new System.Drawing.Point(584, 19);
            this.labBranchandPos.Name = "labBranchandPos";
            this.labBranchandPos.Size = new System.Drawing.Size(26, 21);
            this.labBranchandPos.TabIndex = 97;
            this.labBranchandPos.Text = "元";
            this.labBranchandPos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labBranchandPos.UseCustomBackColor = true;
            this.labBranchandPos.UseCustomForeColor = true;
            // 
            // btnWholeNote
            // 
            this.btnWholeNote.BackColor = System.Drawing.Color.Transparent;
            this.btnWholeNote.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnWholeNote.BackgroundImage")));
            this.btnWholeNote.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnWholeNote.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnWholeNote.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWholeNote.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnWholeNote.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnWholeNote.BtnText = "整单备注";
            this.btnWholeNote.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnWholeNote.ConerRadius = 10;
            this.btnWholeNote.CtlName = "zhengdanbeizhu";
            this.btnWholeNote.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWholeNote.FillColor = System.Drawing.Color.Transparent;
            this.btnWholeNote.ImgBtn_TransFillColor = true;
            this.btnWholeNote.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnWholeNote.IsAllowCheckd = false;
            this.btnWholeNote.IsAllowShowRect = true;
            this.btnWholeNote.IsChecked = false;
            this.btnWholeNote.IsChecked_Tips = false;
            this.btnWholeNote.IsClickCancel = true;
            this.btnWholeNote.IsRadioButton = false;
            this.btnWholeNote.IsRadius = true;
            this.btnWholeNote.IsShowRect = false;
            this.btnWholeNote.IsShowTips = false;
            this.btnWholeNote.IsThemeButton = true;
            this.btnWholeNote.Location = new System.Drawing.Point(9, 2);
            this.btnWholeNote.Name = "btnWholeNote";
            this.btnWholeNote.RadioButtonGroup = "";
            this.btnWholeNote.RectColor = System.Drawing.Color.Transparent;
            this.btnWholeNote.RectWidth = 1;
            this.btnWholeNote.Size = new System.Drawing.Size(102, 55);
            this.btnWholeNote.TabIndex = 96;
            this.btnWholeNote.TabStop = false;
            this.btnWholeNote.ThemeColor = belbebex.pos.ui.ThemeColorEnum.BlackTheme;
            this.btnWholeNote.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnWholeNote.TipsForeColor = System.Drawing.Color.White;
            this.btnWholeNote.TipsText = "";
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版商品信息页背景图;
            this.metroPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroPanel1.Controls.Add(this.metroPanel4);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.metroPanel1.Size = new System.Drawing.Size(1014, 59);
            this.metroPanel1.TabIndex = 97;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // metroPanel4
            // 
            this.metroPanel4.Controls.Add(this.btnPreviousBillText);
            this.metroPanel4.Controls.Add(this.btnVip);
            this.metroPanel4.Controls.Add(this.labBillNumber);
            this.metroPanel4.Controls.Add(this.btnDisbursements);
            this.metroPanel4.Controls.Add(this.btnTransactionStatus);
            this.metroPanel4.Controls.Add(this.btnReturn);
            this.metroPanel4.Controls.Add(this.panelLendingInformation);
            this.metroPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel4.HorizontalScrollbarBarColor = true;
            this.metroPanel4.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel4.HorizontalScrollbarSize = 10;
            this.metroPanel4.Location = new System.Drawing.Point(8, 0);
            this.metroPanel4.Name = "metroPanel4";
            this.metroPanel4.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.metroPanel4.Size = new System.Drawing.Size(1006, 59);
            this.metroPanel4.TabIndex = 6;
            this.metroPanel4.UseCustomBackColor = true;
            this.metroPanel4.VerticalScrollbarBarColor = true;
            this.metroPanel4.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel4.VerticalScrollbarSize = 10;
            // 
            // btnPreviousBillText
            // 
            this.btnPreviousBillText.BackColor = System.Drawing.Color.Transparent;
            this.btnPreviousBillText.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPreviousBillText.BackgroundImage")));
            this.btnPreviousBillText.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPreviousBillText.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPreviousBillText.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPreviousBillText.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnPreviousBillText.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnPreviousBillText.BtnText = "上一单";
            this.btnPreviousBillText.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnPreviousBillText.ConerRadius = 10;
            this.btnPreviousBillText.CtlName = "dianjiluruhuiyuan";
            this.btnPreviousBillText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPreviousBillText.FillColor = System.Drawing.Color.Transparent;
            this.btnPreviousBillText.ImgBtn_TransFillColor = true;
            this.btnPreviousBillText.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPreviousBillText.IsAllowCheckd = false;
            this.btnPreviousBillText.IsAllowShowRect = true;
            this.btnPreviousBillText.IsChecked = false;
            this.btnPreviousBillText.IsChecked_Tips = false;
            this.btnPreviousBillText.IsClickCancel = true;
            this.btnPreviousBillText.IsRadioButton = false;
            this.btnPreviousBillText.IsRadius = true;
            this.btnPreviousBillText.IsShowRect = false;
            this.btnPreviousBillText.IsShowTips = false;
            this.btnPreviousBillText.IsThemeButton = true;
            this.btnPreviousBillText.Location = new System.Drawing.Point(133, 7);
            this.btnPreviousBillText.Margin = new System.Windows.Forms.Padding(3, 10, 30, 10);
            this.btnPreviousBillText.Name = "btnPreviousBillText";
            this.btnPreviousBillText.RadioButtonGroup = "";
            this.btnPreviousBillText.RectColor = System.Drawing.Color.Transparent;
            this.btnPreviousBillText.RectWidth = 1;
            this.btnPreviousBillText.Size = new System.Drawing.Size(220, 50);
            this.btnPreviousBillText.TabIndex = 101;
            this.btnPreviousBillText.TabStop = false;
            this.btnPreviousBillText.ThemeColor = belbebex.pos.ui.ThemeColorEnum.BlackTheme;
            this.btnPreviousBillText.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPreviousBillText.TipsForeColor = System.Drawing.Color.White;
            this.btnPreviousBillText.TipsText = "";
            // 
            // btnVip
            // 
            this.btnVip.BackColor = System.Drawing.Color.Transparent;
            this.btnVip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnVip.BackgroundImage")));
            this.btnVip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnVip.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnVip.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnVip.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnVip.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnVip.BtnText = "录入会员";
            this.btnVip.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnVip.ConerRadius = 10;
            this.btnVip.CtlName = "dianjiluruhuiyuan";
            this.btnVip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVip.ExitWidth = 48;
            this.btnVip.FillColor = System.Drawing.Color.Transparent;
            this.btnVip.ImgBtn_TransFillColor = true;
            this.btnVip.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnVip.IsAllowCheckd = false;
            this.btnVip.IsAllowShowRect = true;
            this.btnVip.IsChecked = false;
            this.btnVip.IsChecked_Tips = false;
            this.btnVip.IsClickCancel = true;
            this.btnVip.IsRadioButton = false;
            this.btnVip.IsRadius = true;
            this.btnVip.IsShowRect = false;
            this.btnVip.IsShowTips = false;
            this.btnVip.IsThemeButton = true;
            this.btnVip.Location = new System.Drawing.Point(360, 7);
            this.btnVip.Margin = new System.Windows.Forms.Padding(3, 10, 30, 10);
            this.btnVip.Name = "btnVip";
            this.btnVip.RadioButtonGroup = "";
            this.btnVip.RectColor = System.Drawing.Color.Transparent;
            this.btnVip.RectWidth = 1;
            this.btnVip.Size = new System.Drawing.Size(220, 50);
            this.btnVip.TabIndex = 100;
            this.btnVip.TabStop = false;
            this.btnVip.ThemeColor = belbebex.pos.ui.ThemeColorEnum.BlackTheme;
            this.btnVip.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnVip.TipsForeColor = System.Drawing.Color.White;
            this.btnVip.TipsText = "";
            // 
            // labBillNumber
            // 
            this.labBillNumber.AutoSize = true;
            this.labBillNumber.BorderColor = System.Drawing.Color.Transparent;
            this.labBillNumber.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.labBillNumber.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.labBillNumber.ForeColor = System.Drawing.Color.White;
            this.labBillNumber.Location = new System.Drawing.Point(81, 20);
            this.labBillNumber.Name = "labBillNumber";
            this.labBillNumber.Size = new System.Drawing.Size(46, 21);
            this.labBillNumber.TabIndex = 99;
            this.labBillNumber.Text = "0001";
            this.labBillNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labBillNumber.UseCustomBackColor = true;
            this.labBillNumber.UseCustomForeColor = true;
            // 
            // btnDisbursements
            // 
            this.btnDisbursements.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDisbursements.BackColor = System.Drawing.Color.Transparent;
            this.btnDisbursements.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDisbursements.BackgroundImage")));
            this.btnDisbursements.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDisbursements.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnDisbursements.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDisbursements.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnDisbursements.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnDisbursements.BtnText = "挂单";
            this.btnDisbursements.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnDisbursements.ConerRadius = 10;
            this.btnDisbursements.CtlName = "guadanqudan";
            this.btnDisbursements.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDisbursements.FillColor = System.Drawing.Color.Transparent;
            this.btnDisbursements.ImgBtn_TransFillColor = true;
            this.btnDisbursements.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDisbursements.IsAllowCheckd = false;
            this.btnDisbursements.IsAllowShowRect = true;
            this.btnDisbursements.IsChecked = false;
            this.btnDisbursements.IsChecked_Tips = false;
            this.btnDisbursements.IsClickCancel = true;
            this.btnDisbursements.IsRadioButton = false;
            this.btnDisbursements.IsRadius = true;
            this.btnDisbursements.IsShowRect = false;
            this.btnDisbursements.IsShowTips = false;
            this.btnDisbursements.IsThemeButton = true;
            this.btnDisbursements.Location = new System.Drawing.Point(861, 10);
            this.btnDisbursements.Margin = new System.Windows.Forms.Padding(3, 10, 30, 10);
            this.btnDisbursements.Name = "btnDisbursements";
            this.btnDisbursements.RadioButtonGroup = "";
            this.btnDisbursements.RectColor = System.Drawing.Color.Transparent;
            this.btnDisbursements.RectWidth = 1;
            this.btnDisbursements.Size = new System.Drawing.Size(90, 42);
            this.btnDisbursements.TabIndex = 87;
            this.btnDisbursements.TabStop = false;
            this.btnDisbursements.ThemeColor = belbebex.pos.ui.ThemeColorEnum.BlackTheme;
            this.btnDisbursements.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnDisbursements.TipsForeColor = System.Drawing.Color.White;
            this.btnDisbursements.TipsText = "";
            // 
            // btnTransactionStatus
            // 
            this.btnTransactionStatus.AutoSize = true;
            this.btnTransactionStatus.BorderColor = System.Drawing.Color.Transparent;
            this.btnTransactionStatus.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.btnTransactionStatus.FontSize = belbebex.ui.metro.LabelFontSize.Tall;
            this.btnTransactionStatus.ForeColor = System.Drawing.Color.White;
            this.btnTransactionStatus.Location = new System.Drawing.Point(3, 19);
            this.btnTransactionStatus.Name = "btnTransactionStatus";
            this.btnTransactionStatus.Size = new System.Drawing.Size(90, 21);
            this.btnTransactionStatus.TabIndex = 97;
            this.btnTransactionStatus.Text = "交易单号：";
            this.btnTransactionStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTransactionStatus.UseCustomBackColor = true;
            this.btnTransactionStatus.UseCustomForeColor = true;
            // 
            // btnReturn
            // 
            this.btnReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReturn.BackColor = System.Drawing.Color.FromArgb(5, 255, 255, 255);
            this.btnReturn.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版收起按钮;
            this.btnReturn.BackgroundImageDown = null;
            this.btnReturn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReturn.BackgroundImageUp = null;
            this.btnReturn.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnReturn.FontSize = belbebex.ui.metro.ButtonFontSize.Tall;
            this.btnReturn.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.btnReturn.ForeColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.btnReturn.IsChecked = false;
            this.btnReturn.IsNewButton = true;
            this.btnReturn.IsShowBorderColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnReturn.IsShowBottomLine = false;
            this.btnReturn.Location = new System.Drawing.Point(957, 5);
            this.btnReturn.Margin = new System.Windows.Forms.Padding(3, 10, 30, 10);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(40, 52);
            this.btnReturn.TabIndex = 96;
            this.btnReturn.Theme = belbebex.ui.metro.MetroThemeStyle.Light;
            this.btnReturn.UseCustomBackColor = true;
            this.btnReturn.UseCustomForeColor = true;
            this.btnReturn.UseVisualStyleBackColor = false;
            this.btnReturn.MouseEnter += new System.EventHandler(this.btnExtension_MouseMove);
            this.btnReturn.MouseLeave += new System.EventHandler(this.btnExtension_Mouseleave);
            // 
            // panelLendingInformation
            // 
            this.panelLendingInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLendingInformation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelLendingInformation.HorizontalScrollbarBarColor = true;
            this.panelLendingInformation.HorizontalScrollbarHighlightOnWheel = false;
            this.panelLendingInformation.HorizontalScrollbarSize = 10;
            this.panelLendingInformation.Location = new System.Drawing.Point(583, 3);
            this.panelLendingInformation.Name = "panelLendingInformation";
            this.panelLendingInformation.Size = new System.Drawing.Size(271, 54);
            this.panelLendingInformation.TabIndex = 88;
            this.panelLendingInformation.UseCustomBackColor = true;
            this.panelLendingInformation.VerticalScrollbarBarColor = true;
            this.panelLendingInformation.VerticalScrollbarHighlightOnWheel = false;
            this.panelLendingInformation.VerticalScrollbarSize = 10;
            // 
            // NewCommodity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.metroPanel3);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.metroPanel5);
            this.DoubleBuffered = true;
            this.Name = "NewCommodity";
            this.Size = new System.Drawing.Size(1014, 554);
            this.metroPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ProdGridView)).EndInit();
            this.metroPanel5.ResumeLayout(false);
            this.metroPanel2.ResumeLayout(false);
            this.metroPanel2.PerformLayout();
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel4.ResumeLayout(false);
            this.metroPanel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public belbebex.pos.ui.UserControls.BtnEx btnDisbursements;
        public belbebex.ui.metro.Controls.MetroPanel panelLendingInformation;
        private belbebex.ui.metro.Controls.MetroPanel metroPanel1;
        public belbebex.pos.ui.Controls.ImageButton btnReturn;
        public belbebex.ui.metro.Controls.MetroLabel btnTransactionStatus;
        public belbebex.pos.ui.Controls.MetroGrid ProdGridView;
        public belbebex.ui.metro.Controls.MetroPanel metroPanel3;
        public belbebex.wpos.App.Components.PosKeyBoard.KeyBoardAll keyBoardAll1;
        private belbebex.ui.metro.Controls.MetroPanel metroPanel4;
        private belbebex.ui.metro.Controls.MetroPanel metroPanel5;
        private belbebex.ui.metro.Controls.MetroPanel metroPanel2;
        private belbebex.ui.metro.Controls.MetroLabel lblCount;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel2;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel3;
        public belbebex.pos.ui.UserControls.UCTurnPage newControlUpDownPages1;
        private belbebex.ui.metro.Controls.MetroLabel lalpreferential;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel10;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel11;
        private belbebex.ui.metro.Controls.MetroLabel lalAllMoney;
        private belbebex.ui.metro.Controls.MetroLabel metroLabel9;
        private belbebex.ui.metro.Controls.MetroLabel labBranchandPos;
        public belbebex.pos.ui.UserControls.BtnEx btnWholeNote;
        public belbebex.pos.ui.UserControls.VipBtnEx btnVip;
        public belbebex.ui.metro.Controls.MetroLabel labBillNumber;
        public belbebex.pos.ui.UserControls.BtnEx btnPreviousBillText;
        private System.Windows.Forms.DataGridViewTextBoxColumn xuhao;
        private System.Windows.Forms.DataGridViewTextBoxColumn BugGood;
        private System.Windows.Forms.DataGridViewTextBoxColumn BarcodeGoods;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuyMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn GiveMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn primeprice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn starttime;
        private System.Windows.Forms.DataGridViewTextBoxColumn endtime;
        private System.Windows.Forms.DataGridViewTextBoxColumn State;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
    }
}
