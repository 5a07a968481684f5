using System.Windows.Forms;

namespace belbebex.wpos.App.POS.POSMain
{
    partial class NewFrmMainChoose
    {
        /// <summary>
        /// Controls are added fill-first so the top bar docks before the left column and the fill
        /// panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewFrmMainChoose));
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.tlpLeftNavigation = new System.Windows.Forms.TableLayoutPanel();
            this.btnClollectMoney = new belbebex.pos.ui.Controls.CCBtnLayout();
            this.btnHandover = new belbebex.pos.ui.Controls.CCBtnLayout();
            this.btnStockManage = new belbebex.pos.ui.Controls.CCBtnLayout();
            this.btnMember = new belbebex.pos.ui.Controls.CCBtnLayout();
            this.btnGoodsManage = new belbebex.pos.ui.Controls.CCBtnLayout();
            this.btnOrders = new belbebex.pos.ui.Controls.CCBtnLayout();
            this.btnBills = new belbebex.pos.ui.Controls.CCBtnLayout();
            this.btnCashier = new belbebex.pos.ui.Controls.CCBtnLayout();
            this.btnDataSync = new belbebex.pos.ui.Controls.CCBtnLayout();
            this.btnSettings = new belbebex.pos.ui.Controls.CCBtnLayout();
            this.pnlControl = new belbebex.pos.ui.Controls.PanelEx(this.components);
            this.posTopView1 = new belbebex.wpos.App.Components.PosMain.NewPosTopView();
            this.pnlLeft.SuspendLayout();
            this.tlpLeftNavigation.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.tlpLeftNavigation);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 47);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(65, 727);
            this.pnlLeft.TabIndex = 7;
            // 
            // tlpLeftNavigation
            // 
            this.tlpLeftNavigation.ColumnCount = 1;
            this.tlpLeftNavigation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLeftNavigation.Controls.Add(this.btnClollectMoney, 0, 1);
            this.tlpLeftNavigation.Controls.Add(this.btnCashier, 0, 0);
            this.tlpLeftNavigation.Controls.Add(this.btnDataSync, 0, 9);
            this.tlpLeftNavigation.Controls.Add(this.btnSettings, 0, 8);
            this.tlpLeftNavigation.Controls.Add(this.btnHandover, 0, 7);
            this.tlpLeftNavigation.Controls.Add(this.btnStockManage, 0, 6);
            this.tlpLeftNavigation.Controls.Add(this.btnMember, 0, 5);
            this.tlpLeftNavigation.Controls.Add(this.btnGoodsManage, 0, 4);
            this.tlpLeftNavigation.Controls.Add(this.btnOrders, 0, 3);
            this.tlpLeftNavigation.Controls.Add(this.btnBills, 0, 2);
            this.tlpLeftNavigation.Dock = DockStyle.Fill;
            this.tlpLeftNavigation.Location = new System.Drawing.Point(0, 0);
            this.tlpLeftNavigation.Name = "tlpLeftNavigation";
            this.tlpLeftNavigation.RowCount = 10;
            this.tlpLeftNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpLeftNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpLeftNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpLeftNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpLeftNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpLeftNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpLeftNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpLeftNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpLeftNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpLeftNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpLeftNavigation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLeftNavigation.Size = new System.Drawing.Size(65, 727);
            this.tlpLeftNavigation.TabIndex = 1;
            // 
            // btnClollectMoney
            // 
            this.btnClollectMoney.BackColorBubble = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(98)))), ((int)(((byte)(48)))));
            this.btnClollectMoney.BackColorChecked = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnClollectMoney.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnClollectMoney.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.RightTop;
            this.btnClollectMoney.BubbleText = "";
            this.btnClollectMoney.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClollectMoney.Font1 = new System.Drawing.Font("微软雅黑", 12F);
            this.btnClollectMoney.Font2 = new System.Drawing.Font("微软雅黑", 12F);
            this.btnClollectMoney.FontSizeBase1 = 0;
            this.btnClollectMoney.FontSizeBase2 = 0;
            this.btnClollectMoney.ForeColor1 = System.Drawing.Color.White;
            this.btnClollectMoney.ForeColor2 = System.Drawing.Color.White;
            this.btnClollectMoney.ForeColorBubble = System.Drawing.Color.White;
            this.btnClollectMoney.IsAllowChecked = false;
            this.btnClollectMoney.IsAllowClickCancel = false;
            this.btnClollectMoney.IsChecked = false;
            this.btnClollectMoney.IsShowArc = false;
            this.btnClollectMoney.IsShowRect = false;
            this.btnClollectMoney.Location = new System.Drawing.Point(0, 72);
            this.btnClollectMoney.Margin = new System.Windows.Forms.Padding(0);
            this.btnClollectMoney.MultiChecked = false;
            this.btnClollectMoney.Name = "btnClollectMoney";
            this.btnClollectMoney.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.btnClollectMoney.RadiusWidth = 10;
            this.btnClollectMoney.Rect1PercentValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.btnClollectMoney.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnClollectMoney.RectColor_Checked = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnClollectMoney.RectWidth = 1;
            this.btnClollectMoney.ShortcutKeyName = "jiaoban";
            this.btnClollectMoney.Size = new System.Drawing.Size(65, 72);
            this.btnClollectMoney.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnClollectMoney.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.All;
            this.btnClollectMoney.TabIndex = 7;
            this.btnClollectMoney.Text = "ccBtnLayout6";
            this.btnClollectMoney.Text1 = "收银";
            this.btnClollectMoney.Text1Align = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClollectMoney.Text2 = "F2";
            this.btnClollectMoney.Text2Align = System.Drawing.ContentAlignment.TopCenter;
            this.btnClollectMoney.Visible = false;
            // 
            // btnHandover
            // 
            this.btnHandover.BackColorBubble = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(98)))), ((int)(((byte)(48)))));
            this.btnHandover.BackColorChecked = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnHandover.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnHandover.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.RightTop;
            this.btnHandover.BubbleText = "";
            this.btnHandover.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHandover.Font1 = new System.Drawing.Font("微软雅黑", 12F);
            this.btnHandover.Font2 = new System.Drawing.Font("微软雅黑", 12F);
            this.btnHandover.FontSizeBase1 = 0;
            this.btnHandover.FontSizeBase2 = 0;
            this.btnHandover.ForeColor1 = System.Drawing.Color.White;
            this.btnHandover.ForeColor2 = System.Drawing.Color.White;
            this.btnHandover.ForeColorBubble = System.Drawing.Color.White;
            this.btnHandover.IsAllowChecked = false;
            this.btnHandover.IsAllowClickCancel = false;
            this.btnHandover.IsChecked = false;
            this.btnHandover.IsShowArc = false;
            this.btnHandover.IsShowRect = false;
            this.btnHandover.Location = new System.Drawing.Point(0, 504);
            this.btnHandover.Margin = new System.Windows.Forms.Padding(0);
            this.btnHandover.MultiChecked = false;
            this.btnHandover.Name = "btnHandover";
            this.btnHandover.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.btnHandover.RadiusWidth = 10;
            this.btnHandover.Rect1PercentValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.btnHandover.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnHandover.RectColor_Checked = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnHandover.RectWidth = 1;
            this.btnHandover.ShortcutKeyName = "jiaoban";
            this.btnHandover.Size = new System.Drawing.Size(65, 72);
            this.btnHandover.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnHandover.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.All;
            this.btnHandover.TabIndex = 6;
            this.btnHandover.Text = "ccBtnLayout6";
            this.btnHandover.Text1 = "交班";
            this.btnHandover.Text1Align = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnHandover.Text2 = "F2";
            this.btnHandover.Text2Align = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnStockManage
            // 
            this.btnStockManage.BackColorBubble = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(98)))), ((int)(((byte)(48)))));
            this.btnStockManage.BackColorChecked = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnStockManage.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnStockManage.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.RightTop;
            this.btnStockManage.BubbleText = "";
            this.btnStockManage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStockManage.Font1 = new System.Drawing.Font("微软雅黑", 12F);
            this.btnStockManage.Font2 = new System.Drawing.Font("微软雅黑", 12F);
            this.btnStockManage.FontSizeBase1 = 0;
            this.btnStockManage.FontSizeBase2 = 0;
            this.btnStockManage.ForeColor1 = System.Drawing.Color.White;
            this.btnStockManage.ForeColor2 = System.Drawing.Color.White;
            this.btnStockManage.ForeColorBubble = System.Drawing.Color.White;
            this.btnStockManage.IsAllowChecked = true;
            this.btnStockManage.IsAllowClickCancel = false;
            this.btnStockManage.IsChecked = false;
            this.btnStockManage.IsShowArc = false;
            this.btnStockManage.IsShowRect = false;
            this.btnStockManage.Location = new System.Drawing.Point(0, 432);
            this.btnStockManage.Margin = new System.Windows.Forms.Padding(0);
            this.btnStockManage.MultiChecked = false;
            this.btnStockManage.Name = "btnStockManage";
            this.btnStockManage.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.btnStockManage.RadiusWidth = 10;
            this.btnStockManage.Rect1PercentValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.btnStockManage.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnStockManage.RectColor_Checked = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnStockManage.RectWidth = 1;
            this.btnStockManage.ShortcutKeyName = "";
            this.btnStockManage.Size = new System.Drawing.Size(65, 72);
            this.btnStockManage.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnStockManage.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.All;
            this.btnStockManage.TabIndex = 5;
            this.btnStockManage.Text = "ccBtnLayout5";
            this.btnStockManage.Text1 = "库存";
            this.btnStockManage.Text1Align = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnStockManage.Text2 = "F2";
            this.btnStockManage.Text2Align = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnMember
            // 
            this.btnMember.BackColorBubble = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(98)))), ((int)(((byte)(48)))));
            this.btnMember.BackColorChecked = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnMember.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnMember.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.RightTop;
            this.btnMember.BubbleText = "";
            this.btnMember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMember.Font1 = new System.Drawing.Font("微软雅黑", 12F);
            this.btnMember.Font2 = new System.Drawing.Font("微软雅黑", 12F);
            this.btnMember.FontSizeBase1 = 0;
            this.btnMember.FontSizeBase2 = 0;
            this.btnMember.ForeColor1 = System.Drawing.Color.White;
            this.btnMember.ForeColor2 = System.Drawing.Color.White;
            this.btnMember.ForeColorBubble = System.Drawing.Color.White;
            this.btnMember.IsAllowChecked = true;
            this.btnMember.IsAllowClickCancel = false;
            this.btnMember.IsChecked = false;
            this.btnMember.IsShowArc = false;
            this.btnMember.IsShowRect = false;
            this.btnMember.Location = new System.Drawing.Point(0, 360);
            this.btnMember.Margin = new System.Windows.Forms.Padding(0);
            this.btnMember.MultiChecked = false;
            this.btnMember.Name = "btnMember";
            this.btnMember.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.btnMember.RadiusWidth = 10;
            this.btnMember.Rect1PercentValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.btnMember.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnMember.RectColor_Checked = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnMember.RectWidth = 1;
            this.btnMember.ShortcutKeyName = "";
            this.btnMember.Size = new System.Drawing.Size(65, 72);
            this.btnMember.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnMember.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.All;
            this.btnMember.TabIndex = 11;
            this.btnMember.Text = "ccBtnLayout4";
            this.btnMember.Text1 = "会员";
            this.btnMember.Text1Align = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMember.Text2 = "F2";
            this.btnMember.Text2Align = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnGoodsManage
            // 
            this.btnGoodsManage.BackColorBubble = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(98)))), ((int)(((byte)(48)))));
            this.btnGoodsManage.BackColorChecked = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnGoodsManage.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnGoodsManage.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.RightTop;
            this.btnGoodsManage.BubbleText = "";
            this.btnGoodsManage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGoodsManage.Font1 = new System.Drawing.Font("微软雅黑", 12F);
            this.btnGoodsManage.Font2 = new System.Drawing.Font("微软雅黑", 12F);
            this.btnGoodsManage.FontSizeBase1 = 0;
            this.btnGoodsManage.FontSizeBase2 = 0;
            this.btnGoodsManage.ForeColor1 = System.Drawing.Color.White;
            this.btnGoodsManage.ForeColor2 = System.Drawing.Color.White;
            this.btnGoodsManage.ForeColorBubble = System.Drawing.Color.White;
            this.btnGoodsManage.IsAllowChecked = true;
            this.btnGoodsManage.IsAllowClickCancel = false;
            this.btnGoodsManage.IsChecked = false;
            this.btnGoodsManage.IsShowArc = false;
            this.btnGoodsManage.IsShowRect = false;
            this.btnGoodsManage.Location = new System.Drawing.Point(0, 288);
            this.btnGoodsManage.Margin = new System.Windows.Forms.Padding(0);
            this.btnGoodsManage.MultiChecked = false;
            this.btnGoodsManage.Name = "btnGoodsManage";
            this.btnGoodsManage.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.btnGoodsManage.RadiusWidth = 10;
            this.btnGoodsManage.Rect1PercentValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.btnGoodsManage.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnGoodsManage.RectColor_Checked = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnGoodsManage.RectWidth = 1;
            this.btnGoodsManage.ShortcutKeyName = "";
            this.btnGoodsManage.Size = new System.Drawing.Size(65, 72);
            this.btnGoodsManage.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnGoodsManage.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.All;
            this.btnGoodsManage.TabIndex = 4;
            this.btnGoodsManage.Text = "ccBtnLayout4";
            this.btnGoodsManage.Text1 = "商品";
            this.btnGoodsManage.Text1Align = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnGoodsManage.Text2 = "F2";
            this.btnGoodsManage.Text2Align = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnOrders
            // 
            this.btnOrders.BackColorBubble = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(98)))), ((int)(((byte)(48)))));
            this.btnOrders.BackColorChecked = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnOrders.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnOrders.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.RightTop;
            this.btnOrders.BubbleText = "";
            this.btnOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOrders.Font1 = new System.Drawing.Font("微软雅黑", 12F);
            this.btnOrders.Font2 = new System.Drawing.Font("微软雅黑", 12F);
            this.btnOrders.FontSizeBase1 = 0;
            this.btnOrders.FontSizeBase2 = 0;
            this.btnOrders.ForeColor1 = System.Drawing.Color.White;
            this.btnOrders.ForeColor2 = System.Drawing.Color.White;
            this.btnOrders.ForeColorBubble = System.Drawing.Color.White;
            this.btnOrders.IsAllowChecked = true;
            this.btnOrders.IsAllowClickCancel = false;
            this.btnOrders.IsChecked = false;
            this.btnOrders.IsShowArc = false;
            this.btnOrders.IsShowRect = false;
            this.btnOrders.Location = new System.Drawing.Point(0, 216);
            this.btnOrders.Margin = new System.Windows.Forms.Padding(0);
            this.btnOrders.MultiChecked = false;
            this.btnOrders.Name = "btnOrders";
            this.btnOrders.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.btnOrders.RadiusWidth = 10;
            this.btnOrders.Rect1PercentValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.btnOrders.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnOrders.RectColor_Checked = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnOrders.RectWidth = 1;
            this.btnOrders.ShortcutKeyName = "qiehuandaodingdan";
            this.btnOrders.Size = new System.Drawing.Size(65, 72);
            this.btnOrders.SizeBubble = new System.Drawing.Size(25, 25);
            this.btnOrders.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.All;
            this.btnOrders.TabIndex = 3;
            this.btnOrders.Text = "ccBtnLayout3";
            this.btnOrders.Text1 = "订单";
            this.btnOrders.Text1Align = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOrders.Text2 = "F2";
            this.btnOrders.Text2Align = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnBills
            // 
            this.btnBills.BackColor = System.Drawing.Color.Transparent;
            this.btnBills.BackColorBubble = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(98)))), ((int)(((byte)(48)))));
            this.btnBills.BackColorChecked = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnBills.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnBills.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.RightTop;
            this.btnBills.BubbleText = "";
            this.btnBills.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBills.Font1 = new System.Drawing.Font("微软雅黑", 12F);
            this.btnBills.Font2 = new System.Drawing.Font("微软雅黑", 12F);
            this.btnBills.FontSizeBase1 = 0;
            this.btnBills.FontSizeBase2 = 0;
            this.btnBills.ForeColor1 = System.Drawing.Color.White;
            this.btnBills.ForeColor2 = System.Drawing.Color.White;
            this.btnBills.ForeColorBubble = System.Drawing.Color.White;
            this.btnBills.IsAllowChecked = true;
            this.btnBills.IsAllowClickCancel = false;
            this.btnBills.IsChecked = false;
            this.btnBills.IsShowArc = false;
            this.btnBills.IsShowRect = false;
            this.btnBills.Location = new System.Drawing.Point(0, 144);
            this.btnBills.Margin = new System.Windows.Forms.Padding(0);
            this.btnBills.MultiChecked = false;
            this.btnBills.Name = "btnBills";
            this.btnBills.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.btnBills.RadiusWidth = 10;
            this.btnBills.Rect1PercentValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.btnBills.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnBills.RectColor_Checked = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnBills.RectWidth = 1;
            this.btnBills.ShortcutKeyName = "qiehuanzhizhangdan";
            this.btnBills.Size = new System.Drawing.Size(65, 72);
            this.btnBills.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnBills.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.All;
            this.btnBills.TabIndex = 2;
            this.btnBills.Text = "ccBtnLayout2";
            this.btnBills.Text1 = "账单";
            this.btnBills.Text1Align = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnBills.Text2 = "F2";
            this.btnBills.Text2Align = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnCashier
            // 
            this.btnCashier.BackColor = System.Drawing.Color.Transparent;
            this.btnCashier.BackColorBubble = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(98)))), ((int)(((byte)(48)))));
            this.btnCashier.BackColorChecked = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnCashier.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnCashier.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.RightTop;
            this.btnCashier.BubbleText = "";
            this.btnCashier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCashier.Font1 = new System.Drawing.Font("微软雅黑", 12F);
            this.btnCashier.Font2 = new System.Drawing.Font("微软雅黑", 12F);
            this.btnCashier.FontSizeBase1 = 0;
            this.btnCashier.FontSizeBase2 = 0;
            this.btnCashier.ForeColor1 = System.Drawing.Color.White;
            this.btnCashier.ForeColor2 = System.Drawing.Color.White;
            this.btnCashier.ForeColorBubble = System.Drawing.Color.White;
            this.btnCashier.IsAllowChecked = true;
            this.btnCashier.IsAllowClickCancel = false;
            this.btnCashier.IsChecked = true;
            this.btnCashier.IsShowArc = false;
            this.btnCashier.IsShowRect = false;
            this.btnCashier.Location = new System.Drawing.Point(0, 0);
            this.btnCashier.Margin = new System.Windows.Forms.Padding(0);
            this.btnCashier.MultiChecked = false;
            this.btnCashier.Name = "btnCashier";
            this.btnCashier.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.btnCashier.RadiusWidth = 10;
            this.btnCashier.Rect1PercentValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.btnCashier.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnCashier.RectColor_Checked = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnCashier.RectWidth = 1;
            this.btnCashier.ShortcutKeyName = "qiehuanshouyin";
            this.btnCashier.Size = new System.Drawing.Size(65, 72);
            this.btnCashier.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnCashier.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.All;
            this.btnCashier.TabIndex = 1;
            this.btnCashier.Text = "ccBtnLayout1";
            this.btnCashier.Text1 = "收银";
            this.btnCashier.Text1Align = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCashier.Text2 = "F2";
            this.btnCashier.Text2Align = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnDataSync
            // 
            this.btnDataSync.BackColorBubble = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(98)))), ((int)(((byte)(48)))));
            this.btnDataSync.BackColorChecked = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnDataSync.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnDataSync.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.RightTop;
            this.btnDataSync.BubbleText = "";
            this.btnDataSync.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDataSync.Font1 = new System.Drawing.Font("微软雅黑", 12F);
            this.btnDataSync.Font2 = new System.Drawing.Font("微软雅黑", 12F);
            this.btnDataSync.FontSizeBase1 = 0;
            this.btnDataSync.FontSizeBase2 = 0;
            this.btnDataSync.ForeColor1 = System.Drawing.Color.White;
            this.btnDataSync.ForeColor2 = System.Drawing.Color.White;
            this.btnDataSync.ForeColorBubble = System.Drawing.Color.White;
            this.btnDataSync.IsAllowChecked = false;
            this.btnDataSync.IsAllowClickCancel = false;
            this.btnDataSync.IsChecked = false;
            this.btnDataSync.IsShowArc = false;
            this.btnDataSync.IsShowRect = false;
            this.btnDataSync.Location = new System.Drawing.Point(0, 648);
            this.btnDataSync.Margin = new System.Windows.Forms.Padding(0);
            this.btnDataSync.MultiChecked = false;
            this.btnDataSync.Name = "btnDataSync";
            this.btnDataSync.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.btnDataSync.RadiusWidth = 10;
            this.btnDataSync.Rect1PercentValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.btnDataSync.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnDataSync.RectColor_Checked = System.Drawing.Color.White;
            this.btnDataSync.RectWidth = 1;
            this.btnDataSync.ShortcutKeyName = "shujugengxin";
            this.btnDataSync.Size = new System.Drawing.Size(65, 79);
            this.btnDataSync.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnDataSync.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.None;
            this.btnDataSync.TabIndex = 8;
            this.btnDataSync.Text = "ccBtnLayout8";
            this.btnDataSync.Text1 = "同步";
            this.btnDataSync.Text1Align = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDataSync.Text2 = "F2";
            this.btnDataSync.Text2Align = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnSettings
            // 
            this.btnSettings.BackColorBubble = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(98)))), ((int)(((byte)(48)))));
            this.btnSettings.BackColorChecked = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnSettings.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnSettings.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.RightTop;
            this.btnSettings.BubbleText = "";
            this.btnSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSettings.Font1 = new System.Drawing.Font("微软雅黑", 12F);
            this.btnSettings.Font2 = new System.Drawing.Font("微软雅黑", 12F);
            this.btnSettings.FontSizeBase1 = 0;
            this.btnSettings.FontSizeBase2 = 0;
            this.btnSettings.ForeColor1 = System.Drawing.Color.White;
            this.btnSettings.ForeColor2 = System.Drawing.Color.White;
            this.btnSettings.ForeColorBubble = System.Drawing.Color.White;
            this.btnSettings.IsAllowChecked = true;
            this.btnSettings.IsAllowClickCancel = false;
            this.btnSettings.IsChecked = false;
            this.btnSettings.IsShowArc = false;
            this.btnSettings.IsShowRect = false;
            this.btnSettings.Location = new System.Drawing.Point(0, 576);
            this.btnSettings.Margin = new System.Windows.Forms.Padding(0);
            this.btnSettings.MultiChecked = false;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.btnSettings.RadiusWidth = 10;
            this.btnSettings.Rect1PercentValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.btnSettings.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnSettings.RectColor_Checked = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnSettings.RectWidth = 1;
            this.btnSettings.ShortcutKeyName = "qiehuanzhishezhi";
            this.btnSettings.Size = new System.Drawing.Size(65, 72);
            this.btnSettings.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnSettings.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.All;
            this.btnSettings.TabIndex = 7;
            this.btnSettings.Text = "ccBtnLayout7";
            this.btnSettings.Text1 = "设置";
            this.btnSettings.Text1Align = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSettings.Text2 = "F2";
            this.btnSettings.Text2Align = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlControl
            // 
            this.pnlControl.BackColor = System.Drawing.Color.White;
            this.pnlControl.BackgroundImage = global::Properties.Resources.背景;
            this.pnlControl.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlControl.Dock = DockStyle.Fill;
            this.pnlControl.Location = new System.Drawing.Point(65, 47);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(959, 727);
            this.pnlControl.TabIndex = 8;
            // 
            // posTopView1
            // 
            this.posTopView1.BackColor = System.Drawing.Color.Transparent;
            this.posTopView1.Dock = DockStyle.Top;
            this.posTopView1.Location = new System.Drawing.Point(0, 0);
            this.posTopView1.Name = "posTopView1";
            this.posTopView1.Size = new System.Drawing.Size(1024, 47);
            this.posTopView1.TabIndex = 5;
            // 
            // NewFrmMainChoose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 774);
            this.Controls.Add(this.pnlControl);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.posTopView1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "NewFrmMainChoose";
            this.Text = "惠管家收银";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NewFrmMainChoose_FormClosed);
            this.Load += new System.EventHandler(this.FrmMainChoose_Load);
            this.Shown += new System.EventHandler(this.FrmMainChoose_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMainChoose_KeyDown);
            this.pnlLeft.ResumeLayout(false);
            this.tlpLeftNavigation.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
