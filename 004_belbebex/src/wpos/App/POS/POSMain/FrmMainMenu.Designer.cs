namespace belbebex.wpos.App.POS.POSMain
{
    partial class FrmMainMenu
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMainMenu));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblClose = new belbebex.pos.ui.Controls.ImageButton();
            this.splitLine_H1 = new belbebex.pos.ui.UserControls.SplitLine_H();
            this.picBoxLogo = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlCashiering = new System.Windows.Forms.Panel();
            this.btnPriceTagPrint = new belbebex.pos.ui.Controls.BtnIcon();
            this.btnCashiering = new belbebex.pos.ui.Controls.BtnIcon();
            this.btnPrePack = new belbebex.pos.ui.Controls.BtnIcon();
            this.btnSellClear = new belbebex.pos.ui.Controls.BtnIcon();
            this.btnPromotion = new belbebex.pos.ui.Controls.BtnIcon();
            this.btnBarcodeScaleIssue = new belbebex.pos.ui.Controls.BtnIcon();
            this.btnReports = new belbebex.pos.ui.Controls.BtnIcon();
            this.splitLine_H3 = new belbebex.pos.ui.UserControls.SplitLine_H();
            this.pnlCommonUse = new System.Windows.Forms.Panel();
            this.btnMemberList = new belbebex.pos.ui.Controls.BtnIcon();
            this.btnMemberType = new belbebex.pos.ui.Controls.BtnIcon();
            this.btnchuzhi = new belbebex.pos.ui.Controls.BtnIcon();
            this.metroBtnCancel = new belbebex.pos.ui.Controls.BtnIcon();
            this.btnCardManage = new belbebex.pos.ui.Controls.BtnIcon();
            this.btnGoods = new belbebex.pos.ui.Controls.BtnIcon();
            this.splitLine_H4 = new belbebex.pos.ui.UserControls.SplitLine_H();
            this.pnlReportForm = new System.Windows.Forms.Panel();
            this.btnDailySettlement = new belbebex.pos.ui.Controls.BtnIcon();
            this.btnchangxiao = new belbebex.pos.ui.Controls.BtnIcon();
            this.btntuicai = new belbebex.pos.ui.Controls.BtnIcon();
            this.bnzengsong = new belbebex.pos.ui.Controls.BtnIcon();
            this.btnPayment = new belbebex.pos.ui.Controls.BtnIcon();
            this.btnbanci = new belbebex.pos.ui.Controls.BtnIcon();
            this.pnlOther = new System.Windows.Forms.Panel();
            this.metroCameraViewPanel1 = new belbebex.ui.metro.Controls.MetroCameraViewPanel();
            this.btnLockScreenImg = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnMsgNoticeImg = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnHandOver1Img = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnMsgNotice = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnLockScreen = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnHandOver1 = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnRenew = new belbebex.pos.ui.UserControls.BtnEx();
            this.lblDeadline = new System.Windows.Forms.Label();
            this.splitLine_H2 = new belbebex.pos.ui.UserControls.SplitLine_H();
            this.pnlCashieringTip = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlCommonUseTip = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlReportFormTip = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSelfWeighingCash = new belbebex.pos.ui.Controls.BtnIcon();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLogo)).BeginInit();
            this.pnlCashiering.SuspendLayout();
            this.pnlCommonUse.SuspendLayout();
            this.pnlReportForm.SuspendLayout();
            this.pnlOther.SuspendLayout();
            this.metroCameraViewPanel1.SuspendLayout();
            this.pnlCashieringTip.SuspendLayout();
            this.pnlCommonUseTip.SuspendLayout();
            this.pnlReportFormTip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblClose);
            this.panel1.Controls.Add(this.splitLine_H1);
            this.panel1.Controls.Add(this.picBoxLogo);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(40, 0, 40, 0);
            this.panel1.Size = new System.Drawing.Size(1024, 88);
            this.panel1.TabIndex = 0;
            // 
            // lblClose
            // 
            this.lblClose.BackColor = System.Drawing.Color.Transparent;
            this.lblClose.BackgroundImage = global::Properties.Resources.中餐窗体关闭;
            this.lblClose.BackgroundImageDown = null;
            this.lblClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lblClose.BackgroundImageUp = null;
            this.lblClose.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lblClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.lblClose.FontSize = belbebex.ui.metro.ButtonFontSize.Tall;
            this.lblClose.FontWeight = belbebex.ui.metro.ButtonFontShape.Regular;
            this.lblClose.IsChecked = false;
            this.lblClose.IsShowBorderColor = System.Drawing.Color.Transparent;
            this.lblClose.IsShowBottomLine = false;
            this.lblClose.Location = new System.Drawing.Point(960, 40);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(24, 24);
            this.lblClose.TabIndex = 23;
            this.lblClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblClose.UseCustomBackColor = true;
            this.lblClose.UseSelectable = true;
            this.lblClose.UseVisualStyleBackColor = false;
            // 
            // splitLine_H1
            // 
            this.splitLine_H1.BackColor = System.Drawing.Color.FromArgb(87, 95, 102);
            this.splitLine_H1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitLine_H1.Location = new System.Drawing.Point(40, 87);
            this.splitLine_H1.Name = "splitLine_H1";
            this.splitLine_H1.Size = new System.Drawing.Size(944, 1);
            this.splitLine_H1.TabIndex = 4;
            this.splitLine_H1.TabStop = false;
            this.splitLine_H1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // picBoxLogo
            // 
            this.picBoxLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBoxLogo.Location = new System.Drawing.Point(431, 32);
            this.picBoxLogo.Name = "picBoxLogo";
            this.picBoxLogo.Size = new System.Drawing.Size(82, 40);
            this.picBoxLogo.TabIndex = 1;
            this.picBoxLogo.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(40, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 31);
            this.label1.TabIndex = 0;
            this.label1.Text = "菜单列表";
            // 
            // pnlCashiering
            // 
            this.pnlCashiering.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlCashiering.Controls.Add(this.btnSelfWeighingCash);
            this.pnlCashiering.Controls.Add(this.btnPriceTagPrint);
            this.pnlCashiering.Controls.Add(this.btnCashiering);
            this.pnlCashiering.Controls.Add(this.btnPrePack);
            this.pnlCashiering.Controls.Add(this.btnSellClear);
            this.pnlCashiering.Controls.Add(this.btnPromotion);
            this.pnlCashiering.Controls.Add(this.btnBarcodeScaleIssue);
            this.pnlCashiering.Controls.Add(this.splitLine_H3);
            this.pnlCashiering.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCashiering.Location = new System.Drawing.Point(0, 236);
            this.pnlCashiering.Name = "pnlCashiering";
            this.pnlCashiering.Size = new System.Drawing.Size(1024, 147);
            this.pnlCashiering.TabIndex = 5;
            // 
            // btnPriceTagPrint
            // 
            this.btnPriceTagPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPriceTagPrint.BackColorBubble = System.Drawing.Color.FromArgb(255, 98, 48);
            this.btnPriceTagPrint.BackColorChecked = System.Drawing.Color.FromArgb(100, 87, 95, 102);
            this.btnPriceTagPrint.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnPriceTagPrint.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.TopRight;
            this.btnPriceTagPrint.BubbleText = "";
            this.btnPriceTagPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPriceTagPrint.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPriceTagPrint.FontSizeBase = 0;
            this.btnPriceTagPrint.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnPriceTagPrint.ForeColor_Enter = System.Drawing.Color.FromArgb(169, 175, 181);
            this.btnPriceTagPrint.ForeColorBubble = System.Drawing.Color.White;
            this.btnPriceTagPrint.Icon = global::Properties.Resources.icon_tagPrint;
            this.btnPriceTagPrint.IconAlign = belbebex.pos.ui.Controls.IconAlignEnum.Top;
            this.btnPriceTagPrint.IconMargin = 0;
            this.btnPriceTagPrint.IconSize = new System.Drawing.Size(60, 60);
            this.btnPriceTagPrint.IsAllowChecked = false;
            this.btnPriceTagPrint.IsAllowClickCancel = false;
            this.btnPriceTagPrint.IsChecked = false;
            this.btnPriceTagPrint.IsMouseEnter = false;
            this.btnPriceTagPrint.IsShowArc = true;
            this.btnPriceTagPrint.IsShowRect = false;
            this.btnPriceTagPrint.IsUpdateSelectedRecord = true;
            this.btnPriceTagPrint.KeyName = "pricetagprint";
            this.btnPriceTagPrint.KeyString = null;
            this.btnPriceTagPrint.Location = new System.Drawing.Point(838, 26);
            this.btnPriceTagPrint.Margin = new System.Windows.Forms.Padding(0, 40, 0, 3);
            this.btnPriceTagPrint.MultiChecked = false;
            this.btnPriceTagPrint.Name = "btnPriceTagPrint";
            this.btnPriceTagPrint.RadiusWidth = 10;
            this.btnPriceTagPrint.RectColor = System.Drawing.Color.White;
            this.btnPriceTagPrint.RectColor_Checked = System.Drawing.Color.White;
            this.btnPriceTagPrint.RectWidth = 1;
            this.btnPriceTagPrint.Size = new System.Drawing.Size(105, 94);
            this.btnPriceTagPrint.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnPriceTagPrint.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.None;
            this.btnPriceTagPrint.TabIndex = 25;
            this.btnPriceTagPrint.TabStop = false;
            this.btnPriceTagPrint.Text = "货价签打印";
            // 
            // btnCashiering
            // 
            this.btnCashiering.BackColor = System.Drawing.Color.Transparent;
            this.btnCashiering.BackColorBubble = System.Drawing.Color.FromArgb(255, 98, 48);
            this.btnCashiering.BackColorChecked = System.Drawing.Color.FromArgb(100, 87, 95, 102);
            this.btnCashiering.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnCashiering.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.TopRight;
            this.btnCashiering.BubbleText = "";
            this.btnCashiering.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCashiering.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCashiering.FontSizeBase = 0;
            this.btnCashiering.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnCashiering.ForeColor_Enter = System.Drawing.Color.FromArgb(169, 175, 181);
            this.btnCashiering.ForeColorBubble = System.Drawing.Color.White;
            this.btnCashiering.Icon = global::Properties.Resources.icon_shouyin;
            this.btnCashiering.IconAlign = belbebex.pos.ui.Controls.IconAlignEnum.Top;
            this.btnCashiering.IconMargin = 0;
            this.btnCashiering.IconSize = new System.Drawing.Size(60, 60);
            this.btnCashiering.IsAllowChecked = false;
            this.btnCashiering.IsAllowClickCancel = false;
            this.btnCashiering.IsChecked = false;
            this.btnCashiering.IsMouseEnter = false;
            this.btnCashiering.IsShowArc = true;
            this.btnCashiering.IsShowRect = false;
            this.btnCashiering.IsUpdateSelectedRecord = true;
            this.btnCashiering.KeyName = "qiehuanshouyin";
            this.btnCashiering.KeyString = null;
            this.btnCashiering.Location = new System.Drawing.Point(26, 26);
            this.btnCashiering.Margin = new System.Windows.Forms.Padding(10, 40, 0, 3);
            this.btnCashiering.MultiChecked = false;
            this.btnCashiering.Name = "btnCashiering";
            this.btnCashiering.RadiusWidth = 10;
            this.btnCashiering.RectColor = System.Drawing.Color.White;
            this.btnCashiering.RectColor_Checked = System.Drawing.Color.White;
            this.btnCashiering.RectWidth = 1;
            this.btnCashiering.Size = new System.Drawing.Size(105, 94);
            this.btnCashiering.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnCashiering.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.None;
            this.btnCashiering.TabIndex = 12;
            this.btnCashiering.TabStop = false;
            this.btnCashiering.Text = "收银";
            // 
            // btnPrePack
            // 
            this.btnPrePack.BackColor = System.Drawing.Color.Transparent;
            this.btnPrePack.BackColorBubble = System.Drawing.Color.FromArgb(255, 98, 48);
            this.btnPrePack.BackColorChecked = System.Drawing.Color.FromArgb(100, 87, 95, 102);
            this.btnPrePack.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnPrePack.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.TopRight;
            this.btnPrePack.BubbleText = "";
            this.btnPrePack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrePack.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrePack.FontSizeBase = 0;
            this.btnPrePack.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnPrePack.ForeColor_Enter = System.Drawing.Color.FromArgb(169, 175, 181);
            this.btnPrePack.ForeColorBubble = System.Drawing.Color.White;
            this.btnPrePack.Icon = global::Properties.Resources.icon_yubaozhuang;
            this.btnPrePack.IconAlign = belbebex.pos.ui.Controls.IconAlignEnum.Top;
            this.btnPrePack.IconMargin = 0;
            this.btnPrePack.IconSize = new System.Drawing.Size(60, 60);
            this.btnPrePack.IsAllowChecked = false;
            this.btnPrePack.IsAllowClickCancel = false;
            this.btnPrePack.IsChecked = false;
            this.btnPrePack.IsMouseEnter = false;
            this.btnPrePack.IsShowArc = true;
            this.btnPrePack.IsShowRect = false;
            this.btnPrePack.IsUpdateSelectedRecord = true;
            this.btnPrePack.KeyName = null;
            this.btnPrePack.KeyString = null;
            this.btnPrePack.Location = new System.Drawing.Point(149, 26);
            this.btnPrePack.Margin = new System.Windows.Forms.Padding(0, 40, 0, 3);
            this.btnPrePack.MultiChecked = false;
            this.btnPrePack.Name = "btnPrePack";
            this.btnPrePack.RadiusWidth = 10;
            this.btnPrePack.RectColor = System.Drawing.Color.White;
            this.btnPrePack.RectColor_Checked = System.Drawing.Color.White;
            this.btnPrePack.RectWidth = 1;
            this.btnPrePack.Size = new System.Drawing.Size(105, 94);
            this.btnPrePack.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnPrePack.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.None;
            this.btnPrePack.TabIndex = 13;
            this.btnPrePack.TabStop = false;
            this.btnPrePack.Text = "预包装";
            // 
            // btnSellClear
            // 
            this.btnSellClear.BackColor = System.Drawing.Color.Transparent;
            this.btnSellClear.BackColorBubble = System.Drawing.Color.FromArgb(255, 98, 48);
            this.btnSellClear.BackColorChecked = System.Drawing.Color.FromArgb(100, 87, 95, 102);
            this.btnSellClear.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnSellClear.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.TopRight;
            this.btnSellClear.BubbleText = "";
            this.btnSellClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSellClear.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSellClear.FontSizeBase = 0;
            this.btnSellClear.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnSellClear.ForeColor_Enter = System.Drawing.Color.FromArgb(169, 175, 181);
            this.btnSellClear.ForeColorBubble = System.Drawing.Color.White;
            this.btnSellClear.Icon = global::Properties.Resources.icon_guqing;
            this.btnSellClear.IconAlign = belbebex.pos.ui.Controls.IconAlignEnum.Top;
            this.btnSellClear.IconMargin = 0;
            this.btnSellClear.IconSize = new System.Drawing.Size(60, 60);
            this.btnSellClear.IsAllowChecked = false;
            this.btnSellClear.IsAllowClickCancel = false;
            this.btnSellClear.IsChecked = false;
            this.btnSellClear.IsMouseEnter = false;
            this.btnSellClear.IsShowArc = true;
            this.btnSellClear.IsShowRect = false;
            this.btnSellClear.IsUpdateSelectedRecord = true;
            this.btnSellClear.KeyName = "qiehuanzhiguqing";
            this.btnSellClear.KeyString = null;
            this.btnSellClear.Location = new System.Drawing.Point(291, 26);
            this.btnSellClear.Margin = new System.Windows.Forms.Padding(10, 40, 0, 3);
            this.btnSellClear.MultiChecked = false;
            this.btnSellClear.Name = "btnSellClear";
            this.btnSellClear.RadiusWidth = 10;
            this.btnSellClear.RectColor = System.Drawing.Color.White;
            this.btnSellClear.RectColor_Checked = System.Drawing.Color.White;
            this.btnSellClear.RectWidth = 1;
            this.btnSellClear.Size = new System.Drawing.Size(105, 94);
            this.btnSellClear.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnSellClear.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.None;
            this.btnSellClear.TabIndex = 14;
            this.btnSellClear.TabStop = false;
            this.btnSellClear.Text = "沽清";
            // 
            // btnPromotion
            // 
            this.btnPromotion.BackColor = System.Drawing.Color.Transparent;
            this.btnPromotion.BackColorBubble = System.Drawing.Color.FromArgb(255, 98, 48);
            this.btnPromotion.BackColorChecked = System.Drawing.Color.FromArgb(100, 87, 95, 102);
            this.btnPromotion.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnPromotion.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.TopRight;
            this.btnPromotion.BubbleText = "";
            this.btnPromotion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPromotion.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPromotion.FontSizeBase = 0;
            this.btnPromotion.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnPromotion.ForeColor_Enter = System.Drawing.Color.FromArgb(169, 175, 181);
            this.btnPromotion.ForeColorBubble = System.Drawing.Color.White;
            this.btnPromotion.Icon = global::Properties.Resources.icon_cuxiao;
            this.btnPromotion.IconAlign = belbebex.pos.ui.Controls.IconAlignEnum.Top;
            this.btnPromotion.IconMargin = 0;
            this.btnPromotion.IconSize = new System.Drawing.Size(60, 60);
            this.btnPromotion.IsAllowChecked = false;
            this.btnPromotion.IsAllowClickCancel = false;
            this.btnPromotion.IsChecked = false;
            this.btnPromotion.IsMouseEnter = false;
            this.btnPromotion.IsShowArc = true;
            this.btnPromotion.IsShowRect = false;
            this.btnPromotion.IsUpdateSelectedRecord = true;
            this.btnPromotion.KeyName = null;
            this.btnPromotion.KeyString = null;
            this.btnPromotion.Location = new System.Drawing.Point(431, 26);
            this.btnPromotion.Margin = new System.Windows.Forms.Padding(10, 40, 0, 3);
            this.btnPromotion.MultiChecked = false;
            this.btnPromotion.Name = "btnPromotion";
            this.btnPromotion.RadiusWidth = 10;
            this.btnPromotion.RectColor = System.Drawing.Color.White;
            this.btnPromotion.RectColor_Checked = System.Drawing.Color.White;
            this.btnPromotion.RectWidth = 1;
            this.btnPromotion.Size = new System.Drawing.Size(105, 94);
            this.btnPromotion.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnPromotion.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.None;
            this.btnPromotion.TabIndex = 15;
            this.btnPromotion.TabStop = false;
            this.btnPromotion.Text = "促销查询";
            // 
            // btnBarcodeScaleIssue
            // 
            this.btnBarcodeScaleIssue.BackColor = System.Drawing.Color.Transparent;
            this.btnBarcodeScaleIssue.BackColorBubble = System.Drawing.Color.FromArgb(255, 98, 48);
            this.btnBarcodeScaleIssue.BackColorChecked = System.Drawing.Color.FromArgb(87, 95, 102);
            this.btnBarcodeScaleIssue.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnBarcodeScaleIssue.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.TopRight;
            this.btnBarcodeScaleIssue.BubbleText = "";
            this.btnBarcodeScaleIssue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBarcodeScaleIssue.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBarcodeScaleIssue.FontSizeBase = 0;
            this.btnBarcodeScaleIssue.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnBarcodeScaleIssue.ForeColor_Enter = System.Drawing.Color.FromArgb(169, 175, 181);
            this.btnBarcodeScaleIssue.ForeColorBubble = System.Drawing.Color.White;
            this.btnBarcodeScaleIssue.Icon = global::Properties.Resources.icon_shujutongbu;
            this.btnBarcodeScaleIssue.IconAlign = belbebex.pos.ui.Controls.IconAlignEnum.Top;
            this.btnBarcodeScaleIssue.IconMargin = 0;
            this.btnBarcodeScaleIssue.IconSize = new System.Drawing.Size(60, 60);
            this.btnBarcodeScaleIssue.IsAllowChecked = false;
            this.btnBarcodeScaleIssue.IsAllowClickCancel = false;
            this.btnBarcodeScaleIssue.IsChecked = false;
            this.btnBarcodeScaleIssue.IsMouseEnter = false;
            this.btnBarcodeScaleIssue.IsShowArc = true;
            this.btnBarcodeScaleIssue.IsShowRect = false;
            this.btnBarcodeScaleIssue.IsUpdateSelectedRecord = true;
            this.btnBarcodeScaleIssue.KeyName = "barcodedownload";
            this.btnBarcodeScaleIssue.KeyString = null;
            this.btnBarcodeScaleIssue.Location = new System.Drawing.Point(571, 26);
            this.btnBarcodeScaleIssue.Margin = new System.Windows.Forms.Padding(10, 40, 0, 3);
            this.btnBarcodeScaleIssue.MultiChecked = false;
            this.btnBarcodeScaleIssue.Name = "btnBarcodeScaleIssue";
            this.btnBarcodeScaleIssue.RadiusWidth = 15;
            this.btnBarcodeScaleIssue.RectColor = System.Drawing.Color.White;
            this.btnBarcodeScaleIssue.RectColor_Checked = System.Drawing.Color.White;
            this.btnBarcodeScaleIssue.RectWidth = 1;
            this.btnBarcodeScaleIssue.Size = new System.Drawing.Size(105, 114);
            this.btnBarcodeScaleIssue.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnBarcodeScaleIssue.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.None;
            this.btnBarcodeScaleIssue.TabIndex = 16;
            this.btnBarcodeScaleIssue.TabStop = false;
            this.btnBarcodeScaleIssue.Text = "条码秤下发";
            // 
            // btnReports
            // 
            this.btnReports.BackColor = System.Drawing.Color.Transparent;
            this.btnReports.BackColorBubble = System.Drawing.Color.FromArgb(255, 98, 48);
            this.btnReports.BackColorChecked = System.Drawing.Color.FromArgb(100, 87, 95, 102);
            this.btnReports.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnReports.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.TopRight;
            this.btnReports.BubbleText = "";
            this.btnReports.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReports.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReports.FontSizeBase = 0;
            this.btnReports.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnReports.ForeColor_Enter = System.Drawing.Color.FromArgb(169, 175, 181);
            this.btnReports.ForeColorBubble = System.Drawing.Color.White;
            this.btnReports.Icon = global::Properties.Resources.icon_baobiao;
            this.btnReports.IconAlign = belbebex.pos.ui.Controls.IconAlignEnum.Top;
            this.btnReports.IconMargin = 0;
            this.btnReports.IconSize = new System.Drawing.Size(60, 60);
            this.btnReports.IsAllowChecked = true;
            this.btnReports.IsAllowClickCancel = false;
            this.btnReports.IsChecked = false;
            this.btnReports.IsMouseEnter = false;
            this.btnReports.IsShowArc = true;
            this.btnReports.IsShowRect = false;
            this.btnReports.IsUpdateSelectedRecord = true;
            this.btnReports.KeyName = "qiehuanzhibaobiao";
            this.btnReports.KeyString = null;
            this.btnReports.Location = new System.Drawing.Point(879, 19);
            this.btnReports.Margin = new System.Windows.Forms.Padding(10, 40, 0, 0);
            this.btnReports.MultiChecked = false;
            this.btnReports.Name = "btnReports";
            this.btnReports.RadiusWidth = 10;
            this.btnReports.RectColor = System.Drawing.Color.White;
            this.btnReports.RectColor_Checked = System.Drawing.Color.White;
            this.btnReports.RectWidth = 1;
            this.btnReports.Size = new System.Drawing.Size(105, 94);
            this.btnReports.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnReports.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.None;
            this.btnReports.TabIndex = 17;
            this.btnReports.TabStop = false;
            this.btnReports.Text = "其他报表";
            this.btnReports.Visible = false;
            // 
            // splitLine_H3
            // 
            this.splitLine_H3.BackColor = System.Drawing.Color.FromArgb(87, 95, 102);
            this.splitLine_H3.Location = new System.Drawing.Point(40, 146);
            this.splitLine_H3.Name = "splitLine_H3";
            this.splitLine_H3.Size = new System.Drawing.Size(944, 1);
            this.splitLine_H3.TabIndex = 24;
            this.splitLine_H3.TabStop = false;
            this.splitLine_H3.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // pnlCommonUse
            // 
            this.pnlCommonUse.Controls.Add(this.btnMemberList);
            this.pnlCommonUse.Controls.Add(this.btnMemberType);
            this.pnlCommonUse.Controls.Add(this.btnchuzhi);
            this.pnlCommonUse.Controls.Add(this.metroBtnCancel);
            this.pnlCommonUse.Controls.Add(this.btnCardManage);
            this.pnlCommonUse.Controls.Add(this.btnGoods);
            this.pnlCommonUse.Controls.Add(this.splitLine_H4);
            this.pnlCommonUse.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCommonUse.Location = new System.Drawing.Point(0, 427);
            this.pnlCommonUse.Name = "pnlCommonUse";
            this.pnlCommonUse.Padding = new System.Windows.Forms.Padding(40, 30, 0, 0);
            this.pnlCommonUse.Size = new System.Drawing.Size(1024, 147);
            this.pnlCommonUse.TabIndex = 6;
            // 
            // btnMemberList
            // 
            this.btnMemberList.BackColor = System.Drawing.Color.Transparent;
            this.btnMemberList.BackColorBubble = System.Drawing.Color.FromArgb(255, 98, 48);
            this.btnMemberList.BackColorChecked = System.Drawing.Color.FromArgb(87, 95, 102);
            this.btnMemberList.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnMemberList.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.TopRight;
            this.btnMemberList.BubbleText = "";
            this.btnMemberList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMemberList.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMemberList.FontSizeBase = 0;
            this.btnMemberList.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnMemberList.ForeColor_Enter = System.Drawing.Color.FromArgb(169, 175, 181);
            this.btnMemberList.ForeColorBubble = System.Drawing.Color.White;
            this.btnMemberList.Icon = global::Properties.Resources.新版会员档案;
            this.btnMemberList.IconAlign = belbebex.pos.ui.Controls.IconAlignEnum.Top;
            this.btnMemberList.IconMargin = 0;
            this.btnMemberList.IconSize = new System.Drawing.Size(60, 60);
            this.btnMemberList.IsAllowChecked = false;
            this.btnMemberList.IsAllowClickCancel = false;
            this.btnMemberList.IsChecked = false;
            this.btnMemberList.IsMouseEnter = false;
            this.btnMemberList.IsShowArc = true;
            this.btnMemberList.IsShowRect = false;
            this.btnMemberList.IsUpdateSelectedRecord = true;
            this.btnMemberList.KeyName = "";
            this.btnMemberList.KeyString = null;
            this.btnMemberList.Location = new System.Drawing.Point(10, 21);
            this.btnMemberList.Margin = new System.Windows.Forms.Padding(10, 40, 0, 0);
            this.btnMemberList.MultiChecked = false;
            this.btnMemberList.Name = "btnMemberList";
            this.btnMemberList.RadiusWidth = 15;
            this.btnMemberList.RectColor = System.Drawing.Color.White;
            this.btnMemberList.RectColor_Checked = System.Drawing.Color.White;
            this.btnMemberList.RectWidth = 1;
            this.btnMemberList.Size = new System.Drawing.Size(105, 94);
            this.btnMemberList.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnMemberList.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.None;
            this.btnMemberList.TabIndex = 26;
            this.btnMemberList.TabStop = false;
            this.btnMemberList.Text = "会员档案";
            // 
            // btnMemberType
            // 
            this.btnMemberType.BackColor = System.Drawing.Color.Transparent;
            this.btnMemberType.BackColorBubble = System.Drawing.Color.FromArgb(255, 98, 48);
            this.btnMemberType.BackColorChecked = System.Drawing.Color.FromArgb(87, 95, 102);
            this.btnMemberType.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnMemberType.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.TopRight;
            this.btnMemberType.BubbleText = "";
            this.btnMemberType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMemberType.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMemberType.FontSizeBase = 0;
            this.btnMemberType.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnMemberType.ForeColor_Enter = System.Drawing.Color.FromArgb(169, 175, 181);
            this.btnMemberType.ForeColorBubble = System.Drawing.Color.White;
            this.btnMemberType.Icon = global::Properties.Resources.新版会员类型;
            this.btnMemberType.IconAlign = belbebex.pos.ui.Controls.IconAlignEnum.Top;
            this.btnMemberType.IconMargin = 0;
            this.btnMemberType.IconSize = new System.Drawing.Size(60, 60);
            this.btnMemberType.IsAllowChecked = false;
            this.btnMemberType.IsAllowClickCancel = false;
            this.btnMemberType.IsChecked = false;
            this.btnMemberType.IsMouseEnter = false;
            this.btnMemberType.IsShowArc = true;
            this.btnMemberType.IsShowRect = false;
            this.btnMemberType.IsUpdateSelectedRecord = true;
            this.btnMemberType.KeyName = "";
            this.btnMemberType.KeyString = null;
            this.btnMemberType.Location = new System.Drawing.Point(200, 21);
            this.btnMemberType.Margin = new System.Windows.Forms.Padding(10, 40, 0, 0);
            this.btnMemberType.MultiChecked = false;
            this.btnMemberType.Name = "btnMemberType";
            this.btnMemberType.RadiusWidth = 15;
            this.btnMemberType.RectColor = System.Drawing.Color.White;
            this.btnMemberType.RectColor_Checked = System.Drawing.Color.White;
            this.btnMemberType.RectWidth = 1;
            this.btnMemberType.Size = new System.Drawing.Size(105, 94);
            this.btnMemberType.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnMemberType.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.None;
            this.btnMemberType.TabIndex = 27;
            this.btnMemberType.TabStop = false;
            this.btnMemberType.Text = "会员类型";
            // 
            // btnchuzhi
            // 
            this.btnchuzhi.BackColor = System.Drawing.Color.Transparent;
            this.btnchuzhi.BackColorBubble = System.Drawing.Color.FromArgb(255, 98, 48);
            this.btnchuzhi.BackColorChecked = System.Drawing.Color.FromArgb(87, 95, 102);
            this.btnchuzhi.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnchuzhi.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.TopRight;
            this.btnchuzhi.BubbleText = "";
            this.btnchuzhi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnchuzhi.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnchuzhi.FontSizeBase = 0;
            this.btnchuzhi.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnchuzhi.ForeColor_Enter = System.Drawing.Color.FromArgb(169, 175, 181);
            this.btnchuzhi.ForeColorBubble = System.Drawing.Color.White;
            this.btnchuzhi.Icon = global::Properties.Resources.新版会员储值统计;
            this.btnchuzhi.IconAlign = belbebex.pos.ui.Controls.IconAlignEnum.Top;
            this.btnchuzhi.IconMargin = 0;
            this.btnchuzhi.IconSize = new System.Drawing.Size(60, 60);
            this.btnchuzhi.IsAllowChecked = false;
            this.btnchuzhi.IsAllowClickCancel = false;
            this.btnchuzhi.IsChecked = false;
            this.btnchuzhi.IsMouseEnter = false;
            this.btnchuzhi.IsShowArc = true;
            this.btnchuzhi.IsShowRect = false;
            this.btnchuzhi.IsUpdateSelectedRecord = true;
            this.btnchuzhi.KeyName = "";
            this.btnchuzhi.KeyString = null;
            this.btnchuzhi.Location = new System.Drawing.Point(339, 21);
            this.btnchuzhi.Margin = new System.Windows.Forms.Padding(10, 40, 0, 0);
            this.btnchuzhi.MultiChecked = false;
            this.btnchuzhi.Name = "btnchuzhi";
            this.btnchuzhi.RadiusWidth = 15;
            this.btnchuzhi.RectColor = System.Drawing.Color.White;
            this.btnchuzhi.RectColor_Checked = System.Drawing.Color.White;
            this.btnchuzhi.RectWidth = 1;
            this.btnchuzhi.Size = new System.Drawing.Size(105, 94);
            this.btnchuzhi.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnchuzhi.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.None;
            this.btnchuzhi.TabIndex = 28;
            this.btnchuzhi.TabStop = false;
            this.btnchuzhi.Text = "会员储值统计";
            // 
            // metroBtnCancel
            // 
            this.metroBtnCancel.BackColor = System.Drawing.Color.Transparent;
            this.metroBtnCancel.BackColorBubble = System.Drawing.Color.FromArgb(255, 98, 48);
            this.metroBtnCancel.BackColorChecked = System.Drawing.Color.FromArgb(87, 95, 102);
            this.metroBtnCancel.BackColorDefault = System.Drawing.Color.Transparent;
            this.metroBtnCancel.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.TopRight;
            this.metroBtnCancel.BubbleText = "";
            this.metroBtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.metroBtnCancel.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.metroBtnCancel.FontSizeBase = 0;
            this.metroBtnCancel.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.metroBtnCancel.ForeColor_Enter = System.Drawing.Color.FromArgb(169, 175, 181);
            this.metroBtnCancel.ForeColorBubble = System.Drawing.Color.White;
            this.metroBtnCancel.Icon = global::Properties.Resources.新版卡注销统计;
            this.metroBtnCancel.IconAlign = belbebex.pos.ui.Controls.IconAlignEnum.Top;
            this.metroBtnCancel.IconMargin = 0;
            this.metroBtnCancel.IconSize = new System.Drawing.Size(60, 60);
            this.metroBtnCancel.IsAllowChecked = false;
            this.metroBtnCancel.IsAllowClickCancel = false;
            this.metroBtnCancel.IsChecked = false;
            this.metroBtnCancel.IsMouseEnter = false;
            this.metroBtnCancel.IsShowArc = true;
            this.metroBtnCancel.IsShowRect = false;
            this.metroBtnCancel.IsUpdateSelectedRecord = true;
            this.metroBtnCancel.KeyName = "";
            this.metroBtnCancel.KeyString = null;
            this.metroBtnCancel.Location = new System.Drawing.Point(478, 21);
            this.metroBtnCancel.Margin = new System.Windows.Forms.Padding(10, 40, 0, 0);
            this.metroBtnCancel.MultiChecked = false;
            this.metroBtnCancel.Name = "metroBtnCancel";
            this.metroBtnCancel.RadiusWidth = 15;
            this.metroBtnCancel.RectColor = System.Drawing.Color.White;
            this.metroBtnCancel.RectColor_Checked = System.Drawing.Color.White;
            this.metroBtnCancel.RectWidth = 1;
            this.metroBtnCancel.Size = new System.Drawing.Size(105, 94);
            this.metroBtnCancel.SizeBubble = new System.Drawing.Size(20, 18);
            this.metroBtnCancel.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.None;
            this.metroBtnCancel.TabIndex = 29;
            this.metroBtnCancel.TabStop = false;
            this.metroBtnCancel.Text = "卡注销统计";
            // 
            // btnCardManage
            // 
            this.btnCardManage.BackColor = System.Drawing.Color.Transparent;
            this.btnCardManage.BackColorBubble = System.Drawing.Color.FromArgb(255, 98, 48);
            this.btnCardManage.BackColorChecked = System.Drawing.Color.FromArgb(100, 87, 95, 102);
            this.btnCardManage.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnCardManage.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.TopRight;
            this.btnCardManage.BubbleText = "";
            this.btnCardManage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCardManage.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCardManage.FontSizeBase = 0;
            this.btnCardManage.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnCardManage.ForeColor_Enter = System.Drawing.Color.FromArgb(169, 175, 181);
            this.btnCardManage.ForeColorBubble = System.Drawing.Color.White;
            this.btnCardManage.Icon = global::Properties.Resources.icon_kawuguanli;
            this.btnCardManage.IconAlign = belbebex.pos.ui.Controls.IconAlignEnum.Top;
            this.btnCardManage.IconMargin = 0;
            this.btnCardManage.IconSize = new System.Drawing.Size(60, 60);
            this.btnCardManage.IsAllowChecked = false;
            this.btnCardManage.IsAllowClickCancel = false;
            this.btnCardManage.IsChecked = false;
            this.btnCardManage.IsMouseEnter = false;
            this.btnCardManage.IsShowArc = true;
            this.btnCardManage.IsShowRect = false;
            this.btnCardManage.IsUpdateSelectedRecord = true;
            this.btnCardManage.KeyName = "qiehuandaokawu";
            this.btnCardManage.KeyString = null;
            this.btnCardManage.Location = new System.Drawing.Point(617, 21);
            this.btnCardManage.Margin = new System.Windows.Forms.Padding(10, 40, 0, 3);
            this.btnCardManage.MultiChecked = false;
            this.btnCardManage.Name = "btnCardManage";
            this.btnCardManage.RadiusWidth = 10;
            this.btnCardManage.RectColor = System.Drawing.Color.White;
            this.btnCardManage.RectColor_Checked = System.Drawing.Color.White;
            this.btnCardManage.RectWidth = 1;
            this.btnCardManage.Size = new System.Drawing.Size(105, 94);
            this.btnCardManage.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnCardManage.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.None;
            this.btnCardManage.TabIndex = 30;
            this.btnCardManage.TabStop = false;
            this.btnCardManage.Text = "卡务管理";
            // 
            // btnGoods
            // 
            this.btnGoods.BackColor = System.Drawing.Color.Transparent;
            this.btnGoods.BackColorBubble = System.Drawing.Color.FromArgb(255, 98, 48);
            this.btnGoods.BackColorChecked = System.Drawing.Color.FromArgb(100, 87, 95, 102);
            this.btnGoods.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnGoods.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.TopRight;
            this.btnGoods.BubbleText = "";
            this.btnGoods.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGoods.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGoods.FontSizeBase = 0;
            this.btnGoods.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnGoods.ForeColor_Enter = System.Drawing.Color.FromArgb(169, 175, 181);
            this.btnGoods.ForeColorBubble = System.Drawing.Color.White;
            this.btnGoods.Icon = global::Properties.Resources.icon_shangpin;
            this.btnGoods.IconAlign = belbebex.pos.ui.Controls.IconAlignEnum.Top;
            this.btnGoods.IconMargin = 0;
            this.btnGoods.IconSize = new System.Drawing.Size(60, 60);
            this.btnGoods.IsAllowChecked = true;
            this.btnGoods.IsAllowClickCancel = false;
            this.btnGoods.IsChecked = false;
            this.btnGoods.IsMouseEnter = false;
            this.btnGoods.IsShowArc = true;
            this.btnGoods.IsShowRect = false;
            this.btnGoods.IsUpdateSelectedRecord = true;
            this.btnGoods.KeyName = null;
            this.btnGoods.KeyString = null;
            this.btnGoods.Location = new System.Drawing.Point(746, 21);
            this.btnGoods.Margin = new System.Windows.Forms.Padding(0, 40, 0, 3);
            this.btnGoods.MultiChecked = false;
            this.btnGoods.Name = "btnGoods";
            this.btnGoods.RadiusWidth = 10;
            this.btnGoods.RectColor = System.Drawing.Color.White;
            this.btnGoods.RectColor_Checked = System.Drawing.Color.White;
            this.btnGoods.RectWidth = 1;
            this.btnGoods.Size = new System.Drawing.Size(105, 94);
            this.btnGoods.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnGoods.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.None;
            this.btnGoods.TabIndex = 31;
            this.btnGoods.TabStop = false;
            this.btnGoods.Text = "商品详情";
            this.btnGoods.Visible = false;
            // 
            // splitLine_H4
            // 
            this.splitLine_H4.BackColor = System.Drawing.Color.FromArgb(87, 95, 102);
            this.splitLine_H4.Location = new System.Drawing.Point(40, 146);
            this.splitLine_H4.Name = "splitLine_H4";
            this.splitLine_H4.Size = new System.Drawing.Size(944, 1);
            this.splitLine_H4.TabIndex = 26;
            this.splitLine_H4.TabStop = false;
            this.splitLine_H4.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // pnlReportForm
            // 
            this.pnlReportForm.Controls.Add(this.btnDailySettlement);
            this.pnlReportForm.Controls.Add(this.btnchangxiao);
            this.pnlReportForm.Controls.Add(this.btntuicai);
            this.pnlReportForm.Controls.Add(this.bnzengsong);
            this.pnlReportForm.Controls.Add(this.btnPayment);
            this.pnlReportForm.Controls.Add(this.btnbanci);
            this.pnlReportForm.Controls.Add(this.btnReports);
            this.pnlReportForm.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlReportForm.Location = new System.Drawing.Point(0, 618);
            this.pnlReportForm.Name = "pnlReportForm";
            this.pnlReportForm.Padding = new System.Windows.Forms.Padding(40, 30, 0, 0);
            this.pnlReportForm.Size = new System.Drawing.Size(1024, 147);
            this.pnlReportForm.TabIndex = 7;
            // 
            // btnDailySettlement
            // 
            this.btnDailySettlement.BackColor = System.Drawing.Color.Transparent;
            this.btnDailySettlement.BackColorBubble = System.Drawing.Color.FromArgb(255, 98, 48);
            this.btnDailySettlement.BackColorChecked = System.Drawing.Color.FromArgb(87, 95, 102);
            this.btnDailySettlement.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnDailySettlement.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.TopRight;
            this.btnDailySettlement.BubbleText = "";
            this.btnDailySettlement.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDailySettlement.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDailySettlement.FontSizeBase = 0;
            this.btnDailySettlement.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnDailySettlement.ForeColor_Enter = System.Drawing.Color.FromArgb(169, 175, 181);
            this.btnDailySettlement.ForeColorBubble = System.Drawing.Color.White;
            this.btnDailySettlement.Icon = global::Properties.Resources.新版日结报表;
            this.btnDailySettlement.IconAlign = belbebex.pos.ui.Controls.IconAlignEnum.Top;
            this.btnDailySettlement.IconMargin = 0;
            this.btnDailySettlement.IconSize = new System.Drawing.Size(60, 60);
            this.btnDailySettlement.IsAllowChecked = false;
            this.btnDailySettlement.IsAllowClickCancel = false;
            this.btnDailySettlement.IsChecked = false;
            this.btnDailySettlement.IsMouseEnter = false;
            this.btnDailySettlement.IsShowArc = true;
            this.btnDailySettlement.IsShowRect = false;
            this.btnDailySettlement.IsUpdateSelectedRecord = true;
            this.btnDailySettlement.KeyName = "";
            this.btnDailySettlement.KeyString = null;
            this.btnDailySettlement.Location = new System.Drawing.Point(50, 19);
            this.btnDailySettlement.Margin = new System.Windows.Forms.Padding(10, 40, 0, 0);
            this.btnDailySettlement.MultiChecked = false;
            this.btnDailySettlement.Name = "btnDailySettlement";
            this.btnDailySettlement.RadiusWidth = 15;
            this.btnDailySettlement.RectColor = System.Drawing.Color.White;
            this.btnDailySettlement.RectColor_Checked = System.Drawing.Color.White;
            this.btnDailySettlement.RectWidth = 1;
            this.btnDailySettlement.Size = new System.Drawing.Size(105, 94);
            this.btnDailySettlement.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnDailySettlement.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.None;
            this.btnDailySettlement.TabIndex = 32;
            this.btnDailySettlement.TabStop = false;
            this.btnDailySettlement.Text = "日结报表";
            // 
            // btnchangxiao
            // 
            this.btnchangxiao.BackColor = System.Drawing.Color.Transparent;
            this.btnchangxiao.BackColorBubble = System.Drawing.Color.FromArgb(255, 98, 48);
            this.btnchangxiao.BackColorChecked = System.Drawing.Color.FromArgb(87, 95, 102);
            this.btnchangxiao.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnchangxiao.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.TopRight;
            this.btnchangxiao.BubbleText = "";
            this.btnchangxiao.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnchangxiao.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnchangxiao.FontSizeBase = 0;
            this.btnchangxiao.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnchangxiao.ForeColor_Enter = System.Drawing.Color.FromArgb(169, 175, 181);
            this.btnchangxiao.ForeColorBubble = System.Drawing.Color.White;
            this.btnchangxiao.Icon = global::Properties.Resources.新版畅销报表;
            this.btnchangxiao.IconAlign = belbebex.pos.ui.Controls.IconAlignEnum.Top;
            this.btnchangxiao.IconMargin = 0;
            this.btnchangxiao.IconSize = new System.Drawing.Size(60, 60);
            this.btnchangxiao.IsAllowChecked = false;
            this.btnchangxiao.IsAllowClickCancel = false;
            this.btnchangxiao.IsChecked = false;
            this.btnchangxiao.IsMouseEnter = false;
            this.btnchangxiao.IsShowArc = true;
            this.btnchangxiao.IsShowRect = false;
            this.btnchangxiao.IsUpdateSelectedRecord = true;
            this.btnchangxiao.KeyName = "";
            this.btnchangxiao.KeyString = null;
            this.btnchangxiao.Location = new System.Drawing.Point(189, 19);
            this.btnchangxiao.Margin = new System.Windows.Forms.Padding(10, 40, 0, 0);
            this.btnchangxiao.MultiChecked = false;
            this.btnchangxiao.Name = "btnchangxiao";
            this.btnchangxiao.RadiusWidth = 15;
            this.btnchangxiao.RectColor = System.Drawing.Color.White;
            this.btnchangxiao.RectColor_Checked = System.Drawing.Color.White;
            this.btnchangxiao.RectWidth = 1;
            this.btnchangxiao.Size = new System.Drawing.Size(105, 94);
            this.btnchangxiao.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnchangxiao.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.None;
            this.btnchangxiao.TabIndex = 33;
            this.btnchangxiao.TabStop = false;
            this.btnchangxiao.Text = "畅销报表";
            // 
            // btntuicai
            // 
            this.btntuicai.BackColor = System.Drawing.Color.Transparent;
            this.btntuicai.BackColorBubble = System.Drawing.Color.FromArgb(255, 98, 48);
            this.btntuicai.BackColorChecked = System.Drawing.Color.FromArgb(87, 95, 102);
            this.btntuicai.BackColorDefault = System.Drawing.Color.Transparent;
            this.btntuicai.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.TopRight;
            this.btntuicai.BubbleText = "";
            this.btntuicai.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btntuicai.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btntuicai.FontSizeBase = 0;
            this.btntuicai.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btntuicai.ForeColor_Enter = System.Drawing.Color.FromArgb(169, 175, 181);
            this.btntuicai.ForeColorBubble = System.Drawing.Color.White;
            this.btntuicai.Icon = global::Properties.Resources.新版退货统计;
            this.btntuicai.IconAlign = belbebex.pos.ui.Controls.IconAlignEnum.Top;
            this.btntuicai.IconMargin = 0;
            this.btntuicai.IconSize = new System.Drawing.Size(60, 60);
            this.btntuicai.IsAllowChecked = false;
            this.btntuicai.IsAllowClickCancel = false;
            this.btntuicai.IsChecked = false;
            this.btntuicai.IsMouseEnter = false;
            this.btntuicai.IsShowArc = true;
            this.btntuicai.IsShowRect = false;
            this.btntuicai.IsUpdateSelectedRecord = true;
            this.btntuicai.KeyName = "";
            this.btntuicai.KeyString = null;
            this.btntuicai.Location = new System.Drawing.Point(328, 19);
            this.btntuicai.Margin = new System.Windows.Forms.Padding(10, 40, 0, 0);
            this.btntuicai.MultiChecked = false;
            this.btntuicai.Name = "btntuicai";
            this.btntuicai.RadiusWidth = 15;
            this.btntuicai.RectColor = System.Drawing.Color.White;
            this.btntuicai.RectColor_Checked = System.Drawing.Color.White;
            this.btntuicai.RectWidth = 1;
            this.btntuicai.Size = new System.Drawing.Size(105, 94);
            this.btntuicai.SizeBubble = new System.Drawing.Size(20, 18);
            this.btntuicai.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.None;
            this.btntuicai.TabIndex = 34;
            this.btntuicai.TabStop = false;
            this.btntuicai.Text = "退货统计";
            // 
            // bnzengsong
            // 
            this.bnzengsong.BackColor = System.Drawing.Color.Transparent;
            this.bnzengsong.BackColorBubble = System.Drawing.Color.FromArgb(255, 98, 48);
            this.bnzengsong.BackColorChecked = System.Drawing.Color.FromArgb(87, 95, 102);
            this.bnzengsong.BackColorDefault = System.Drawing.Color.Transparent;
            this.bnzengsong.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.TopRight;
            this.bnzengsong.BubbleText = "";
            this.bnzengsong.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bnzengsong.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bnzengsong.FontSizeBase = 0;
            this.bnzengsong.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.bnzengsong.ForeColor_Enter = System.Drawing.Color.FromArgb(169, 175, 181);
            this.bnzengsong.ForeColorBubble = System.Drawing.Color.White;
            this.bnzengsong.Icon = global::Properties.Resources.新版赠送统计;
            this.bnzengsong.IconAlign = belbebex.pos.ui.Controls.IconAlignEnum.Top;
            this.bnzengsong.IconMargin = 0;
            this.bnzengsong.IconSize = new System.Drawing.Size(60, 60);
            this.bnzengsong.IsAllowChecked = false;
            this.bnzengsong.IsAllowClickCancel = false;
            this.bnzengsong.IsChecked = false;
            this.bnzengsong.IsMouseEnter = false;
            this.bnzengsong.IsShowArc = true;
            this.bnzengsong.IsShowRect = false;
            this.bnzengsong.IsUpdateSelectedRecord = true;
            this.bnzengsong.KeyName = "";
            this.bnzengsong.KeyString = null;
            this.bnzengsong.Location = new System.Drawing.Point(467, 19);
            this.bnzengsong.Margin = new System.Windows.Forms.Padding(10, 40, 0, 0);
            this.bnzengsong.MultiChecked = false;
            this.bnzengsong.Name = "bnzengsong";
            this.bnzengsong.RadiusWidth = 15;
            this.bnzengsong.RectColor = System.Drawing.Color.White;
            this.bnzengsong.RectColor_Checked = System.Drawing.Color.White;
            this.bnzengsong.RectWidth = 1;
            this.bnzengsong.Size = new System.Drawing.Size(105, 94);
            this.bnzengsong.SizeBubble = new System.Drawing.Size(20, 18);
            this.bnzengsong.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.None;
            this.bnzengsong.TabIndex = 35;
            this.bnzengsong.TabStop = false;
            this.bnzengsong.Text = "赠送统计";
            // 
            // btnPayment
            // 
            this.btnPayment.BackColor = System.Drawing.Color.Transparent;
            this.btnPayment.BackColorBubble = System.Drawing.Color.FromArgb(255, 98, 48);
            this.btnPayment.BackColorChecked = System.Drawing.Color.FromArgb(87, 95, 102);
            this.btnPayment.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnPayment.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.TopRight;
            this.btnPayment.BubbleText = "";
            this.btnPayment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPayment.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPayment.FontSizeBase = 0;
            this.btnPayment.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnPayment.ForeColor_Enter = System.Drawing.Color.FromArgb(169, 175, 181);
            this.btnPayment.ForeColorBubble = System.Drawing.Color.White;
            this.btnPayment.Icon = global::Properties.Resources.新版支付方式统计;
            this.btnPayment.IconAlign = belbebex.pos.ui.Controls.IconAlignEnum.Top;
            this.btnPayment.IconMargin = 0;
            this.btnPayment.IconSize = new System.Drawing.Size(60, 60);
            this.btnPayment.IsAllowChecked = false;
            this.btnPayment.IsAllowClickCancel = false;
            this.btnPayment.IsChecked = false;
            this.btnPayment.IsMouseEnter = false;
            this.btnPayment.IsShowArc = true;
            this.btnPayment.IsShowRect = false;
            this.btnPayment.IsUpdateSelectedRecord = true;
            this.btnPayment.KeyName = "";
            this.btnPayment.KeyString = null;
            this.btnPayment.Location = new System.Drawing.Point(606, 19);
            this.btnPayment.Margin = new System.Windows.Forms.Padding(10, 40, 0, 0);
            this.btnPayment.MultiChecked = false;
            this.btnPayment.Name = "btnPayment";
            this.btnPayment.RadiusWidth = 15;
            this.btnPayment.RectColor = System.Drawing.Color.White;
            this.btnPayment.RectColor_Checked = System.Drawing.Color.White;
            this.btnPayment.RectWidth = 1;
            this.btnPayment.Size = new System.Drawing.Size(129, 94);
            this.btnPayment.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnPayment.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.None;
            this.btnPayment.TabIndex = 36;
            this.btnPayment.TabStop = false;
            this.btnPayment.Text = "支付方式统计";
            // 
            // btnbanci
            // 
            this.btnbanci.BackColor = System.Drawing.Color.Transparent;
            this.btnbanci.BackColorBubble = System.Drawing.Color.FromArgb(255, 98, 48);
            this.btnbanci.BackColorChecked = System.Drawing.Color.FromArgb(87, 95, 102);
            this.btnbanci.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnbanci.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.TopRight;
            this.btnbanci.BubbleText = "";
            this.btnbanci.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnbanci.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnbanci.FontSizeBase = 0;
            this.btnbanci.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnbanci.ForeColor_Enter = System.Drawing.Color.FromArgb(169, 175, 181);
            this.btnbanci.ForeColorBubble = System.Drawing.Color.White;
            this.btnbanci.Icon = global::Properties.Resources.新版收款员班次报表new;
            this.btnbanci.IconAlign = belbebex.pos.ui.Controls.IconAlignEnum.Top;
            this.btnbanci.IconMargin = 0;
            this.btnbanci.IconSize = new System.Drawing.Size(60, 60);
            this.btnbanci.IsAllowChecked = false;
            this.btnbanci.IsAllowClickCancel = false;
            this.btnbanci.IsChecked = false;
            this.btnbanci.IsMouseEnter = false;
            this.btnbanci.IsShowArc = true;
            this.btnbanci.IsShowRect = false;
            this.btnbanci.IsUpdateSelectedRecord = true;
            this.btnbanci.KeyName = "";
            this.btnbanci.KeyString = null;
            this.btnbanci.Location = new System.Drawing.Point(745, 19);
            this.btnbanci.Margin = new System.Windows.Forms.Padding(10, 40, 0, 0);
            this.btnbanci.MultiChecked = false;
            this.btnbanci.Name = "btnbanci";
            this.btnbanci.RadiusWidth = 15;
            this.btnbanci.RectColor = System.Drawing.Color.White;
            this.btnbanci.RectColor_Checked = System.Drawing.Color.White;
            this.btnbanci.RectWidth = 1;
            this.btnbanci.Size = new System.Drawing.Size(105, 94);
            this.btnbanci.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnbanci.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.None;
            this.btnbanci.TabIndex = 37;
            this.btnbanci.TabStop = false;
            this.btnbanci.Text = "收银班次报表";
            // 
            // pnlOther
            // 
            this.pnlOther.Controls.Add(this.metroCameraViewPanel1);
            this.pnlOther.Controls.Add(this.splitLine_H2);
            this.pnlOther.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOther.Location = new System.Drawing.Point(0, 88);
            this.pnlOther.Name = "pnlOther";
            this.pnlOther.Padding = new System.Windows.Forms.Padding(40, 0, 40, 0);
            this.pnlOther.Size = new System.Drawing.Size(1024, 104);
            this.pnlOther.TabIndex = 12;
            // 
            // metroCameraViewPanel1
            // 
            this.metroCameraViewPanel1.BackColor = System.Drawing.Color.FromArgb(29, 38, 50);
            this.metroCameraViewPanel1.Border = false;
            this.metroCameraViewPanel1.BorderForeColor = System.Drawing.Color.Empty;
            this.metroCameraViewPanel1.Borders = 5;
            this.metroCameraViewPanel1.Controls.Add(this.btnLockScreenImg);
            this.metroCameraViewPanel1.Controls.Add(this.btnMsgNoticeImg);
            this.metroCameraViewPanel1.Controls.Add(this.btnHandOver1Img);
            this.metroCameraViewPanel1.Controls.Add(this.btnMsgNotice);
            this.metroCameraViewPanel1.Controls.Add(this.btnLockScreen);
            this.metroCameraViewPanel1.Controls.Add(this.btnHandOver1);
            this.metroCameraViewPanel1.Controls.Add(this.btnRenew);
            this.metroCameraViewPanel1.Controls.Add(this.lblDeadline);
            this.metroCameraViewPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroCameraViewPanel1.Location = new System.Drawing.Point(40, 24);
            this.metroCameraViewPanel1.Name = "metroCameraViewPanel1";
            this.metroCameraViewPanel1.point = null;
            this.metroCameraViewPanel1.Radiu = true;
            this.metroCameraViewPanel1.Radius = 6;
            this.metroCameraViewPanel1.SB_HORZ = false;
            this.metroCameraViewPanel1.SB_VERT = false;
            this.metroCameraViewPanel1.Shape = false;
            this.metroCameraViewPanel1.ShapeBackColor = System.Drawing.Color.Gray;
            this.metroCameraViewPanel1.ShapeForeColor = System.Drawing.Color.Red;
            this.metroCameraViewPanel1.Shapes = 5;
            this.metroCameraViewPanel1.Size = new System.Drawing.Size(944, 80);
            this.metroCameraViewPanel1.TabIndex = 18;
            // 
            // btnLockScreenImg
            // 
            this.btnLockScreenImg.BackColor = System.Drawing.Color.Transparent;
            this.btnLockScreenImg.BackgroundImage = global::Properties.Resources.新版菜单列表屏幕锁定;
            this.btnLockScreenImg.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnLockScreenImg.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLockScreenImg.BtnForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.btnLockScreenImg.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnLockScreenImg.BtnText = "";
            this.btnLockScreenImg.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnLockScreenImg.ConerRadius = 10;
            this.btnLockScreenImg.CtlName = null;
            this.btnLockScreenImg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLockScreenImg.FillColor = System.Drawing.Color.Transparent;
            this.btnLockScreenImg.ImgBtn_TransFillColor = true;
            this.btnLockScreenImg.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLockScreenImg.IsAllowCheckd = false;
            this.btnLockScreenImg.IsAllowShowRect = true;
            this.btnLockScreenImg.IsChecked = false;
            this.btnLockScreenImg.IsChecked_Tips = false;
            this.btnLockScreenImg.IsClickCancel = true;
            this.btnLockScreenImg.IsRadioButton = false;
            this.btnLockScreenImg.IsRadius = false;
            this.btnLockScreenImg.IsShowRect = false;
            this.btnLockScreenImg.IsShowTips = false;
            this.btnLockScreenImg.IsThemeButton = false;
            this.btnLockScreenImg.Location = new System.Drawing.Point(523, 28);
            this.btnLockScreenImg.Name = "btnLockScreenImg";
            this.btnLockScreenImg.RadioButtonGroup = "";
            this.btnLockScreenImg.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnLockScreenImg.RectWidth = 1;
            this.btnLockScreenImg.Size = new System.Drawing.Size(24, 24);
            this.btnLockScreenImg.TabIndex = 34;
            this.btnLockScreenImg.TabStop = false;
            this.btnLockScreenImg.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnLockScreenImg.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnLockScreenImg.TipsForeColor = System.Drawing.Color.White;
            this.btnLockScreenImg.TipsText = "";
            // 
            // btnMsgNoticeImg
            // 
            this.btnMsgNoticeImg.BackColor = System.Drawing.Color.Transparent;
            this.btnMsgNoticeImg.BackgroundImage = global::Properties.Resources.新版菜单列表消息通知;
            this.btnMsgNoticeImg.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnMsgNoticeImg.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMsgNoticeImg.BtnForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.btnMsgNoticeImg.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnMsgNoticeImg.BtnText = "";
            this.btnMsgNoticeImg.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnMsgNoticeImg.ConerRadius = 10;
            this.btnMsgNoticeImg.CtlName = null;
            this.btnMsgNoticeImg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMsgNoticeImg.FillColor = System.Drawing.Color.Transparent;
            this.btnMsgNoticeImg.ImgBtn_TransFillColor = true;
            this.btnMsgNoticeImg.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMsgNoticeImg.IsAllowCheckd = false;
            this.btnMsgNoticeImg.IsAllowShowRect = true;
            this.btnMsgNoticeImg.IsChecked = false;
            this.btnMsgNoticeImg.IsChecked_Tips = false;
            this.btnMsgNoticeImg.IsClickCancel = true;
            this.btnMsgNoticeImg.IsRadioButton = false;
            this.btnMsgNoticeImg.IsRadius = false;
            this.btnMsgNoticeImg.IsShowRect = false;
            this.btnMsgNoticeImg.IsShowTips = false;
            this.btnMsgNoticeImg.IsThemeButton = false;
            this.btnMsgNoticeImg.Location = new System.Drawing.Point(682, 28);
            this.btnMsgNoticeImg.Name = "btnMsgNoticeImg";
            this.btnMsgNoticeImg.RadioButtonGroup = "";
            this.btnMsgNoticeImg.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnMsgNoticeImg.RectWidth = 1;
            this.btnMsgNoticeImg.Size = new System.Drawing.Size(24, 24);
            this.btnMsgNoticeImg.TabIndex = 33;
            this.btnMsgNoticeImg.TabStop = false;
            this.btnMsgNoticeImg.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnMsgNoticeImg.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnMsgNoticeImg.TipsForeColor = System.Drawing.Color.White;
            this.btnMsgNoticeImg.TipsText = "";
            // 
            // btnHandOver1Img
            // 
            this.btnHandOver1Img.BackColor = System.Drawing.Color.Transparent;
            this.btnHandOver1Img.BackgroundImage = global::Properties.Resources.新版菜单列表交班;
            this.btnHandOver1Img.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnHandOver1Img.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnHandOver1Img.BtnForeColor = System.Drawing.Color.White;
            this.btnHandOver1Img.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnHandOver1Img.BtnText = "";
            this.btnHandOver1Img.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnHandOver1Img.ConerRadius = 10;
            this.btnHandOver1Img.CtlName = null;
            this.btnHandOver1Img.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHandOver1Img.FillColor = System.Drawing.Color.Transparent;
            this.btnHandOver1Img.ImgBtn_TransFillColor = true;
            this.btnHandOver1Img.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHandOver1Img.IsAllowCheckd = false;
            this.btnHandOver1Img.IsAllowShowRect = true;
            this.btnHandOver1Img.IsChecked = false;
            this.btnHandOver1Img.IsChecked_Tips = false;
            this.btnHandOver1Img.IsClickCancel = true;
            this.btnHandOver1Img.IsRadioButton = false;
            this.btnHandOver1Img.IsRadius = false;
            this.btnHandOver1Img.IsShowRect = false;
            this.btnHandOver1Img.IsShowTips = false;
            this.btnHandOver1Img.IsThemeButton = false;
            this.btnHandOver1Img.Location = new System.Drawing.Point(815, 28);
            this.btnHandOver1Img.Name = "btnHandOver1Img";
            this.btnHandOver1Img.RadioButtonGroup = "";
            this.btnHandOver1Img.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnHandOver1Img.RectWidth = 1;
            this.btnHandOver1Img.Size = new System.Drawing.Size(24, 24);
            this.btnHandOver1Img.TabIndex = 32;
            this.btnHandOver1Img.TabStop = false;
            this.btnHandOver1Img.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnHandOver1Img.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnHandOver1Img.TipsForeColor = System.Drawing.Color.White;
            this.btnHandOver1Img.TipsText = "";
            // 
            // btnMsgNotice
            // 
            this.btnMsgNotice.BackColor = System.Drawing.Color.Transparent;
            this.btnMsgNotice.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnMsgNotice.BtnFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnMsgNotice.BtnForeColor = System.Drawing.Color.White;
            this.btnMsgNotice.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnMsgNotice.BtnText = "消息通知";
            this.btnMsgNotice.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnMsgNotice.ConerRadius = 10;
            this.btnMsgNotice.CtlName = null;
            this.btnMsgNotice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMsgNotice.FillColor = System.Drawing.Color.Transparent;
            this.btnMsgNotice.ImgBtn_TransFillColor = true;
            this.btnMsgNotice.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMsgNotice.IsAllowCheckd = false;
            this.btnMsgNotice.IsAllowShowRect = true;
            this.btnMsgNotice.IsChecked = false;
            this.btnMsgNotice.IsChecked_Tips = false;
            this.btnMsgNotice.IsClickCancel = true;
            this.btnMsgNotice.IsRadioButton = false;
            this.btnMsgNotice.IsRadius = false;
            this.btnMsgNotice.IsShowRect = false;
            this.btnMsgNotice.IsShowTips = false;
            this.btnMsgNotice.IsThemeButton = false;
            this.btnMsgNotice.Location = new System.Drawing.Point(706, 14);
            this.btnMsgNotice.Name = "btnMsgNotice";
            this.btnMsgNotice.RadioButtonGroup = "";
            this.btnMsgNotice.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnMsgNotice.RectWidth = 1;
            this.btnMsgNotice.Size = new System.Drawing.Size(85, 52);
            this.btnMsgNotice.TabIndex = 31;
            this.btnMsgNotice.TabStop = false;
            this.btnMsgNotice.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnMsgNotice.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnMsgNotice.TipsForeColor = System.Drawing.Color.White;
            this.btnMsgNotice.TipsText = "";
            // 
            // btnLockScreen
            // 
            this.btnLockScreen.BackColor = System.Drawing.Color.Transparent;
            this.btnLockScreen.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnLockScreen.BtnFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnLockScreen.BtnForeColor = System.Drawing.Color.White;
            this.btnLockScreen.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnLockScreen.BtnText = "锁定屏幕";
            this.btnLockScreen.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnLockScreen.ConerRadius = 10;
            this.btnLockScreen.CtlName = "suoping";
            this.btnLockScreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLockScreen.FillColor = System.Drawing.Color.Transparent;
            this.btnLockScreen.ImgBtn_TransFillColor = true;
            this.btnLockScreen.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLockScreen.IsAllowCheckd = false;
            this.btnLockScreen.IsAllowShowRect = true;
            this.btnLockScreen.IsChecked = false;
            this.btnLockScreen.IsChecked_Tips = false;
            this.btnLockScreen.IsClickCancel = true;
            this.btnLockScreen.IsRadioButton = false;
            this.btnLockScreen.IsRadius = false;
            this.btnLockScreen.IsShowRect = false;
            this.btnLockScreen.IsShowTips = false;
            this.btnLockScreen.IsThemeButton = false;
            this.btnLockScreen.Location = new System.Drawing.Point(547, 14);
            this.btnLockScreen.Name = "btnLockScreen";
            this.btnLockScreen.RadioButtonGroup = "";
            this.btnLockScreen.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnLockScreen.RectWidth = 1;
            this.btnLockScreen.Size = new System.Drawing.Size(111, 52);
            this.btnLockScreen.TabIndex = 30;
            this.btnLockScreen.TabStop = false;
            this.btnLockScreen.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnLockScreen.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnLockScreen.TipsForeColor = System.Drawing.Color.White;
            this.btnLockScreen.TipsText = "";
            // 
            // btnHandOver1
            // 
            this.btnHandOver1.BackColor = System.Drawing.Color.Transparent;
            this.btnHandOver1.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnHandOver1.BtnFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnHandOver1.BtnForeColor = System.Drawing.Color.White;
            this.btnHandOver1.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnHandOver1.BtnText = "交班";
            this.btnHandOver1.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
            this.btnHandOver1.ConerRadius = 10;
            this.btnHandOver1.CtlName = "jiaoban";
            this.btnHandOver1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHandOver1.FillColor = System.Drawing.Color.Transparent;
            this.btnHandOver1.ImgBtn_TransFillColor = true;
            this.btnHandOver1.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHandOver1.IsAllowCheckd = false;
            this.btnHandOver1.IsAllowShowRect = true;
            this.btnHandOver1.IsChecked = false;
            this.btnHandOver1.IsChecked_Tips = false;
            this.btnHandOver1.IsClickCancel = true;
            this.btnHandOver1.IsRadioButton = false;
            this.btnHandOver1.IsRadius = false;
            this.btnHandOver1.IsShowRect = false;
            this.btnHandOver1.IsShowTips = false;
            this.btnHandOver1.IsThemeButton = false;
            this.btnHandOver1.Location = new System.Drawing.Point(839, 14);
            this.btnHandOver1.Name = "btnHandOver1";
            this.btnHandOver1.RadioButtonGroup = "";
            this.btnHandOver1.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnHandOver1.RectWidth = 1;
            this.btnHandOver1.Size = new System.Drawing.Size(85, 52);
            this.btnHandOver1.TabIndex = 29;
            this.btnHandOver1.TabStop = false;
            this.btnHandOver1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnHandOver1.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnHandOver1.TipsForeColor = System.Drawing.Color.White;
            this.btnHandOver1.TipsText = "";
            // 
            // btnRenew
            // 
            this.btnRenew.BackColor = System.Drawing.Color.Transparent;
            this.btnRenew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRenew.BackgroundImage")));
            this.btnRenew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRenew.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnRenew.BtnFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRenew.BtnForeColor = System.Drawing.Color.White;
            this.btnRenew.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Ok;
            this.btnRenew.BtnText = "立即续费";
            this.btnRenew.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnRenew.ConerRadius = 10;
            this.btnRenew.CtlName = null;
            this.btnRenew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRenew.FillColor = System.Drawing.Color.Transparent;
            this.btnRenew.ImgBtn_TransFillColor = true;
            this.btnRenew.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRenew.IsAllowCheckd = false;
            this.btnRenew.IsAllowShowRect = true;
            this.btnRenew.IsChecked = false;
            this.btnRenew.IsChecked_Tips = false;
            this.btnRenew.IsClickCancel = true;
            this.btnRenew.IsRadioButton = false;
            this.btnRenew.IsRadius = false;
            this.btnRenew.IsShowRect = false;
            this.btnRenew.IsShowTips = false;
            this.btnRenew.IsThemeButton = true;
            this.btnRenew.Location = new System.Drawing.Point(260, 14);
            this.btnRenew.Name = "btnRenew";
            this.btnRenew.RadioButtonGroup = "";
            this.btnRenew.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnRenew.RectWidth = 1;
            this.btnRenew.Size = new System.Drawing.Size(116, 52);
            this.btnRenew.TabIndex = 13;
            this.btnRenew.TabStop = false;
            this.btnRenew.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnRenew.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnRenew.TipsForeColor = System.Drawing.Color.White;
            this.btnRenew.TipsText = "";
            // 
            // lblDeadline
            // 
            this.lblDeadline.AutoSize = true;
            this.lblDeadline.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDeadline.ForeColor = System.Drawing.Color.White;
            this.lblDeadline.Location = new System.Drawing.Point(20, 28);
            this.lblDeadline.Name = "lblDeadline";
            this.lblDeadline.Size = new System.Drawing.Size(100, 24);
            this.lblDeadline.TabIndex = 12;
            this.lblDeadline.Text = "有效期至：";
            // 
            // splitLine_H2
            // 
            this.splitLine_H2.BackColor = System.Drawing.Color.FromArgb(87, 95, 102);
            this.splitLine_H2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitLine_H2.Location = new System.Drawing.Point(40, 0);
            this.splitLine_H2.Name = "splitLine_H2";
            this.splitLine_H2.Size = new System.Drawing.Size(944, 1);
            this.splitLine_H2.TabIndex = 17;
            this.splitLine_H2.TabStop = false;
            this.splitLine_H2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // pnlCashieringTip
            // 
            this.pnlCashieringTip.Controls.Add(this.label2);
            this.pnlCashieringTip.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCashieringTip.Location = new System.Drawing.Point(0, 192);
            this.pnlCashieringTip.Name = "pnlCashieringTip";
            this.pnlCashieringTip.Size = new System.Drawing.Size(1024, 44);
            this.pnlCashieringTip.TabIndex = 25;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(36, 15);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 24);
            this.label2.TabIndex = 12;
            this.label2.Text = "商品管理";
            // 
            // pnlCommonUseTip
            // 
            this.pnlCommonUseTip.Controls.Add(this.label3);
            this.pnlCommonUseTip.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCommonUseTip.Location = new System.Drawing.Point(0, 383);
            this.pnlCommonUseTip.Name = "pnlCommonUseTip";
            this.pnlCommonUseTip.Size = new System.Drawing.Size(1024, 44);
            this.pnlCommonUseTip.TabIndex = 33;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(36, 15);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 24);
            this.label3.TabIndex = 15;
            this.label3.Text = "会员管理";
            // 
            // pnlReportFormTip
            // 
            this.pnlReportFormTip.Controls.Add(this.label4);
            this.pnlReportFormTip.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlReportFormTip.Location = new System.Drawing.Point(0, 574);
            this.pnlReportFormTip.Name = "pnlReportFormTip";
            this.pnlReportFormTip.Size = new System.Drawing.Size(1024, 44);
            this.pnlReportFormTip.TabIndex = 34;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(36, 15);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 24);
            this.label4.TabIndex = 16;
            this.label4.Text = "报表查询";
            // 
            // btnSelfWeighingCash
            // 
            this.btnSelfWeighingCash.BackColor = System.Drawing.Color.Transparent;
            this.btnSelfWeighingCash.BackColorBubble = System.Drawing.Color.FromArgb(255, 98, 48);
            this.btnSelfWeighingCash.BackColorChecked = System.Drawing.Color.FromArgb(87, 95, 102);
            this.btnSelfWeighingCash.BackColorDefault = System.Drawing.Color.Transparent;
            this.btnSelfWeighingCash.BubbleAlign = belbebex.pos.ui.Controls.BubbleAlignEnum.TopRight;
            this.btnSelfWeighingCash.BubbleText = "";
            this.btnSelfWeighingCash.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelfWeighingCash.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelfWeighingCash.FontSizeBase = 0;
            this.btnSelfWeighingCash.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnSelfWeighingCash.ForeColor_Enter = System.Drawing.Color.FromArgb(169, 175, 181);
            this.btnSelfWeighingCash.ForeColorBubble = System.Drawing.Color.White;
            this.btnSelfWeighingCash.Icon = global::Properties.Resources.自助称重收银;
            this.btnSelfWeighingCash.IconAlign = belbebex.pos.ui.Controls.IconAlignEnum.Top;
            this.btnSelfWeighingCash.IconMargin = 0;
            this.btnSelfWeighingCash.IconSize = new System.Drawing.Size(60, 60);
            this.btnSelfWeighingCash.IsAllowChecked = false;
            this.btnSelfWeighingCash.IsAllowClickCancel = false;
            this.btnSelfWeighingCash.IsChecked = false;
            this.btnSelfWeighingCash.IsMouseEnter = false;
            this.btnSelfWeighingCash.IsShowArc = true;
            this.btnSelfWeighingCash.IsShowRect = false;
            this.btnSelfWeighingCash.IsUpdateSelectedRecord = true;
            this.btnSelfWeighingCash.KeyName = "";
            this.btnSelfWeighingCash.KeyString = null;
            this.btnSelfWeighingCash.Location = new System.Drawing.Point(711, 26);
            this.btnSelfWeighingCash.Margin = new System.Windows.Forms.Padding(10, 40, 0, 3);
            this.btnSelfWeighingCash.MultiChecked = false;
            this.btnSelfWeighingCash.Name = "btnSelfWeighingCash";
            this.btnSelfWeighingCash.RadiusWidth = 10;
            this.btnSelfWeighingCash.RectColor = System.Drawing.Color.White;
            this.btnSelfWeighingCash.RectColor_Checked = System.Drawing.Color.White;
            this.btnSelfWeighingCash.RectWidth = 1;
            this.btnSelfWeighingCash.Size = new System.Drawing.Size(105, 94);
            this.btnSelfWeighingCash.SizeBubble = new System.Drawing.Size(20, 18);
            this.btnSelfWeighingCash.SplitLine = belbebex.pos.ui.Controls.SplitLineEnum.None;
            this.btnSelfWeighingCash.TabIndex = 26;
            this.btnSelfWeighingCash.TabStop = false;
            this.btnSelfWeighingCash.Text = "自助称重收银";
            // 
            // FrmMainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(47, 57, 70);
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.pnlReportForm);
            this.Controls.Add(this.pnlReportFormTip);
            this.Controls.Add(this.pnlCommonUse);
            this.Controls.Add(this.pnlCommonUseTip);
            this.Controls.Add(this.pnlCashiering);
            this.Controls.Add(this.pnlCashieringTip);
            this.Controls.Add(this.pnlOther);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmMainMenu";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmMainMenu";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLogo)).EndInit();
            this.pnlCashiering.ResumeLayout(false);
            this.pnlCommonUse.ResumeLayout(false);
            this.pnlReportForm.ResumeLayout(false);
            this.pnlOther.ResumeLayout(false);
            this.metroCameraViewPanel1.ResumeLayout(false);
            this.metroCameraViewPanel1.PerformLayout();
            this.pnlCashieringTip.ResumeLayout(false);
            this.pnlCashieringTip.PerformLayout();
            this.pnlCommonUseTip.ResumeLayout(false);
            this.pnlCommonUseTip.PerformLayout();
            this.pnlReportFormTip.ResumeLayout(false);
            this.pnlReportFormTip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picBoxLogo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlCashiering;
        private System.Windows.Forms.Panel pnlCommonUse;
        private System.Windows.Forms.Panel pnlReportForm;
        private belbebex.pos.ui.Controls.BtnIcon btnCashiering;
        private belbebex.pos.ui.Controls.BtnIcon btnSellClear;
        private System.Windows.Forms.Panel pnlOther;
        private System.Windows.Forms.Label lblDeadline;
        private belbebex.pos.ui.Controls.BtnIcon btnGoods;
        private belbebex.pos.ui.Controls.BtnIcon btnPromotion;
        private belbebex.pos.ui.Controls.BtnIcon btnReports;
        private belbebex.pos.ui.Controls.BtnIcon btnPrePack;
        private belbebex.pos.ui.Controls.BtnIcon btnCardManage;
        private belbebex.pos.ui.UserControls.SplitLine_H splitLine_H1;
        private belbebex.pos.ui.UserControls.SplitLine_H splitLine_H2;
        private belbebex.pos.ui.Controls.BtnIcon btnBarcodeScaleIssue;
        private belbebex.pos.ui.Controls.ImageButton lblClose;
        private belbebex.ui.metro.Controls.MetroCameraViewPanel metroCameraViewPanel1;
        public belbebex.pos.ui.UserControls.BtnEx btnRenew;
        private belbebex.pos.ui.UserControls.SplitLine_H splitLine_H3;
        private belbebex.pos.ui.UserControls.SplitLine_H splitLine_H4;
        private belbebex.pos.ui.Controls.BtnIcon btnMemberList;
        private belbebex.pos.ui.Controls.BtnIcon btnMemberType;
        private belbebex.pos.ui.Controls.BtnIcon btnchuzhi;
        private belbebex.pos.ui.Controls.BtnIcon btnchangxiao;
        private belbebex.pos.ui.Controls.BtnIcon btntuicai;
        private belbebex.pos.ui.Controls.BtnIcon bnzengsong;
        private belbebex.pos.ui.Controls.BtnIcon btnPayment;
        private belbebex.pos.ui.Controls.BtnIcon btnbanci;
        private belbebex.pos.ui.Controls.BtnIcon btnDailySettlement;
        private belbebex.pos.ui.Controls.BtnIcon metroBtnCancel;
        private belbebex.pos.ui.UserControls.BtnEx btnHandOver1;
        private belbebex.pos.ui.UserControls.BtnEx btnLockScreen;
        private belbebex.pos.ui.UserControls.BtnEx btnMsgNotice;
        private belbebex.pos.ui.UserControls.BtnEx btnHandOver1Img;
        private belbebex.pos.ui.UserControls.BtnEx btnLockScreenImg;
        private belbebex.pos.ui.UserControls.BtnEx btnMsgNoticeImg;
        private System.Windows.Forms.Panel pnlCashieringTip;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlCommonUseTip;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlReportFormTip;
        private System.Windows.Forms.Label label4;
        private belbebex.pos.ui.Controls.BtnIcon btnPriceTagPrint;
        private belbebex.pos.ui.Controls.BtnIcon btnSelfWeighingCash;
    }
}
