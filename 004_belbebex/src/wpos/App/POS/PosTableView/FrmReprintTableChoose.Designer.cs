namespace belbebex.wpos.App.POS.PosTableView
{
    partial class FrmReprintTableChoose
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.newBackGroundPanel1 = new belbebex.pos.ui.Controls.NewBackGroundPanel();
            this.btnClose = new belbebex.pos.ui.Controls.ImageButton();
            this.lbltitile = new belbebex.ui.metro.Controls.MetroLabel();
            this.moveFormLabel1 = new belbebex.pos.ui.Controls.MoveFormLabel();
            this.pnlTime = new belbebex.ui.metro.Controls.MetroPanel();
            this.btnCreateTimeAll = new belbebex.pos.ui.UserControls.ReprintTableBtn();
            this.metroPanel1 = new belbebex.ui.metro.Controls.MetroPanel();
            this.metroGridGoods = new belbebex.pos.ui.Controls.MetroGrid();
            this.lblOrderNo = new belbebex.ui.metro.Controls.MetroLabel();
            this.lblOrderTip = new belbebex.ui.metro.Controls.MetroLabel();
            this.lblTableIdx = new belbebex.ui.metro.Controls.MetroLabel();
            this.lblTableIdxTip = new belbebex.ui.metro.Controls.MetroLabel();
            this.lblName = new belbebex.ui.metro.Controls.MetroLabel();
            this.lblNameTip = new belbebex.ui.metro.Controls.MetroLabel();
            this.商品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.数量售价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.状态 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.discount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.小计 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.newBackGroundPanel1.SuspendLayout();
            this.pnlTime.SuspendLayout();
            this.metroPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroGridGoods)).BeginInit();
            this.SuspendLayout();
            // 
            // newBackGroundPanel1
            // 
            this.newBackGroundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newBackGroundPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newBackGroundPanel1.Controls.Add(this.btnClose);
            this.newBackGroundPanel1.Controls.Add(this.lbltitile);
            this.newBackGroundPanel1.Controls.Add(this.moveFormLabel1);
            this.newBackGroundPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newBackGroundPanel1.Location = new System.Drawing.Point(0, 0);
            this.newBackGroundPanel1.Name = "newBackGroundPanel1";
            this.newBackGroundPanel1.Size = new System.Drawing.Size(914, 52);
            this.newBackGroundPanel1.TabIndex = 24;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackgroundImage = global::Properties.Resources.中餐窗体关闭;
            this.btnClose.BackgroundImageDown = null;
            this.btnClose.BackgroundImageUp = null;
            this.btnClose.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnClose.IsChecked = false;
            this.btnClose.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnClose.IsShowBottomLine = false;
            this.btnClose.Location = new System.Drawing.Point(870, 20);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(24, 24);
            this.btnClose.TabIndex = 22;
            this.btnClose.UseSelectable = true;
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BackColor = System.Drawing.Color.Transparent;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbltitile.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lbltitile.FontSize = belbebex.ui.metro.LabelFontSize.Medium;
            this.lbltitile.ForeColor = System.Drawing.Color.White;
            this.lbltitile.Location = new System.Drawing.Point(20, 20);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(74, 21);
            this.lbltitile.TabIndex = 20;
            this.lbltitile.Text = "重打厨打";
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
            this.moveFormLabel1.Size = new System.Drawing.Size(914, 52);
            this.moveFormLabel1.TabIndex = 19;
            this.moveFormLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlTime
            // 
            this.pnlTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlTime.AutoScroll = true;
            this.pnlTime.BackColor = System.Drawing.Color.FromArgb(47, 57, 70);
            this.pnlTime.Controls.Add(this.btnCreateTimeAll);
            this.pnlTime.HorizontalScrollbar = true;
            this.pnlTime.HorizontalScrollbarBarColor = true;
            this.pnlTime.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlTime.HorizontalScrollbarSize = 10;
            this.pnlTime.Location = new System.Drawing.Point(21, 50);
            this.pnlTime.Margin = new System.Windows.Forms.Padding(50);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Padding = new System.Windows.Forms.Padding(20);
            this.pnlTime.Size = new System.Drawing.Size(336, 519);
            this.pnlTime.TabIndex = 26;
            this.pnlTime.UseCustomBackColor = true;
            this.pnlTime.VerticalScrollbar = true;
            this.pnlTime.VerticalScrollbarBarColor = true;
            this.pnlTime.VerticalScrollbarHighlightOnWheel = false;
            this.pnlTime.VerticalScrollbarSize = 10;
            // 
            // btnCreateTimeAll
            // 
            this.btnCreateTimeAll.BackColor = System.Drawing.Color.Transparent;
            this.btnCreateTimeAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCreateTimeAll.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnCreateTimeAll.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCreateTimeAll.BtnForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.btnCreateTimeAll.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnCreateTimeAll.BtnText = "整单商品";
            this.btnCreateTimeAll.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnCreateTimeAll.ConerRadius = 10;
            this.btnCreateTimeAll.CtlName = null;
            this.btnCreateTimeAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreateTimeAll.FillColor = System.Drawing.Color.FromArgb(68, 77, 88);
            this.btnCreateTimeAll.ImgBtn_TransFillColor = true;
            this.btnCreateTimeAll.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCreateTimeAll.IsAllowCheckd = false;
            this.btnCreateTimeAll.IsAllowShowRect = true;
            this.btnCreateTimeAll.IsChecked = false;
            this.btnCreateTimeAll.IsChecked_Tips = false;
            this.btnCreateTimeAll.IsClickCancel = true;
            this.btnCreateTimeAll.IsRadioButton = false;
            this.btnCreateTimeAll.IsRadius = true;
            this.btnCreateTimeAll.IsShowRect = false;
            this.btnCreateTimeAll.IsShowTips = false;
            this.btnCreateTimeAll.IsThemeButton = true;
            this.btnCreateTimeAll.Location = new System.Drawing.Point(14, 17);
            this.btnCreateTimeAll.Name = "btnCreateTimeAll";
            this.btnCreateTimeAll.RadioButtonGroup = "";
            this.btnCreateTimeAll.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnCreateTimeAll.RectWidth = 1;
            this.btnCreateTimeAll.Size = new System.Drawing.Size(299, 60);
            this.btnCreateTimeAll.TabIndex = 0;
            this.btnCreateTimeAll.TabStop = false;
            this.btnCreateTimeAll.Tag = "all";
            this.btnCreateTimeAll.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            this.btnCreateTimeAll.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnCreateTimeAll.TipsForeColor = System.Drawing.Color.White;
            this.btnCreateTimeAll.TipsText = "";
            // 
            // metroPanel1
            // 
            this.metroPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.metroPanel1.AutoScroll = true;
            this.metroPanel1.BackColor = System.Drawing.Color.FromArgb(47, 57, 70);
            this.metroPanel1.Controls.Add(this.metroGridGoods);
            this.metroPanel1.Controls.Add(this.lblOrderNo);
            this.metroPanel1.Controls.Add(this.lblOrderTip);
            this.metroPanel1.Controls.Add(this.lblTableIdx);
            this.metroPanel1.Controls.Add(this.lblTableIdxTip);
            this.metroPanel1.Controls.Add(this.lblName);
            this.metroPanel1.Controls.Add(this.lblNameTip);
            this.metroPanel1.HorizontalScrollbar = true;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(358, 50);
            this.metroPanel1.Margin = new System.Windows.Forms.Padding(50);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Padding = new System.Windows.Forms.Padding(20);
            this.metroPanel1.Size = new System.Drawing.Size(536, 519);
            this.metroPanel1.TabIndex = 27;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbar = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // metroGridGoods
            // 
            this.metroGridGoods.AllowUserToAddRows = false;
            this.metroGridGoods.AllowUserToDeleteRows = false;
            this.metroGridGoods.AllowUserToResizeColumns = false;
            this.metroGridGoods.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(29, 33, 38);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(0, 135, 132);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.LightGray;
            this.metroGridGoods.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.metroGridGoods.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.metroGridGoods.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.metroGridGoods.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.metroGridGoods.BackgroundColor = System.Drawing.Color.FromArgb(36, 41, 48);
            this.metroGridGoods.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.metroGridGoods.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.metroGridGoods.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(24, 31, 36);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGridGoods.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.metroGridGoods.ColumnHeadersHeight = 48;
            this.metroGridGoods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.metroGridGoods.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.商品名称,
            this.数量售价,
            this.状态,
            this.discount,
            this.小计});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(36, 41, 48);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(0, 135, 132);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.metroGridGoods.DefaultCellStyle = dataGridViewCellStyle3;
            this.metroGridGoods.EnableHeadersVisualStyles = false;
            this.metroGridGoods.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metroGridGoods.GridColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metroGridGoods.Location = new System.Drawing.Point(23, 87);
            this.metroGridGoods.MultiSelect = false;
            this.metroGridGoods.Name = "metroGridGoods";
            this.metroGridGoods.ReadOnly = true;
            this.metroGridGoods.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(23, 31, 36);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGridGoods.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.metroGridGoods.RowHeadersVisible = false;
            this.metroGridGoods.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.metroGridGoods.RowTemplate.Height = 38;
            this.metroGridGoods.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroGridGoods.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.metroGridGoods.Size = new System.Drawing.Size(473, 409);
            this.metroGridGoods.TabIndex = 27;
            this.metroGridGoods.UseCustomBackColor = true;
            this.metroGridGoods.UseCustomForeColor = true;
            this.metroGridGoods.UseStyleColors = true;
            // 
            // lblOrderNo
            // 
            this.lblOrderNo.AutoSize = true;
            this.lblOrderNo.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderNo.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lblOrderNo.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lblOrderNo.FontSize = belbebex.ui.metro.LabelFontSize.Large;
            this.lblOrderNo.ForeColor = System.Drawing.Color.White;
            this.lblOrderNo.Location = new System.Drawing.Point(107, 57);
            this.lblOrderNo.Name = "lblOrderNo";
            this.lblOrderNo.Size = new System.Drawing.Size(28, 27);
            this.lblOrderNo.TabIndex = 26;
            this.lblOrderNo.Text = "N";
            this.lblOrderNo.UseCustomBackColor = true;
            this.lblOrderNo.UseCustomForeColor = true;
            // 
            // lblOrderTip
            // 
            this.lblOrderTip.AutoSize = true;
            this.lblOrderTip.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderTip.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lblOrderTip.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lblOrderTip.FontSize = belbebex.ui.metro.LabelFontSize.Large;
            this.lblOrderTip.ForeColor = System.Drawing.Color.White;
            this.lblOrderTip.Location = new System.Drawing.Point(23, 57);
            this.lblOrderTip.Name = "lblOrderTip";
            this.lblOrderTip.Size = new System.Drawing.Size(92, 27);
            this.lblOrderTip.TabIndex = 25;
            this.lblOrderTip.Text = "订单号：";
            this.lblOrderTip.UseCustomBackColor = true;
            this.lblOrderTip.UseCustomForeColor = true;
            // 
            // lblTableIdx
            // 
            this.lblTableIdx.AutoSize = true;
            this.lblTableIdx.BackColor = System.Drawing.Color.Transparent;
            this.lblTableIdx.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lblTableIdx.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lblTableIdx.FontSize = belbebex.ui.metro.LabelFontSize.Large;
            this.lblTableIdx.ForeColor = System.Drawing.Color.White;
            this.lblTableIdx.Location = new System.Drawing.Point(265, 20);
            this.lblTableIdx.Name = "lblTableIdx";
            this.lblTableIdx.Size = new System.Drawing.Size(28, 27);
            this.lblTableIdx.TabIndex = 24;
            this.lblTableIdx.Text = "N";
            this.lblTableIdx.UseCustomBackColor = true;
            this.lblTableIdx.UseCustomForeColor = true;
            // 
            // lblTableIdxTip
            // 
            this.lblTableIdxTip.AutoSize = true;
            this.lblTableIdxTip.BackColor = System.Drawing.Color.Transparent;
            this.lblTableIdxTip.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lblTableIdxTip.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lblTableIdxTip.FontSize = belbebex.ui.metro.LabelFontSize.Large;
            this.lblTableIdxTip.ForeColor = System.Drawing.Color.White;
            this.lblTableIdxTip.Location = new System.Drawing.Point(163, 20);
            this.lblTableIdxTip.Name = "lblTableIdxTip";
            this.lblTableIdxTip.Size = new System.Drawing.Size(112, 27);
            this.lblTableIdxTip.TabIndex = 23;
            this.lblTableIdxTip.Text = "桌台序号：";
            this.lblTableIdxTip.UseCustomBackColor = true;
            this.lblTableIdxTip.UseCustomForeColor = true;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lblName.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lblName.FontSize = belbebex.ui.metro.LabelFontSize.Large;
            this.lblName.ForeColor = System.Drawing.Color.White;
            this.lblName.Location = new System.Drawing.Point(125, 20);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(0, 0);
            this.lblName.TabIndex = 22;
            this.lblName.UseCustomBackColor = true;
            this.lblName.UseCustomForeColor = true;
            this.lblName.SizeChanged += new System.EventHandler(this.lblName_SizeChanged);
            // 
            // lblNameTip
            // 
            this.lblNameTip.AutoSize = true;
            this.lblNameTip.BackColor = System.Drawing.Color.Transparent;
            this.lblNameTip.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lblNameTip.FontShape = belbebex.ui.metro.LabelFontShape.Regular;
            this.lblNameTip.FontSize = belbebex.ui.metro.LabelFontSize.Large;
            this.lblNameTip.ForeColor = System.Drawing.Color.White;
            this.lblNameTip.Location = new System.Drawing.Point(23, 20);
            this.lblNameTip.Name = "lblNameTip";
            this.lblNameTip.Size = new System.Drawing.Size(112, 27);
            this.lblNameTip.TabIndex = 21;
            this.lblNameTip.Text = "桌台名称：";
            this.lblNameTip.UseCustomBackColor = true;
            this.lblNameTip.UseCustomForeColor = true;
            // 
            // 商品名称
            // 
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.商品名称.DefaultCellStyle = dataGridViewCellStyle5;
            this.商品名称.FillWeight = 45F;
            this.商品名称.HeaderText = "商品";
            this.商品名称.Name = "商品名称";
            this.商品名称.ReadOnly = true;
            // 
            // 数量售价
            // 
            this.数量售价.FillWeight = 25F;
            this.数量售价.HeaderText = "数量/售价";
            this.数量售价.Name = "数量售价";
            this.数量售价.ReadOnly = true;
            // 
            // 状态
            // 
            this.状态.FillWeight = 10F;
            this.状态.HeaderText = "状态";
            this.状态.Name = "状态";
            this.状态.ReadOnly = true;
            // 
            // discount
            // 
            this.discount.FillWeight = 10F;
            this.discount.HeaderText = "优惠";
            this.discount.Name = "discount";
            this.discount.ReadOnly = true;
            // 
            // 小计
            // 
            dataGridViewCellStyle6.Format = "N2";
            this.小计.DefaultCellStyle = dataGridViewCellStyle6;
            this.小计.FillWeight = 10F;
            this.小计.HeaderText = "小计";
            this.小计.Name = "小计";
            this.小计.ReadOnly = true;
            // 
            // FrmReprintTableChoose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(35, 41, 57);
            this.BackgroundImage = global::Properties.Resources.新版系统弹窗背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(914, 588);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.pnlTime);
            this.Controls.Add(this.newBackGroundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmReprintTableChoose";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmReprintTableChoose";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmReprintTableChoose_FormClosing);
            this.Load += new System.EventHandler(this.FrmReprintTableChoose_Load);
            this.newBackGroundPanel1.ResumeLayout(false);
            this.newBackGroundPanel1.PerformLayout();
            this.pnlTime.ResumeLayout(false);
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroGridGoods)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private belbebex.pos.ui.Controls.NewBackGroundPanel newBackGroundPanel1;
        private belbebex.pos.ui.Controls.ImageButton btnClose;
        public belbebex.ui.metro.Controls.MetroLabel lbltitile;
        private belbebex.pos.ui.Controls.MoveFormLabel moveFormLabel1;
        private belbebex.ui.metro.Controls.MetroPanel pnlTime;
        private belbebex.ui.metro.Controls.MetroPanel metroPanel1;
        public belbebex.ui.metro.Controls.MetroLabel lblNameTip;
        public belbebex.ui.metro.Controls.MetroLabel lblName;
        public belbebex.ui.metro.Controls.MetroLabel lblOrderNo;
        public belbebex.ui.metro.Controls.MetroLabel lblOrderTip;
        public belbebex.ui.metro.Controls.MetroLabel lblTableIdx;
        public belbebex.ui.metro.Controls.MetroLabel lblTableIdxTip;
        private belbebex.pos.ui.Controls.MetroGrid metroGridGoods;
        private belbebex.pos.ui.UserControls.ReprintTableBtn btnCreateTimeAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量售价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 状态;
        private System.Windows.Forms.DataGridViewTextBoxColumn discount;
        private System.Windows.Forms.DataGridViewTextBoxColumn 小计;
    }
}
