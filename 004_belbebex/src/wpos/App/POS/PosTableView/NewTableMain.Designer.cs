namespace belbebex.wpos.App.POS.PosTableView
{
    partial class NewTableMain
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 组件设计器生成的代码
        /// </summary>
#region 组件设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewTableMain));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.metroPanel1 = new belbebex.ui.metro.Controls.MetroPanel();
            this.metroPanel4 = new belbebex.ui.metro.Controls.MetroPanel();
            this.pBig = new System.Windows.Forms.Panel();
            this.btnTableAreaNextPage = new belbebex.pos.ui.Controls.ImageButton();
            this.btnTableAreaPrePage = new belbebex.pos.ui.Controls.ImageButton();
            this.metroPanel3 = new belbebex.ui.metro.Controls.MetroPanel();
            this.metroPanel7 = new belbebex.ui.metro.Controls.MetroPanel();
            this.metroPanel5 = new belbebex.ui.metro.Controls.MetroPanel();
            this.panel1 = new belbebex.pos.ui.UserControls.ControlBase();
            this.btnTableWaitingOrder = new belbebex.pos.ui.Controls.ImageButton();
            this.btnAwaitClearTable = new belbebex.pos.ui.Controls.ImageButton();
            this.btnTableNotOpen = new belbebex.pos.ui.Controls.ImageButton();
            this.btnTableOpen = new belbebex.pos.ui.Controls.ImageButton();
            this.btnAllRegions = new belbebex.pos.ui.Controls.ImageButton();
            this.metroPanel2 = new belbebex.ui.metro.Controls.MetroPanel();
            this.pBody = new belbebex.ui.metro.Controls.MetroPanel();
            this.pnlYiJie = new belbebex.pos.ui.UserControls.ControlBase();
            this.pnlDaiJie = new belbebex.pos.ui.UserControls.ControlBase();
            this.btnShowYiJieHeJi = new belbebex.pos.ui.Controls.ImageButton();
            this.lblYiJie = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lblYiJieTip = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lblHeJi = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lblHeJiTip = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lblDaiJie = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lblDaiJieTable = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lblDaiJieTip = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.numberUpDownPages1 = new belbebex.wpos.App.Components.PosTrade.View.NumberUpDownPages();
            this.btnPreratting = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnKitchen = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnRevisionNumber = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnAntiCheckout = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnResettle = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnCloseTable = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnWaiMai = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnCreateVip = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnVipChoose = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnOpenCash = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnAllClearTable = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnClearTable = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnHistoryBill = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnTurnTable = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnShareTable = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSetting = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnClearFood = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroPanel1.SuspendLayout();
            this.metroPanel4.SuspendLayout();
            this.pBig.SuspendLayout();
            this.metroPanel3.SuspendLayout();
            this.metroPanel7.SuspendLayout();
            this.metroPanel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.pBody.SuspendLayout();
            this.pnlYiJie.SuspendLayout();
            this.pnlDaiJie.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 33000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 10;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Enabled = true;
            this.timer3.Interval = 2000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.metroPanel4);
            this.metroPanel1.Controls.Add(this.metroPanel3);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(959, 62);
            this.metroPanel1.TabIndex = 5;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // metroPanel4
            // 
            this.metroPanel4.Controls.Add(this.pBig);
            this.metroPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel4.HorizontalScrollbarBarColor = true;
            this.metroPanel4.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel4.HorizontalScrollbarSize = 10;
            this.metroPanel4.Location = new System.Drawing.Point(0, 0);
            this.metroPanel4.Name = "metroPanel4";
            this.metroPanel4.Size = new System.Drawing.Size(859, 62);
            this.metroPanel4.TabIndex = 3;
            this.metroPanel4.UseCustomBackColor = true;
            this.metroPanel4.VerticalScrollbarBarColor = true;
            this.metroPanel4.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel4.VerticalScrollbarSize = 10;
            // 
            // pBig
            // 
            this.pBig.BackColor = System.Drawing.Color.Transparent;
            this.pBig.Controls.Add(this.btnTableAreaNextPage);
            this.pBig.Controls.Add(this.btnTableAreaPrePage);
            this.pBig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBig.Location = new System.Drawing.Point(0, 0);
            this.pBig.Name = "pBig";
            this.pBig.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pBig.Size = new System.Drawing.Size(859, 62);
            this.pBig.TabIndex = 29;
            // 
            // btnTableAreaNextPage
            // 
            this.btnTableAreaNextPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTableAreaNextPage.BackColor = System.Drawing.Color.Transparent;
            this.btnTableAreaNextPage.BackgroundImage = global::Properties.Resources.中餐桌台区域_右_黑色主题;
            this.btnTableAreaNextPage.BackgroundImageDown = null;
            this.btnTableAreaNextPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTableAreaNextPage.BackgroundImageUp = null;
            this.btnTableAreaNextPage.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnTableAreaNextPage.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnTableAreaNextPage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnTableAreaNextPage.IsChecked = false;
            this.btnTableAreaNextPage.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnTableAreaNextPage.IsShowBottomLine = false;
            this.btnTableAreaNextPage.Location = new System.Drawing.Point(809, 10);
            this.btnTableAreaNextPage.Name = "btnTableAreaNextPage";
            this.btnTableAreaNextPage.Size = new System.Drawing.Size(50, 52);
            this.btnTableAreaNextPage.TabIndex = 43;
            this.btnTableAreaNextPage.Tag = "turnpage";
            this.btnTableAreaNextPage.UseCustomForeColor = true;
            this.btnTableAreaNextPage.UseCustomMouseDownForeColor = true;
            this.btnTableAreaNextPage.UseVisualStyleBackColor = false;
            // 
            // btnTableAreaPrePage
            // 
            this.btnTableAreaPrePage.BackColor = System.Drawing.Color.Transparent;
            this.btnTableAreaPrePage.BackgroundImage = global::Properties.Resources.中餐桌台区域_左_禁用_黑色主题;
            this.btnTableAreaPrePage.BackgroundImageDown = null;
            this.btnTableAreaPrePage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnTableAreaPrePage.BackgroundImageUp = null;
            this.btnTableAreaPrePage.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnTableAreaPrePage.Enabled = false;
            this.btnTableAreaPrePage.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnTableAreaPrePage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(188)))));
            this.btnTableAreaPrePage.IsChecked = false;
            this.btnTableAreaPrePage.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnTableAreaPrePage.IsShowBottomLine = false;
            this.btnTableAreaPrePage.Location = new System.Drawing.Point(10, 10);
            this.btnTableAreaPrePage.Name = "btnTableAreaPrePage";
            this.btnTableAreaPrePage.Size = new System.Drawing.Size(50, 52);
            this.btnTableAreaPrePage.TabIndex = 32;
            this.btnTableAreaPrePage.Tag = "turnpage";
            this.btnTableAreaPrePage.UseCustomForeColor = true;
            this.btnTableAreaPrePage.UseCustomMouseDownForeColor = true;
            this.btnTableAreaPrePage.UseVisualStyleBackColor = false;
            // 
            // metroPanel3
            // 
            this.metroPanel3.Controls.Add(this.btnSetting);
            this.metroPanel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(859, 0);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Size = new System.Drawing.Size(100, 62);
            this.metroPanel3.TabIndex = 2;
            this.metroPanel3.UseCustomBackColor = true;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // metroPanel7
            // 
            this.metroPanel7.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel7.Controls.Add(this.metroPanel5);
            this.metroPanel7.Controls.Add(this.metroPanel2);
            this.metroPanel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel7.HorizontalScrollbarBarColor = true;
            this.metroPanel7.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel7.HorizontalScrollbarSize = 10;
            this.metroPanel7.Location = new System.Drawing.Point(0, 630);
            this.metroPanel7.Name = "metroPanel7";
            this.metroPanel7.Size = new System.Drawing.Size(959, 138);
            this.metroPanel7.TabIndex = 16;
            this.metroPanel7.UseCustomBackColor = true;
            this.metroPanel7.VerticalScrollbarBarColor = true;
            this.metroPanel7.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel7.VerticalScrollbarSize = 10;
            // 
            // metroPanel5
            // 
            this.metroPanel5.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel5.Controls.Add(this.btnClearFood);
            this.metroPanel5.Controls.Add(this.btnPreratting);
            this.metroPanel5.Controls.Add(this.btnKitchen);
            this.metroPanel5.Controls.Add(this.btnRevisionNumber);
            this.metroPanel5.Controls.Add(this.btnAntiCheckout);
            this.metroPanel5.Controls.Add(this.btnResettle);
            this.metroPanel5.Controls.Add(this.panel1);
            this.metroPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel5.HorizontalScrollbarBarColor = true;
            this.metroPanel5.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel5.HorizontalScrollbarSize = 10;
            this.metroPanel5.Location = new System.Drawing.Point(0, 0);
            this.metroPanel5.Name = "metroPanel5";
            this.metroPanel5.Size = new System.Drawing.Size(959, 60);
            this.metroPanel5.TabIndex = 7;
            this.metroPanel5.UseCustomBackColor = true;
            this.metroPanel5.VerticalScrollbarBarColor = true;
            this.metroPanel5.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel5.VerticalScrollbarSize = 10;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(47)))), ((int)(((byte)(52)))));
            this.panel1.ConerRadius = 6;
            this.panel1.Controls.Add(this.btnTableWaitingOrder);
            this.panel1.Controls.Add(this.btnAwaitClearTable);
            this.panel1.Controls.Add(this.btnTableNotOpen);
            this.panel1.Controls.Add(this.btnTableOpen);
            this.panel1.Controls.Add(this.btnAllRegions);
            this.panel1.FillColor = System.Drawing.Color.Transparent;
            this.panel1.IsAllowShowRect = true;
            this.panel1.IsRadius = true;
            this.panel1.IsShowRect = false;
            this.panel1.Location = new System.Drawing.Point(10, 0);
            this.panel1.Name = "panel1";
            this.panel1.RectColor = System.Drawing.Color.Transparent;
            this.panel1.RectWidth = 1;
            this.panel1.Size = new System.Drawing.Size(467, 52);
            this.panel1.TabIndex = 34;
            // 
            // btnTableWaitingOrder
            // 
            this.btnTableWaitingOrder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTableWaitingOrder.BackgroundImage")));
            this.btnTableWaitingOrder.BackgroundImageDown = null;
            this.btnTableWaitingOrder.BackgroundImageUp = null;
            this.btnTableWaitingOrder.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnTableWaitingOrder.Font = new System.Drawing.Font("微软雅黑", 1.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTableWaitingOrder.FontSize = belbebex.ui.metro.ButtonFontSize.Regular;
            this.btnTableWaitingOrder.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnTableWaitingOrder.ForeColor = System.Drawing.Color.White;
            this.btnTableWaitingOrder.IsChecked = false;
            this.btnTableWaitingOrder.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnTableWaitingOrder.IsShowBottomLine = false;
            this.btnTableWaitingOrder.Location = new System.Drawing.Point(95, 2);
            this.btnTableWaitingOrder.Name = "btnTableWaitingOrder";
            this.btnTableWaitingOrder.Size = new System.Drawing.Size(93, 48);
            this.btnTableWaitingOrder.TabIndex = 37;
            this.btnTableWaitingOrder.Text = "待落:0";
            this.btnTableWaitingOrder.UseCustomForeColor = true;
            this.btnTableWaitingOrder.UseCustomMouseDownForeColor = true;
            // 
            // btnAwaitClearTable
            // 
            this.btnAwaitClearTable.BackgroundImage = global::Properties.Resources.暗_待清_off;
            this.btnAwaitClearTable.BackgroundImageDown = null;
            this.btnAwaitClearTable.BackgroundImageUp = null;
            this.btnAwaitClearTable.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnAwaitClearTable.Font = new System.Drawing.Font("微软雅黑", 1.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAwaitClearTable.FontSize = belbebex.ui.metro.ButtonFontSize.Regular;
            this.btnAwaitClearTable.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnAwaitClearTable.ForeColor = System.Drawing.Color.White;
            this.btnAwaitClearTable.IsChecked = false;
            this.btnAwaitClearTable.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnAwaitClearTable.IsShowBottomLine = false;
            this.btnAwaitClearTable.Location = new System.Drawing.Point(374, 2);
            this.btnAwaitClearTable.Name = "btnAwaitClearTable";
            this.btnAwaitClearTable.Size = new System.Drawing.Size(93, 48);
            this.btnAwaitClearTable.TabIndex = 36;
            this.btnAwaitClearTable.Text = "待清:0";
            this.btnAwaitClearTable.UseCustomForeColor = true;
            this.btnAwaitClearTable.UseCustomMouseDownForeColor = true;
            // 
            // btnTableNotOpen
            // 
            this.btnTableNotOpen.BackgroundImage = global::Properties.Resources.暗_未开_off;
            this.btnTableNotOpen.BackgroundImageDown = null;
            this.btnTableNotOpen.BackgroundImageUp = null;
            this.btnTableNotOpen.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnTableNotOpen.Font = new System.Drawing.Font("微软雅黑", 1.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTableNotOpen.FontSize = belbebex.ui.metro.ButtonFontSize.Regular;
            this.btnTableNotOpen.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnTableNotOpen.ForeColor = System.Drawing.Color.White;
            this.btnTableNotOpen.IsChecked = false;
            this.btnTableNotOpen.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnTableNotOpen.IsShowBottomLine = false;
            this.btnTableNotOpen.Location = new System.Drawing.Point(281, 2);
            this.btnTableNotOpen.Name = "btnTableNotOpen";
            this.btnTableNotOpen.Size = new System.Drawing.Size(93, 48);
            this.btnTableNotOpen.TabIndex = 35;
            this.btnTableNotOpen.Text = "未开:0";
            this.btnTableNotOpen.UseCustomForeColor = true;
            this.btnTableNotOpen.UseCustomMouseDownForeColor = true;
            // 
            // btnTableOpen
            // 
            this.btnTableOpen.BackgroundImage = global::Properties.Resources.暗_已开_off;
            this.btnTableOpen.BackgroundImageDown = null;
            this.btnTableOpen.BackgroundImageUp = null;
            this.btnTableOpen.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnTableOpen.Font = new System.Drawing.Font("微软雅黑", 1.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTableOpen.FontSize = belbebex.ui.metro.ButtonFontSize.Regular;
            this.btnTableOpen.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnTableOpen.ForeColor = System.Drawing.Color.White;
            this.btnTableOpen.IsChecked = false;
            this.btnTableOpen.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnTableOpen.IsShowBottomLine = false;
            this.btnTableOpen.Location = new System.Drawing.Point(188, 2);
            this.btnTableOpen.Name = "btnTableOpen";
            this.btnTableOpen.Size = new System.Drawing.Size(93, 48);
            this.btnTableOpen.TabIndex = 34;
            this.btnTableOpen.Text = "待结:0";
            this.btnTableOpen.UseCustomForeColor = true;
            this.btnTableOpen.UseCustomMouseDownForeColor = true;
            // 
            // btnAllRegions
            // 
            this.btnAllRegions.BackgroundImage = global::Properties.Resources.暗_全部_on;
            this.btnAllRegions.BackgroundImageDown = null;
            this.btnAllRegions.BackgroundImageUp = null;
            this.btnAllRegions.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnAllRegions.Font = new System.Drawing.Font("微软雅黑", 1.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAllRegions.FontSize = belbebex.ui.metro.ButtonFontSize.Regular;
            this.btnAllRegions.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnAllRegions.ForeColor = System.Drawing.Color.White;
            this.btnAllRegions.IsChecked = false;
            this.btnAllRegions.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnAllRegions.IsShowBottomLine = false;
            this.btnAllRegions.Location = new System.Drawing.Point(2, 2);
            this.btnAllRegions.Name = "btnAllRegions";
            this.btnAllRegions.Size = new System.Drawing.Size(93, 48);
            this.btnAllRegions.TabIndex = 3;
            this.btnAllRegions.Text = "全部";
            this.btnAllRegions.UseCustomForeColor = true;
            this.btnAllRegions.UseCustomMouseDownForeColor = true;
            this.btnAllRegions.UseVisualStyleBackColor = true;
            // 
            // metroPanel2
            // 
            this.metroPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(38)))), ((int)(((byte)(44)))));
            this.metroPanel2.Controls.Add(this.btnCloseTable);
            this.metroPanel2.Controls.Add(this.btnWaiMai);
            this.metroPanel2.Controls.Add(this.btnCreateVip);
            this.metroPanel2.Controls.Add(this.btnVipChoose);
            this.metroPanel2.Controls.Add(this.btnOpenCash);
            this.metroPanel2.Controls.Add(this.btnAllClearTable);
            this.metroPanel2.Controls.Add(this.btnClearTable);
            this.metroPanel2.Controls.Add(this.btnHistoryBill);
            this.metroPanel2.Controls.Add(this.btnTurnTable);
            this.metroPanel2.Controls.Add(this.btnShareTable);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(0, 60);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(959, 78);
            this.metroPanel2.TabIndex = 3;
            this.metroPanel2.UseCustomBackColor = true;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // pBody
            // 
            this.pBody.Controls.Add(this.pnlYiJie);
            this.pBody.Controls.Add(this.pnlDaiJie);
            this.pBody.Controls.Add(this.numberUpDownPages1);
            this.pBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBody.HorizontalScrollbarBarColor = true;
            this.pBody.HorizontalScrollbarHighlightOnWheel = false;
            this.pBody.HorizontalScrollbarSize = 10;
            this.pBody.Location = new System.Drawing.Point(0, 62);
            this.pBody.Name = "pBody";
            this.pBody.Size = new System.Drawing.Size(959, 568);
            this.pBody.TabIndex = 17;
            this.pBody.UseCustomBackColor = true;
            this.pBody.VerticalScrollbarBarColor = true;
            this.pBody.VerticalScrollbarHighlightOnWheel = false;
            this.pBody.VerticalScrollbarSize = 10;
            // 
            // pnlYiJie
            // 
            this.pnlYiJie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlYiJie.BackColor = System.Drawing.Color.Transparent;
            this.pnlYiJie.ConerRadius = 10;
            this.pnlYiJie.Controls.Add(this.lblYiJie);
            this.pnlYiJie.Controls.Add(this.lblYiJieTip);
            this.pnlYiJie.Controls.Add(this.lblHeJi);
            this.pnlYiJie.Controls.Add(this.lblHeJiTip);
            this.pnlYiJie.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(47)))), ((int)(((byte)(52)))));
            this.pnlYiJie.IsAllowShowRect = false;
            this.pnlYiJie.IsRadius = true;
            this.pnlYiJie.IsShowRect = false;
            this.pnlYiJie.Location = new System.Drawing.Point(10, 420);
            this.pnlYiJie.Name = "pnlYiJie";
            this.pnlYiJie.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.pnlYiJie.RectWidth = 1;
            this.pnlYiJie.Size = new System.Drawing.Size(404, 86);
            this.pnlYiJie.TabIndex = 6;
            this.pnlYiJie.Visible = false;
            // 
            // pnlDaiJie
            // 
            this.pnlDaiJie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlDaiJie.BackColor = System.Drawing.Color.Transparent;
            this.pnlDaiJie.ConerRadius = 10;
            this.pnlDaiJie.Controls.Add(this.btnShowYiJieHeJi);
            this.pnlDaiJie.Controls.Add(this.lblDaiJie);
            this.pnlDaiJie.Controls.Add(this.lblDaiJieTable);
            this.pnlDaiJie.Controls.Add(this.lblDaiJieTip);
            this.pnlDaiJie.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(47)))), ((int)(((byte)(52)))));
            this.pnlDaiJie.IsAllowShowRect = false;
            this.pnlDaiJie.IsRadius = true;
            this.pnlDaiJie.IsShowRect = false;
            this.pnlDaiJie.Location = new System.Drawing.Point(10, 509);
            this.pnlDaiJie.Name = "pnlDaiJie";
            this.pnlDaiJie.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.pnlDaiJie.RectWidth = 1;
            this.pnlDaiJie.Size = new System.Drawing.Size(404, 48);
            this.pnlDaiJie.TabIndex = 5;
            // 
            // btnShowYiJieHeJi
            // 
            this.btnShowYiJieHeJi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowYiJieHeJi.BackColor = System.Drawing.Color.Transparent;
            this.btnShowYiJieHeJi.BackgroundImage = global::Properties.Resources.新版标题栏图标_下拉收起;
            this.btnShowYiJieHeJi.BackgroundImageDown = null;
            this.btnShowYiJieHeJi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnShowYiJieHeJi.BackgroundImageUp = null;
            this.btnShowYiJieHeJi.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnShowYiJieHeJi.FontSize = belbebex.ui.metro.ButtonFontSize.Large;
            this.btnShowYiJieHeJi.FontWeight = belbebex.ui.metro.ButtonFontShape.Bold;
            this.btnShowYiJieHeJi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.btnShowYiJieHeJi.IsChecked = false;
            this.btnShowYiJieHeJi.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.btnShowYiJieHeJi.IsShowBottomLine = false;
            this.btnShowYiJieHeJi.Location = new System.Drawing.Point(361, 6);
            this.btnShowYiJieHeJi.Name = "btnShowYiJieHeJi";
            this.btnShowYiJieHeJi.Size = new System.Drawing.Size(39, 39);
            this.btnShowYiJieHeJi.TabIndex = 32;
            this.btnShowYiJieHeJi.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnShowYiJieHeJi.UseCustomForeColor = true;
            this.btnShowYiJieHeJi.UseVisualStyleBackColor = false;
            // 
            // lblYiJie
            // 
            this.lblYiJie.BackColor = System.Drawing.Color.Transparent;
            this.lblYiJie.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblYiJie.FontSize = 14;
            this.lblYiJie.ForeColor = System.Drawing.Color.White;
            this.lblYiJie.IsBold = false;
            this.lblYiJie.IsThemeTxt = false;
            this.lblYiJie.LabelFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblYiJie.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.lblYiJie.Location = new System.Drawing.Point(100, 50);
            this.lblYiJie.Name = "lblYiJie";
            this.lblYiJie.Size = new System.Drawing.Size(297, 25);
            this.lblYiJie.TabIndex = 3;
            this.lblYiJie.Text = "¥888888";
            this.lblYiJie.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblYiJie.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            // 
            // lblYiJieTip
            // 
            this.lblYiJieTip.AutoSize = true;
            this.lblYiJieTip.BackColor = System.Drawing.Color.Transparent;
            this.lblYiJieTip.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblYiJieTip.FontSize = 14;
            this.lblYiJieTip.ForeColor = System.Drawing.Color.White;
            this.lblYiJieTip.IsBold = false;
            this.lblYiJieTip.IsThemeTxt = false;
            this.lblYiJieTip.LabelFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblYiJieTip.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.lblYiJieTip.Location = new System.Drawing.Point(15, 50);
            this.lblYiJieTip.Name = "lblYiJieTip";
            this.lblYiJieTip.Size = new System.Drawing.Size(50, 25);
            this.lblYiJieTip.TabIndex = 2;
            this.lblYiJieTip.Text = "已结";
            this.lblYiJieTip.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            // 
            // lblHeJi
            // 
            this.lblHeJi.BackColor = System.Drawing.Color.Transparent;
            this.lblHeJi.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHeJi.FontSize = 14;
            this.lblHeJi.ForeColor = System.Drawing.Color.White;
            this.lblHeJi.IsBold = false;
            this.lblHeJi.IsThemeTxt = false;
            this.lblHeJi.LabelFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHeJi.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.lblHeJi.Location = new System.Drawing.Point(100, 12);
            this.lblHeJi.Name = "lblHeJi";
            this.lblHeJi.Size = new System.Drawing.Size(297, 25);
            this.lblHeJi.TabIndex = 1;
            this.lblHeJi.Text = "¥99999";
            this.lblHeJi.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblHeJi.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            // 
            // lblHeJiTip
            // 
            this.lblHeJiTip.AutoSize = true;
            this.lblHeJiTip.BackColor = System.Drawing.Color.Transparent;
            this.lblHeJiTip.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHeJiTip.FontSize = 14;
            this.lblHeJiTip.ForeColor = System.Drawing.Color.White;
            this.lblHeJiTip.IsBold = false;
            this.lblHeJiTip.IsThemeTxt = false;
            this.lblHeJiTip.LabelFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHeJiTip.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.lblHeJiTip.Location = new System.Drawing.Point(15, 12);
            this.lblHeJiTip.Name = "lblHeJiTip";
            this.lblHeJiTip.Size = new System.Drawing.Size(50, 25);
            this.lblHeJiTip.TabIndex = 0;
            this.lblHeJiTip.Text = "合计";
            this.lblHeJiTip.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            // 
            // lblDaiJie
            // 
            this.lblDaiJie.BackColor = System.Drawing.Color.Transparent;
            this.lblDaiJie.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDaiJie.FontSize = 14;
            this.lblDaiJie.ForeColor = System.Drawing.Color.White;
            this.lblDaiJie.IsBold = false;
            this.lblDaiJie.IsThemeTxt = true;
            this.lblDaiJie.LabelFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDaiJie.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.lblDaiJie.Location = new System.Drawing.Point(203, 13);
            this.lblDaiJie.Name = "lblDaiJie";
            this.lblDaiJie.Size = new System.Drawing.Size(152, 25);
            this.lblDaiJie.TabIndex = 31;
            this.lblDaiJie.Text = "¥6666";
            this.lblDaiJie.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblDaiJie.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            // 
            // lblDaiJieTable
            // 
            this.lblDaiJieTable.AutoSize = true;
            this.lblDaiJieTable.BackColor = System.Drawing.Color.Transparent;
            this.lblDaiJieTable.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDaiJieTable.FontSize = 14;
            this.lblDaiJieTable.ForeColor = System.Drawing.Color.White;
            this.lblDaiJieTable.IsBold = false;
            this.lblDaiJieTable.IsThemeTxt = true;
            this.lblDaiJieTable.LabelFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDaiJieTable.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.lblDaiJieTable.Location = new System.Drawing.Point(72, 13);
            this.lblDaiJieTable.Name = "lblDaiJieTable";
            this.lblDaiJieTable.Size = new System.Drawing.Size(56, 25);
            this.lblDaiJieTable.TabIndex = 1;
            this.lblDaiJieTable.Text = "单 人";
            this.lblDaiJieTable.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            // 
            // lblDaiJieTip
            // 
            this.lblDaiJieTip.AutoSize = true;
            this.lblDaiJieTip.BackColor = System.Drawing.Color.Transparent;
            this.lblDaiJieTip.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDaiJieTip.FontSize = 14;
            this.lblDaiJieTip.ForeColor = System.Drawing.Color.White;
            this.lblDaiJieTip.IsBold = false;
            this.lblDaiJieTip.IsThemeTxt = true;
            this.lblDaiJieTip.LabelFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDaiJieTip.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.lblDaiJieTip.Location = new System.Drawing.Point(15, 13);
            this.lblDaiJieTip.Name = "lblDaiJieTip";
            this.lblDaiJieTip.Size = new System.Drawing.Size(50, 25);
            this.lblDaiJieTip.TabIndex = 0;
            this.lblDaiJieTip.Text = "待结";
            this.lblDaiJieTip.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            // 
            // numberUpDownPages1
            // 
            this.numberUpDownPages1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numberUpDownPages1.CurrPage = 99;
            this.numberUpDownPages1.EnableNext = false;
            this.numberUpDownPages1.EnablePre = true;
            this.numberUpDownPages1.Location = new System.Drawing.Point(680, 504);
            this.numberUpDownPages1.MaximumSize = new System.Drawing.Size(600, 300);
            this.numberUpDownPages1.MinimumSize = new System.Drawing.Size(0, 60);
            this.numberUpDownPages1.Name = "numberUpDownPages1";
            this.numberUpDownPages1.Size = new System.Drawing.Size(274, 60);
            this.numberUpDownPages1.TabIndex = 2;
            this.numberUpDownPages1.TotalPage = 99;
            this.numberUpDownPages1.Visible = false;
            // 
            // btnPreratting
            // 
            this.btnPreratting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreratting.BackColor = System.Drawing.Color.Transparent;
            this.btnPreratting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPreratting.BackgroundImage")));
            this.btnPreratting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPreratting.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPreratting.BtnFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPreratting.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnPreratting.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnPreratting.BtnText = "预打";
            this.btnPreratting.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnPreratting.ConerRadius = 10;
            this.btnPreratting.CtlName = "2";
            this.btnPreratting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPreratting.FillColor = System.Drawing.Color.Transparent;
            this.btnPreratting.ImgBtn_TransFillColor = true;
            this.btnPreratting.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPreratting.IsAllowCheckd = false;
            this.btnPreratting.IsAllowShowRect = true;
            this.btnPreratting.IsChecked = false;
            this.btnPreratting.IsChecked_Tips = false;
            this.btnPreratting.IsClickCancel = true;
            this.btnPreratting.IsRadioButton = false;
            this.btnPreratting.IsRadius = true;
            this.btnPreratting.IsShowRect = false;
            this.btnPreratting.IsShowTips = false;
            this.btnPreratting.IsThemeButton = true;
            this.btnPreratting.Location = new System.Drawing.Point(870, 0);
            this.btnPreratting.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreratting.Name = "btnPreratting";
            this.btnPreratting.RadioButtonGroup = "";
            this.btnPreratting.RectColor = System.Drawing.Color.Transparent;
            this.btnPreratting.RectWidth = 1;
            this.btnPreratting.Size = new System.Drawing.Size(90, 59);
            this.btnPreratting.TabIndex = 42;
            this.btnPreratting.TabStop = false;
            this.btnPreratting.Tag = " ";
            this.btnPreratting.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            this.btnPreratting.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPreratting.TipsForeColor = System.Drawing.Color.White;
            this.btnPreratting.TipsText = "";
            this.btnPreratting.Visible = false;
            // 
            // btnKitchen
            // 
            this.btnKitchen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKitchen.BackColor = System.Drawing.Color.Transparent;
            this.btnKitchen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnKitchen.BackgroundImage")));
            this.btnKitchen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnKitchen.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnKitchen.BtnFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnKitchen.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnKitchen.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnKitchen.BtnText = "重打厨打";
            this.btnKitchen.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnKitchen.ConerRadius = 10;
            this.btnKitchen.CtlName = "all";
            this.btnKitchen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnKitchen.FillColor = System.Drawing.Color.Transparent;
            this.btnKitchen.ImgBtn_TransFillColor = true;
            this.btnKitchen.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnKitchen.IsAllowCheckd = false;
            this.btnKitchen.IsAllowShowRect = true;
            this.btnKitchen.IsChecked = false;
            this.btnKitchen.IsChecked_Tips = false;
            this.btnKitchen.IsClickCancel = true;
            this.btnKitchen.IsRadioButton = false;
            this.btnKitchen.IsRadius = true;
            this.btnKitchen.IsShowRect = false;
            this.btnKitchen.IsShowTips = false;
            this.btnKitchen.IsThemeButton = true;
            this.btnKitchen.Location = new System.Drawing.Point(664, 0);
            this.btnKitchen.Margin = new System.Windows.Forms.Padding(0);
            this.btnKitchen.Name = "btnKitchen";
            this.btnKitchen.RadioButtonGroup = "";
            this.btnKitchen.RectColor = System.Drawing.Color.Transparent;
            this.btnKitchen.RectWidth = 1;
            this.btnKitchen.Size = new System.Drawing.Size(100, 59);
            this.btnKitchen.TabIndex = 39;
            this.btnKitchen.TabStop = false;
            this.btnKitchen.Tag = " ";
            this.btnKitchen.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            this.btnKitchen.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnKitchen.TipsForeColor = System.Drawing.Color.White;
            this.btnKitchen.TipsText = "";
            this.btnKitchen.Visible = false;
            // 
            // btnRevisionNumber
            // 
            this.btnRevisionNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRevisionNumber.BackColor = System.Drawing.Color.Transparent;
            this.btnRevisionNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRevisionNumber.BackgroundImage")));
            this.btnRevisionNumber.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRevisionNumber.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnRevisionNumber.BtnFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRevisionNumber.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnRevisionNumber.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnRevisionNumber.BtnText = "改人数";
            this.btnRevisionNumber.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnRevisionNumber.ConerRadius = 10;
            this.btnRevisionNumber.CtlName = "all";
            this.btnRevisionNumber.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRevisionNumber.FillColor = System.Drawing.Color.Transparent;
            this.btnRevisionNumber.ImgBtn_TransFillColor = true;
            this.btnRevisionNumber.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRevisionNumber.IsAllowCheckd = false;
            this.btnRevisionNumber.IsAllowShowRect = true;
            this.btnRevisionNumber.IsChecked = false;
            this.btnRevisionNumber.IsChecked_Tips = false;
            this.btnRevisionNumber.IsClickCancel = true;
            this.btnRevisionNumber.IsRadioButton = false;
            this.btnRevisionNumber.IsRadius = true;
            this.btnRevisionNumber.IsShowRect = false;
            this.btnRevisionNumber.IsShowTips = false;
            this.btnRevisionNumber.IsThemeButton = true;
            this.btnRevisionNumber.Location = new System.Drawing.Point(574, 0);
            this.btnRevisionNumber.Margin = new System.Windows.Forms.Padding(0);
            this.btnRevisionNumber.Name = "btnRevisionNumber";
            this.btnRevisionNumber.RadioButtonGroup = "";
            this.btnRevisionNumber.RectColor = System.Drawing.Color.Transparent;
            this.btnRevisionNumber.RectWidth = 1;
            this.btnRevisionNumber.Size = new System.Drawing.Size(90, 59);
            this.btnRevisionNumber.TabIndex = 37;
            this.btnRevisionNumber.TabStop = false;
            this.btnRevisionNumber.Tag = " ";
            this.btnRevisionNumber.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            this.btnRevisionNumber.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnRevisionNumber.TipsForeColor = System.Drawing.Color.White;
            this.btnRevisionNumber.TipsText = "";
            this.btnRevisionNumber.Visible = false;
            // 
            // btnAntiCheckout
            // 
            this.btnAntiCheckout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAntiCheckout.BackColor = System.Drawing.Color.Transparent;
            this.btnAntiCheckout.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAntiCheckout.BackgroundImage")));
            this.btnAntiCheckout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAntiCheckout.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAntiCheckout.BtnFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAntiCheckout.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnAntiCheckout.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnAntiCheckout.BtnText = "反结账";
            this.btnAntiCheckout.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnAntiCheckout.ConerRadius = 10;
            this.btnAntiCheckout.CtlName = "2";
            this.btnAntiCheckout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAntiCheckout.FillColor = System.Drawing.Color.Transparent;
            this.btnAntiCheckout.ImgBtn_TransFillColor = true;
            this.btnAntiCheckout.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAntiCheckout.IsAllowCheckd = false;
            this.btnAntiCheckout.IsAllowShowRect = true;
            this.btnAntiCheckout.IsChecked = false;
            this.btnAntiCheckout.IsChecked_Tips = false;
            this.btnAntiCheckout.IsClickCancel = true;
            this.btnAntiCheckout.IsRadioButton = false;
            this.btnAntiCheckout.IsRadius = true;
            this.btnAntiCheckout.IsShowRect = false;
            this.btnAntiCheckout.IsShowTips = false;
            this.btnAntiCheckout.IsThemeButton = true;
            this.btnAntiCheckout.Location = new System.Drawing.Point(484, 0);
            this.btnAntiCheckout.Margin = new System.Windows.Forms.Padding(0);
            this.btnAntiCheckout.Name = "btnAntiCheckout";
            this.btnAntiCheckout.RadioButtonGroup = "";
            this.btnAntiCheckout.RectColor = System.Drawing.Color.Transparent;
            this.btnAntiCheckout.RectWidth = 1;
            this.btnAntiCheckout.Size = new System.Drawing.Size(90, 59);
            this.btnAntiCheckout.TabIndex = 38;
            this.btnAntiCheckout.TabStop = false;
            this.btnAntiCheckout.Tag = " ";
            this.btnAntiCheckout.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            this.btnAntiCheckout.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAntiCheckout.TipsForeColor = System.Drawing.Color.White;
            this.btnAntiCheckout.TipsText = "";
            this.btnAntiCheckout.Visible = false;
            // 
            // btnResettle
            // 
            this.btnResettle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResettle.BackColor = System.Drawing.Color.Transparent;
            this.btnResettle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnResettle.BackgroundImage")));
            this.btnResettle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnResettle.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnResettle.BtnFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnResettle.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnResettle.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnResettle.BtnText = "重打结账";
            this.btnResettle.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnResettle.ConerRadius = 10;
            this.btnResettle.CtlName = "all";
            this.btnResettle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnResettle.FillColor = System.Drawing.Color.Transparent;
            this.btnResettle.ImgBtn_TransFillColor = true;
            this.btnResettle.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnResettle.IsAllowCheckd = false;
            this.btnResettle.IsAllowShowRect = true;
            this.btnResettle.IsChecked = false;
            this.btnResettle.IsChecked_Tips = false;
            this.btnResettle.IsClickCancel = true;
            this.btnResettle.IsRadioButton = false;
            this.btnResettle.IsRadius = true;
            this.btnResettle.IsShowRect = false;
            this.btnResettle.IsShowTips = false;
            this.btnResettle.IsThemeButton = true;
            this.btnResettle.Location = new System.Drawing.Point(574, 0);
            this.btnResettle.Margin = new System.Windows.Forms.Padding(0);
            this.btnResettle.Name = "btnResettle";
            this.btnResettle.RadioButtonGroup = "";
            this.btnResettle.RectColor = System.Drawing.Color.Transparent;
            this.btnResettle.RectWidth = 1;
            this.btnResettle.Size = new System.Drawing.Size(100, 59);
            this.btnResettle.TabIndex = 36;
            this.btnResettle.TabStop = false;
            this.btnResettle.Tag = " ";
            this.btnResettle.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            this.btnResettle.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnResettle.TipsForeColor = System.Drawing.Color.White;
            this.btnResettle.TipsText = "";
            this.btnResettle.Visible = false;
            // 
            // btnCloseTable
            // 
            this.btnCloseTable.BackColor = System.Drawing.Color.Transparent;
            this.btnCloseTable.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCloseTable.BackgroundImage")));
            this.btnCloseTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCloseTable.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnCloseTable.BtnFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCloseTable.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnCloseTable.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnCloseTable.BtnText = "关台";
            this.btnCloseTable.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnCloseTable.ConerRadius = 10;
            this.btnCloseTable.CtlName = "2";
            this.btnCloseTable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCloseTable.FillColor = System.Drawing.Color.Transparent;
            this.btnCloseTable.ImgBtn_TransFillColor = true;
            this.btnCloseTable.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCloseTable.IsAllowCheckd = false;
            this.btnCloseTable.IsAllowShowRect = true;
            this.btnCloseTable.IsChecked = false;
            this.btnCloseTable.IsChecked_Tips = false;
            this.btnCloseTable.IsClickCancel = true;
            this.btnCloseTable.IsRadioButton = false;
            this.btnCloseTable.IsRadius = true;
            this.btnCloseTable.IsShowRect = false;
            this.btnCloseTable.IsShowTips = false;
            this.btnCloseTable.IsThemeButton = true;
            this.btnCloseTable.Location = new System.Drawing.Point(478, 10);
            this.btnCloseTable.Margin = new System.Windows.Forms.Padding(0);
            this.btnCloseTable.Name = "btnCloseTable";
            this.btnCloseTable.RadioButtonGroup = "";
            this.btnCloseTable.RectColor = System.Drawing.Color.Transparent;
            this.btnCloseTable.RectWidth = 1;
            this.btnCloseTable.Size = new System.Drawing.Size(90, 59);
            this.btnCloseTable.TabIndex = 41;
            this.btnCloseTable.TabStop = false;
            this.btnCloseTable.Tag = " ";
            this.btnCloseTable.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            this.btnCloseTable.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnCloseTable.TipsForeColor = System.Drawing.Color.White;
            this.btnCloseTable.TipsText = "";
            // 
            // btnWaiMai
            // 
            this.btnWaiMai.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWaiMai.BackColor = System.Drawing.Color.Transparent;
            this.btnWaiMai.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnWaiMai.BackgroundImage")));
            this.btnWaiMai.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnWaiMai.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnWaiMai.BtnFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnWaiMai.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnWaiMai.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnWaiMai.BtnText = "外卖";
            this.btnWaiMai.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnWaiMai.ConerRadius = 10;
            this.btnWaiMai.CtlName = "2";
            this.btnWaiMai.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWaiMai.FillColor = System.Drawing.Color.Transparent;
            this.btnWaiMai.ImgBtn_TransFillColor = true;
            this.btnWaiMai.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnWaiMai.IsAllowCheckd = false;
            this.btnWaiMai.IsAllowShowRect = true;
            this.btnWaiMai.IsChecked = false;
            this.btnWaiMai.IsChecked_Tips = false;
            this.btnWaiMai.IsClickCancel = true;
            this.btnWaiMai.IsRadioButton = false;
            this.btnWaiMai.IsRadius = true;
            this.btnWaiMai.IsShowRect = false;
            this.btnWaiMai.IsShowTips = false;
            this.btnWaiMai.IsThemeButton = true;
            this.btnWaiMai.Location = new System.Drawing.Point(865, 10);
            this.btnWaiMai.Margin = new System.Windows.Forms.Padding(0);
            this.btnWaiMai.Name = "btnWaiMai";
            this.btnWaiMai.RadioButtonGroup = "";
            this.btnWaiMai.RectColor = System.Drawing.Color.Transparent;
            this.btnWaiMai.RectWidth = 1;
            this.btnWaiMai.Size = new System.Drawing.Size(90, 59);
            this.btnWaiMai.TabIndex = 40;
            this.btnWaiMai.TabStop = false;
            this.btnWaiMai.Tag = " ";
            this.btnWaiMai.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            this.btnWaiMai.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnWaiMai.TipsForeColor = System.Drawing.Color.White;
            this.btnWaiMai.TipsText = "";
            // 
            // btnCreateVip
            // 
            this.btnCreateVip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreateVip.BackColor = System.Drawing.Color.Transparent;
            this.btnCreateVip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCreateVip.BackgroundImage")));
            this.btnCreateVip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCreateVip.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnCreateVip.BtnFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCreateVip.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnCreateVip.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnCreateVip.BtnText = "会员";
            this.btnCreateVip.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnCreateVip.ConerRadius = 10;
            this.btnCreateVip.CtlName = "2";
            this.btnCreateVip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreateVip.FillColor = System.Drawing.Color.Transparent;
            this.btnCreateVip.ImgBtn_TransFillColor = true;
            this.btnCreateVip.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCreateVip.IsAllowCheckd = false;
            this.btnCreateVip.IsAllowShowRect = true;
            this.btnCreateVip.IsChecked = false;
            this.btnCreateVip.IsChecked_Tips = false;
            this.btnCreateVip.IsClickCancel = true;
            this.btnCreateVip.IsRadioButton = false;
            this.btnCreateVip.IsRadius = true;
            this.btnCreateVip.IsShowRect = false;
            this.btnCreateVip.IsShowTips = false;
            this.btnCreateVip.IsThemeButton = true;
            this.btnCreateVip.Location = new System.Drawing.Point(773, 10);
            this.btnCreateVip.Margin = new System.Windows.Forms.Padding(0);
            this.btnCreateVip.Name = "btnCreateVip";
            this.btnCreateVip.RadioButtonGroup = "";
            this.btnCreateVip.RectColor = System.Drawing.Color.Transparent;
            this.btnCreateVip.RectWidth = 1;
            this.btnCreateVip.Size = new System.Drawing.Size(90, 59);
            this.btnCreateVip.TabIndex = 39;
            this.btnCreateVip.TabStop = false;
            this.btnCreateVip.Tag = " ";
            this.btnCreateVip.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            this.btnCreateVip.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnCreateVip.TipsForeColor = System.Drawing.Color.White;
            this.btnCreateVip.TipsText = "";
            // 
            // btnVipChoose
            // 
            this.btnVipChoose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVipChoose.BackColor = System.Drawing.Color.Transparent;
            this.btnVipChoose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnVipChoose.BackgroundImage")));
            this.btnVipChoose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnVipChoose.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnVipChoose.BtnFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnVipChoose.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnVipChoose.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnVipChoose.BtnText = "授权";
            this.btnVipChoose.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnVipChoose.ConerRadius = 10;
            this.btnVipChoose.CtlName = "2";
            this.btnVipChoose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVipChoose.FillColor = System.Drawing.Color.Transparent;
            this.btnVipChoose.ImgBtn_TransFillColor = true;
            this.btnVipChoose.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnVipChoose.IsAllowCheckd = false;
            this.btnVipChoose.IsAllowShowRect = true;
            this.btnVipChoose.IsChecked = false;
            this.btnVipChoose.IsChecked_Tips = false;
            this.btnVipChoose.IsClickCancel = true;
            this.btnVipChoose.IsRadioButton = false;
            this.btnVipChoose.IsRadius = true;
            this.btnVipChoose.IsShowRect = false;
            this.btnVipChoose.IsShowTips = false;
            this.btnVipChoose.IsThemeButton = true;
            this.btnVipChoose.Location = new System.Drawing.Point(681, 10);
            this.btnVipChoose.Margin = new System.Windows.Forms.Padding(0);
            this.btnVipChoose.Name = "btnVipChoose";
            this.btnVipChoose.RadioButtonGroup = "";
            this.btnVipChoose.RectColor = System.Drawing.Color.Transparent;
            this.btnVipChoose.RectWidth = 1;
            this.btnVipChoose.Size = new System.Drawing.Size(90, 59);
            this.btnVipChoose.TabIndex = 38;
            this.btnVipChoose.TabStop = false;
            this.btnVipChoose.Tag = " ";
            this.btnVipChoose.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            this.btnVipChoose.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnVipChoose.TipsForeColor = System.Drawing.Color.White;
            this.btnVipChoose.TipsText = "";
            // 
            // btnOpenCash
            // 
            this.btnOpenCash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenCash.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenCash.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOpenCash.BackgroundImage")));
            this.btnOpenCash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOpenCash.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnOpenCash.BtnFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOpenCash.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnOpenCash.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnOpenCash.BtnText = "开钱箱";
            this.btnOpenCash.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnOpenCash.ConerRadius = 10;
            this.btnOpenCash.CtlName = "2";
            this.btnOpenCash.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenCash.FillColor = System.Drawing.Color.Transparent;
            this.btnOpenCash.ImgBtn_TransFillColor = true;
            this.btnOpenCash.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOpenCash.IsAllowCheckd = false;
            this.btnOpenCash.IsAllowShowRect = true;
            this.btnOpenCash.IsChecked = false;
            this.btnOpenCash.IsChecked_Tips = false;
            this.btnOpenCash.IsClickCancel = true;
            this.btnOpenCash.IsRadioButton = false;
            this.btnOpenCash.IsRadius = true;
            this.btnOpenCash.IsShowRect = false;
            this.btnOpenCash.IsShowTips = false;
            this.btnOpenCash.IsThemeButton = true;
            this.btnOpenCash.Location = new System.Drawing.Point(589, 10);
            this.btnOpenCash.Margin = new System.Windows.Forms.Padding(0);
            this.btnOpenCash.Name = "btnOpenCash";
            this.btnOpenCash.RadioButtonGroup = "";
            this.btnOpenCash.RectColor = System.Drawing.Color.Transparent;
            this.btnOpenCash.RectWidth = 1;
            this.btnOpenCash.Size = new System.Drawing.Size(90, 59);
            this.btnOpenCash.TabIndex = 37;
            this.btnOpenCash.TabStop = false;
            this.btnOpenCash.Tag = " ";
            this.btnOpenCash.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            this.btnOpenCash.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnOpenCash.TipsForeColor = System.Drawing.Color.White;
            this.btnOpenCash.TipsText = "";
            // 
            // btnAllClearTable
            // 
            this.btnAllClearTable.BackColor = System.Drawing.Color.Transparent;
            this.btnAllClearTable.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAllClearTable.BackgroundImage")));
            this.btnAllClearTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAllClearTable.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAllClearTable.BtnFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAllClearTable.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnAllClearTable.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnAllClearTable.BtnText = "全部清台";
            this.btnAllClearTable.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnAllClearTable.ConerRadius = 10;
            this.btnAllClearTable.CtlName = "all";
            this.btnAllClearTable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAllClearTable.FillColor = System.Drawing.Color.Transparent;
            this.btnAllClearTable.ImgBtn_TransFillColor = true;
            this.btnAllClearTable.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAllClearTable.IsAllowCheckd = false;
            this.btnAllClearTable.IsAllowShowRect = true;
            this.btnAllClearTable.IsChecked = false;
            this.btnAllClearTable.IsChecked_Tips = false;
            this.btnAllClearTable.IsClickCancel = true;
            this.btnAllClearTable.IsRadioButton = false;
            this.btnAllClearTable.IsRadius = true;
            this.btnAllClearTable.IsShowRect = false;
            this.btnAllClearTable.IsShowTips = false;
            this.btnAllClearTable.IsThemeButton = true;
            this.btnAllClearTable.Location = new System.Drawing.Point(276, 10);
            this.btnAllClearTable.Margin = new System.Windows.Forms.Padding(0);
            this.btnAllClearTable.Name = "btnAllClearTable";
            this.btnAllClearTable.RadioButtonGroup = "";
            this.btnAllClearTable.RectColor = System.Drawing.Color.Transparent;
            this.btnAllClearTable.RectWidth = 1;
            this.btnAllClearTable.Size = new System.Drawing.Size(100, 59);
            this.btnAllClearTable.TabIndex = 35;
            this.btnAllClearTable.TabStop = false;
            this.btnAllClearTable.Tag = " ";
            this.btnAllClearTable.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            this.btnAllClearTable.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAllClearTable.TipsForeColor = System.Drawing.Color.White;
            this.btnAllClearTable.TipsText = "";
            // 
            // btnClearTable
            // 
            this.btnClearTable.BackColor = System.Drawing.Color.Transparent;
            this.btnClearTable.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClearTable.BackgroundImage")));
            this.btnClearTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClearTable.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnClearTable.BtnFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClearTable.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnClearTable.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnClearTable.BtnText = "清台";
            this.btnClearTable.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnClearTable.ConerRadius = 10;
            this.btnClearTable.CtlName = "2";
            this.btnClearTable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClearTable.FillColor = System.Drawing.Color.Transparent;
            this.btnClearTable.ImgBtn_TransFillColor = true;
            this.btnClearTable.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClearTable.IsAllowCheckd = false;
            this.btnClearTable.IsAllowShowRect = true;
            this.btnClearTable.IsChecked = false;
            this.btnClearTable.IsChecked_Tips = false;
            this.btnClearTable.IsClickCancel = true;
            this.btnClearTable.IsRadioButton = false;
            this.btnClearTable.IsRadius = true;
            this.btnClearTable.IsShowRect = false;
            this.btnClearTable.IsShowTips = false;
            this.btnClearTable.IsThemeButton = true;
            this.btnClearTable.Location = new System.Drawing.Point(185, 10);
            this.btnClearTable.Margin = new System.Windows.Forms.Padding(0);
            this.btnClearTable.Name = "btnClearTable";
            this.btnClearTable.RadioButtonGroup = "";
            this.btnClearTable.RectColor = System.Drawing.Color.Transparent;
            this.btnClearTable.RectWidth = 1;
            this.btnClearTable.Size = new System.Drawing.Size(90, 59);
            this.btnClearTable.TabIndex = 34;
            this.btnClearTable.TabStop = false;
            this.btnClearTable.Tag = " ";
            this.btnClearTable.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            this.btnClearTable.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnClearTable.TipsForeColor = System.Drawing.Color.White;
            this.btnClearTable.TipsText = "";
            // 
            // btnHistoryBill
            // 
            this.btnHistoryBill.BackColor = System.Drawing.Color.Transparent;
            this.btnHistoryBill.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnHistoryBill.BackgroundImage")));
            this.btnHistoryBill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHistoryBill.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnHistoryBill.BtnFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnHistoryBill.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnHistoryBill.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnHistoryBill.BtnText = "历史账单";
            this.btnHistoryBill.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnHistoryBill.ConerRadius = 10;
            this.btnHistoryBill.CtlName = "all";
            this.btnHistoryBill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHistoryBill.FillColor = System.Drawing.Color.Transparent;
            this.btnHistoryBill.ImgBtn_TransFillColor = true;
            this.btnHistoryBill.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHistoryBill.IsAllowCheckd = false;
            this.btnHistoryBill.IsAllowShowRect = true;
            this.btnHistoryBill.IsChecked = false;
            this.btnHistoryBill.IsChecked_Tips = false;
            this.btnHistoryBill.IsClickCancel = true;
            this.btnHistoryBill.IsRadioButton = false;
            this.btnHistoryBill.IsRadius = true;
            this.btnHistoryBill.IsShowRect = false;
            this.btnHistoryBill.IsShowTips = false;
            this.btnHistoryBill.IsThemeButton = true;
            this.btnHistoryBill.Location = new System.Drawing.Point(377, 10);
            this.btnHistoryBill.Margin = new System.Windows.Forms.Padding(0);
            this.btnHistoryBill.Name = "btnHistoryBill";
            this.btnHistoryBill.RadioButtonGroup = "";
            this.btnHistoryBill.RectColor = System.Drawing.Color.Transparent;
            this.btnHistoryBill.RectWidth = 1;
            this.btnHistoryBill.Size = new System.Drawing.Size(100, 59);
            this.btnHistoryBill.TabIndex = 33;
            this.btnHistoryBill.TabStop = false;
            this.btnHistoryBill.Tag = " ";
            this.btnHistoryBill.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            this.btnHistoryBill.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnHistoryBill.TipsForeColor = System.Drawing.Color.White;
            this.btnHistoryBill.TipsText = "";
            this.btnHistoryBill.BtnClick += new System.EventHandler(this.btnHistoryBill_BtnClick);
            // 
            // btnTurnTable
            // 
            this.btnTurnTable.BackColor = System.Drawing.Color.Transparent;
            this.btnTurnTable.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTurnTable.BackgroundImage")));
            this.btnTurnTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTurnTable.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnTurnTable.BtnFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnTurnTable.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnTurnTable.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnTurnTable.BtnText = "转台";
            this.btnTurnTable.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnTurnTable.ConerRadius = 10;
            this.btnTurnTable.CtlName = "2";
            this.btnTurnTable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTurnTable.FillColor = System.Drawing.Color.Transparent;
            this.btnTurnTable.ImgBtn_TransFillColor = true;
            this.btnTurnTable.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTurnTable.IsAllowCheckd = false;
            this.btnTurnTable.IsAllowShowRect = true;
            this.btnTurnTable.IsChecked = false;
            this.btnTurnTable.IsChecked_Tips = false;
            this.btnTurnTable.IsClickCancel = true;
            this.btnTurnTable.IsRadioButton = false;
            this.btnTurnTable.IsRadius = true;
            this.btnTurnTable.IsShowRect = false;
            this.btnTurnTable.IsShowTips = false;
            this.btnTurnTable.IsThemeButton = true;
            this.btnTurnTable.Location = new System.Drawing.Point(94, 10);
            this.btnTurnTable.Margin = new System.Windows.Forms.Padding(0);
            this.btnTurnTable.Name = "btnTurnTable";
            this.btnTurnTable.RadioButtonGroup = "";
            this.btnTurnTable.RectColor = System.Drawing.Color.Transparent;
            this.btnTurnTable.RectWidth = 1;
            this.btnTurnTable.Size = new System.Drawing.Size(90, 59);
            this.btnTurnTable.TabIndex = 32;
            this.btnTurnTable.TabStop = false;
            this.btnTurnTable.Tag = " ";
            this.btnTurnTable.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            this.btnTurnTable.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnTurnTable.TipsForeColor = System.Drawing.Color.White;
            this.btnTurnTable.TipsText = "";
            // 
            // btnShareTable
            // 
            this.btnShareTable.BackColor = System.Drawing.Color.Transparent;
            this.btnShareTable.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnShareTable.BackgroundImage")));
            this.btnShareTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnShareTable.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnShareTable.BtnFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnShareTable.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnShareTable.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnShareTable.BtnText = "拼台";
            this.btnShareTable.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnShareTable.ConerRadius = 10;
            this.btnShareTable.CtlName = "1";
            this.btnShareTable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShareTable.FillColor = System.Drawing.Color.Transparent;
            this.btnShareTable.ImgBtn_TransFillColor = true;
            this.btnShareTable.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnShareTable.IsAllowCheckd = false;
            this.btnShareTable.IsAllowShowRect = true;
            this.btnShareTable.IsChecked = false;
            this.btnShareTable.IsChecked_Tips = false;
            this.btnShareTable.IsClickCancel = true;
            this.btnShareTable.IsRadioButton = false;
            this.btnShareTable.IsRadius = true;
            this.btnShareTable.IsShowRect = false;
            this.btnShareTable.IsShowTips = false;
            this.btnShareTable.IsThemeButton = true;
            this.btnShareTable.Location = new System.Drawing.Point(3, 10);
            this.btnShareTable.Margin = new System.Windows.Forms.Padding(0);
            this.btnShareTable.Name = "btnShareTable";
            this.btnShareTable.RadioButtonGroup = "";
            this.btnShareTable.RectColor = System.Drawing.Color.Transparent;
            this.btnShareTable.RectWidth = 1;
            this.btnShareTable.Size = new System.Drawing.Size(90, 59);
            this.btnShareTable.TabIndex = 31;
            this.btnShareTable.TabStop = false;
            this.btnShareTable.Tag = " ";
            this.btnShareTable.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            this.btnShareTable.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnShareTable.TipsForeColor = System.Drawing.Color.White;
            this.btnShareTable.TipsText = "";
            // 
            // btnSetting
            // 
            this.btnSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSetting.BackgroundImage")));
            this.btnSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSetting.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSetting.BtnFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSetting.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnSetting.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSetting.BtnText = "设置";
            this.btnSetting.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnSetting.ConerRadius = 10;
            this.btnSetting.CtlName = "2";
            this.btnSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetting.FillColor = System.Drawing.Color.Transparent;
            this.btnSetting.ImgBtn_TransFillColor = true;
            this.btnSetting.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSetting.IsAllowCheckd = false;
            this.btnSetting.IsAllowShowRect = true;
            this.btnSetting.IsChecked = false;
            this.btnSetting.IsChecked_Tips = false;
            this.btnSetting.IsClickCancel = true;
            this.btnSetting.IsRadioButton = false;
            this.btnSetting.IsRadius = true;
            this.btnSetting.IsShowRect = false;
            this.btnSetting.IsShowTips = false;
            this.btnSetting.IsThemeButton = true;
            this.btnSetting.Location = new System.Drawing.Point(0, 6);
            this.btnSetting.Margin = new System.Windows.Forms.Padding(0);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.RadioButtonGroup = "";
            this.btnSetting.RectColor = System.Drawing.Color.Transparent;
            this.btnSetting.RectWidth = 1;
            this.btnSetting.Size = new System.Drawing.Size(90, 59);
            this.btnSetting.TabIndex = 38;
            this.btnSetting.TabStop = false;
            this.btnSetting.Tag = " ";
            this.btnSetting.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            this.btnSetting.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSetting.TipsForeColor = System.Drawing.Color.White;
            this.btnSetting.TipsText = "";
            this.btnSetting.BtnClick += new System.EventHandler(this.btnSetting_BtnClick);
            // 
            // btnClearFood
            // 
            this.btnClearFood.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearFood.BackColor = System.Drawing.Color.Transparent;
            this.btnClearFood.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClearFood.BackgroundImage")));
            this.btnClearFood.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClearFood.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnClearFood.BtnFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClearFood.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnClearFood.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnClearFood.BtnText = "重打划菜";
            this.btnClearFood.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnClearFood.ConerRadius = 10;
            this.btnClearFood.CtlName = "all";
            this.btnClearFood.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClearFood.FillColor = System.Drawing.Color.Transparent;
            this.btnClearFood.ImgBtn_TransFillColor = true;
            this.btnClearFood.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClearFood.IsAllowCheckd = false;
            this.btnClearFood.IsAllowShowRect = true;
            this.btnClearFood.IsChecked = false;
            this.btnClearFood.IsChecked_Tips = false;
            this.btnClearFood.IsClickCancel = true;
            this.btnClearFood.IsRadioButton = false;
            this.btnClearFood.IsRadius = true;
            this.btnClearFood.IsShowRect = false;
            this.btnClearFood.IsShowTips = false;
            this.btnClearFood.IsThemeButton = true;
            this.btnClearFood.Location = new System.Drawing.Point(768, 0);
            this.btnClearFood.Margin = new System.Windows.Forms.Padding(0);
            this.btnClearFood.Name = "btnClearFood";
            this.btnClearFood.RadioButtonGroup = "";
            this.btnClearFood.RectColor = System.Drawing.Color.Transparent;
            this.btnClearFood.RectWidth = 1;
            this.btnClearFood.Size = new System.Drawing.Size(100, 59);
            this.btnClearFood.TabIndex = 37;
            this.btnClearFood.TabStop = false;
            this.btnClearFood.Tag = " ";
            this.btnClearFood.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Dark;
            this.btnClearFood.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnClearFood.TipsForeColor = System.Drawing.Color.White;
            this.btnClearFood.TipsText = "";
            this.btnClearFood.Visible = false;
            // 
            // NewTableMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pBody);
            this.Controls.Add(this.metroPanel7);
            this.Controls.Add(this.metroPanel1);
            this.Name = "NewTableMain";
            this.Size = new System.Drawing.Size(959, 768);
            this.Load += new System.EventHandler(this.NewTableMain_Load);
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel4.ResumeLayout(false);
            this.pBig.ResumeLayout(false);
            this.metroPanel3.ResumeLayout(false);
            this.metroPanel7.ResumeLayout(false);
            this.metroPanel5.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.metroPanel2.ResumeLayout(false);
            this.pBody.ResumeLayout(false);
            this.pnlYiJie.ResumeLayout(false);
            this.pnlYiJie.PerformLayout();
            this.pnlDaiJie.ResumeLayout(false);
            this.pnlDaiJie.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
