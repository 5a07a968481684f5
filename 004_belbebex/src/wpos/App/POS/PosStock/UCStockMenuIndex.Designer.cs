using belbebex.pos.ui.themes;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosStock
{
    partial class UCStockMenuIndex
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnStockSearch = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnReturnGoodsBill = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnPurchaseGoodsBill = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnYHBill = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnInStorageBill = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnInventoryBill = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnPALBill = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnOutStorageBill = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlBody.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(1004, 0);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.tableLayoutPanel1);
            this.pnlBody.Location = new System.Drawing.Point(10, 0);
            this.pnlBody.Size = new System.Drawing.Size(1004, 758);
            this.pnlBody.Controls.SetChildIndex(this.cbRight, 0);
            this.pnlBody.Controls.SetChildIndex(this.splitLine_V1, 0);
            this.pnlBody.Controls.SetChildIndex(this.cbBody, 0);
            this.pnlBody.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            // 
            // cbBody
            // 
            this.cbBody.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cbBody.Location = new System.Drawing.Point(0, 758);
            this.cbBody.Size = new System.Drawing.Size(1004, 0);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Size = new System.Drawing.Size(0, 758);
            // 
            // cbRight
            // 
            this.cbRight.Size = new System.Drawing.Size(0, 758);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.btnStockSearch, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnReturnGoodsBill, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnPurchaseGoodsBill, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnYHBill, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnInStorageBill, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnInventoryBill, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnPALBill, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnOutStorageBill, 3, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(25, 45, 25, 45);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.35F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1004, 758);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // btnStockSearch
            // 
            this.btnStockSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnStockSearch.BackgroundImage = global::Properties.Resources.img_stock_search;
            this.btnStockSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnStockSearch.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnStockSearch.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStockSearch.BtnForeColor = System.Drawing.Color.White;
            this.btnStockSearch.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Customize;
            this.btnStockSearch.BtnText = "\r\n\r\n\r\n\r\n库存查询";
            this.btnStockSearch.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnStockSearch.ConerRadius = 24;
            this.btnStockSearch.CtlName = null;
            this.btnStockSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStockSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStockSearch.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnStockSearch.ImgBtn_TransFillColor = false;
            this.btnStockSearch.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnStockSearch.IsAllowCheckd = false;
            this.btnStockSearch.IsAllowShowRect = true;
            this.btnStockSearch.IsChecked = false;
            this.btnStockSearch.IsChecked_Tips = false;
            this.btnStockSearch.IsClickCancel = true;
            this.btnStockSearch.IsRadioButton = false;
            this.btnStockSearch.IsRadius = true;
            this.btnStockSearch.IsShowRect = false;
            this.btnStockSearch.IsShowTips = false;
            this.btnStockSearch.IsThemeButton = true;
            this.btnStockSearch.Location = new System.Drawing.Point(509, 250);
            this.btnStockSearch.Margin = new System.Windows.Forms.Padding(8);
            this.btnStockSearch.Name = "btnStockSearch";
            this.btnStockSearch.RadioButtonGroup = "";
            this.btnStockSearch.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnStockSearch.RectWidth = 1;
            this.btnStockSearch.Size = new System.Drawing.Size(222, 181);
            this.btnStockSearch.TabIndex = 16;
            this.btnStockSearch.TabStop = false;
            this.btnStockSearch.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.btnStockSearch.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnStockSearch.TipsForeColor = System.Drawing.Color.White;
            this.btnStockSearch.TipsText = "";
            // 
            // btnReturnGoodsBill
            // 
            this.btnReturnGoodsBill.BackColor = System.Drawing.Color.Transparent;
            this.btnReturnGoodsBill.BackgroundImage = global::Properties.Resources.img_purchase_return;
            this.btnReturnGoodsBill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnReturnGoodsBill.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnReturnGoodsBill.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReturnGoodsBill.BtnForeColor = System.Drawing.Color.White;
            this.btnReturnGoodsBill.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Customize;
            this.btnReturnGoodsBill.BtnText = "\r\n\r\n\r\n\r\n采购退货单";
            this.btnReturnGoodsBill.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnReturnGoodsBill.ConerRadius = 24;
            this.btnReturnGoodsBill.CtlName = null;
            this.btnReturnGoodsBill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReturnGoodsBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReturnGoodsBill.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnReturnGoodsBill.ImgBtn_TransFillColor = false;
            this.btnReturnGoodsBill.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnReturnGoodsBill.IsAllowCheckd = false;
            this.btnReturnGoodsBill.IsAllowShowRect = true;
            this.btnReturnGoodsBill.IsChecked = false;
            this.btnReturnGoodsBill.IsChecked_Tips = false;
            this.btnReturnGoodsBill.IsClickCancel = true;
            this.btnReturnGoodsBill.IsRadioButton = false;
            this.btnReturnGoodsBill.IsRadius = true;
            this.btnReturnGoodsBill.IsShowRect = false;
            this.btnReturnGoodsBill.IsShowTips = false;
            this.btnReturnGoodsBill.IsThemeButton = true;
            this.btnReturnGoodsBill.Location = new System.Drawing.Point(271, 53);
            this.btnReturnGoodsBill.Margin = new System.Windows.Forms.Padding(8);
            this.btnReturnGoodsBill.Name = "btnReturnGoodsBill";
            this.btnReturnGoodsBill.RadioButtonGroup = "";
            this.btnReturnGoodsBill.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnReturnGoodsBill.RectWidth = 1;
            this.btnReturnGoodsBill.Size = new System.Drawing.Size(222, 181);
            this.btnReturnGoodsBill.TabIndex = 15;
            this.btnReturnGoodsBill.TabStop = false;
            this.btnReturnGoodsBill.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.btnReturnGoodsBill.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnReturnGoodsBill.TipsForeColor = System.Drawing.Color.White;
            this.btnReturnGoodsBill.TipsText = "";
            // 
            // btnPurchaseGoodsBill
            // 
            this.btnPurchaseGoodsBill.BackColor = System.Drawing.Color.Transparent;
            this.btnPurchaseGoodsBill.BackgroundImage = global::Properties.Resources.img_purchase;
            this.btnPurchaseGoodsBill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPurchaseGoodsBill.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPurchaseGoodsBill.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPurchaseGoodsBill.BtnForeColor = System.Drawing.Color.White;
            this.btnPurchaseGoodsBill.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Customize;
            this.btnPurchaseGoodsBill.BtnText = "\r\n\r\n\r\n\r\n采购进货单";
            this.btnPurchaseGoodsBill.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnPurchaseGoodsBill.ConerRadius = 24;
            this.btnPurchaseGoodsBill.CtlName = null;
            this.btnPurchaseGoodsBill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPurchaseGoodsBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPurchaseGoodsBill.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnPurchaseGoodsBill.ImgBtn_TransFillColor = false;
            this.btnPurchaseGoodsBill.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPurchaseGoodsBill.IsAllowCheckd = false;
            this.btnPurchaseGoodsBill.IsAllowShowRect = true;
            this.btnPurchaseGoodsBill.IsChecked = false;
            this.btnPurchaseGoodsBill.IsChecked_Tips = false;
            this.btnPurchaseGoodsBill.IsClickCancel = true;
            this.btnPurchaseGoodsBill.IsRadioButton = false;
            this.btnPurchaseGoodsBill.IsRadius = true;
            this.btnPurchaseGoodsBill.IsShowRect = false;
            this.btnPurchaseGoodsBill.IsShowTips = false;
            this.btnPurchaseGoodsBill.IsThemeButton = true;
            this.btnPurchaseGoodsBill.Location = new System.Drawing.Point(33, 53);
            this.btnPurchaseGoodsBill.Margin = new System.Windows.Forms.Padding(8);
            this.btnPurchaseGoodsBill.Name = "btnPurchaseGoodsBill";
            this.btnPurchaseGoodsBill.RadioButtonGroup = "";
            this.btnPurchaseGoodsBill.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnPurchaseGoodsBill.RectWidth = 1;
            this.btnPurchaseGoodsBill.Size = new System.Drawing.Size(222, 181);
            this.btnPurchaseGoodsBill.TabIndex = 4;
            this.btnPurchaseGoodsBill.TabStop = false;
            this.btnPurchaseGoodsBill.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.btnPurchaseGoodsBill.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPurchaseGoodsBill.TipsForeColor = System.Drawing.Color.White;
            this.btnPurchaseGoodsBill.TipsText = "";
            // 
            // btnYHBill
            // 
            this.btnYHBill.BackColor = System.Drawing.Color.Transparent;
            this.btnYHBill.BackgroundImage = global::Properties.Resources.img_yh;
            this.btnYHBill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnYHBill.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnYHBill.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnYHBill.BtnForeColor = System.Drawing.Color.White;
            this.btnYHBill.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Customize;
            this.btnYHBill.BtnText = "\r\n\r\n\r\n\r\n要货单";
            this.btnYHBill.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnYHBill.ConerRadius = 24;
            this.btnYHBill.CtlName = null;
            this.btnYHBill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnYHBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnYHBill.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnYHBill.ImgBtn_TransFillColor = false;
            this.btnYHBill.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnYHBill.IsAllowCheckd = false;
            this.btnYHBill.IsAllowShowRect = true;
            this.btnYHBill.IsChecked = false;
            this.btnYHBill.IsChecked_Tips = false;
            this.btnYHBill.IsClickCancel = true;
            this.btnYHBill.IsRadioButton = false;
            this.btnYHBill.IsRadius = true;
            this.btnYHBill.IsShowRect = false;
            this.btnYHBill.IsShowTips = false;
            this.btnYHBill.IsThemeButton = true;
            this.btnYHBill.Location = new System.Drawing.Point(33, 250);
            this.btnYHBill.Margin = new System.Windows.Forms.Padding(8);
            this.btnYHBill.Name = "btnYHBill";
            this.btnYHBill.RadioButtonGroup = "";
            this.btnYHBill.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnYHBill.RectWidth = 1;
            this.btnYHBill.Size = new System.Drawing.Size(222, 181);
            this.btnYHBill.TabIndex = 6;
            this.btnYHBill.TabStop = false;
            this.btnYHBill.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.btnYHBill.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnYHBill.TipsForeColor = System.Drawing.Color.White;
            this.btnYHBill.TipsText = "";
            // 
            // btnInStorageBill
            // 
            this.btnInStorageBill.BackColor = System.Drawing.Color.Transparent;
            this.btnInStorageBill.BackgroundImage = global::Properties.Resources.img_in_storage;
            this.btnInStorageBill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnInStorageBill.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnInStorageBill.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInStorageBill.BtnForeColor = System.Drawing.Color.White;
            this.btnInStorageBill.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Customize;
            this.btnInStorageBill.BtnText = "\r\n\r\n\r\n\r\n配送入库单";
            this.btnInStorageBill.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnInStorageBill.ConerRadius = 24;
            this.btnInStorageBill.CtlName = null;
            this.btnInStorageBill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInStorageBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnInStorageBill.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnInStorageBill.ImgBtn_TransFillColor = false;
            this.btnInStorageBill.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnInStorageBill.IsAllowCheckd = false;
            this.btnInStorageBill.IsAllowShowRect = true;
            this.btnInStorageBill.IsChecked = false;
            this.btnInStorageBill.IsChecked_Tips = false;
            this.btnInStorageBill.IsClickCancel = true;
            this.btnInStorageBill.IsRadioButton = false;
            this.btnInStorageBill.IsRadius = true;
            this.btnInStorageBill.IsShowRect = false;
            this.btnInStorageBill.IsShowTips = false;
            this.btnInStorageBill.IsThemeButton = true;
            this.btnInStorageBill.Location = new System.Drawing.Point(271, 250);
            this.btnInStorageBill.Margin = new System.Windows.Forms.Padding(8);
            this.btnInStorageBill.Name = "btnInStorageBill";
            this.btnInStorageBill.RadioButtonGroup = "";
            this.btnInStorageBill.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnInStorageBill.RectWidth = 1;
            this.btnInStorageBill.Size = new System.Drawing.Size(222, 181);
            this.btnInStorageBill.TabIndex = 5;
            this.btnInStorageBill.TabStop = false;
            this.btnInStorageBill.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.btnInStorageBill.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnInStorageBill.TipsForeColor = System.Drawing.Color.White;
            this.btnInStorageBill.TipsText = "";
            // 
            // btnInventoryBill
            // 
            this.btnInventoryBill.BackColor = System.Drawing.Color.Transparent;
            this.btnInventoryBill.BackgroundImage = global::Properties.Resources.img_inventory;
            this.btnInventoryBill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnInventoryBill.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnInventoryBill.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInventoryBill.BtnForeColor = System.Drawing.Color.White;
            this.btnInventoryBill.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Customize;
            this.btnInventoryBill.BtnText = "\r\n\r\n\r\n\r\n盘点单";
            this.btnInventoryBill.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnInventoryBill.ConerRadius = 24;
            this.btnInventoryBill.CtlName = null;
            this.btnInventoryBill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInventoryBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnInventoryBill.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnInventoryBill.ImgBtn_TransFillColor = false;
            this.btnInventoryBill.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnInventoryBill.IsAllowCheckd = false;
            this.btnInventoryBill.IsAllowShowRect = true;
            this.btnInventoryBill.IsChecked = false;
            this.btnInventoryBill.IsChecked_Tips = false;
            this.btnInventoryBill.IsClickCancel = true;
            this.btnInventoryBill.IsRadioButton = false;
            this.btnInventoryBill.IsRadius = true;
            this.btnInventoryBill.IsShowRect = false;
            this.btnInventoryBill.IsShowTips = false;
            this.btnInventoryBill.IsThemeButton = true;
            this.btnInventoryBill.Location = new System.Drawing.Point(509, 53);
            this.btnInventoryBill.Margin = new System.Windows.Forms.Padding(8);
            this.btnInventoryBill.Name = "btnInventoryBill";
            this.btnInventoryBill.RadioButtonGroup = "";
            this.btnInventoryBill.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnInventoryBill.RectWidth = 1;
            this.btnInventoryBill.Size = new System.Drawing.Size(222, 181);
            this.btnInventoryBill.TabIndex = 8;
            this.btnInventoryBill.TabStop = false;
            this.btnInventoryBill.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.btnInventoryBill.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnInventoryBill.TipsForeColor = System.Drawing.Color.White;
            this.btnInventoryBill.TipsText = "";
            // 
            // btnPALBill
            // 
            this.btnPALBill.BackColor = System.Drawing.Color.Transparent;
            this.btnPALBill.BackgroundImage = global::Properties.Resources.img_pal;
            this.btnPALBill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPALBill.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPALBill.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPALBill.BtnForeColor = System.Drawing.Color.White;
            this.btnPALBill.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Customize;
            this.btnPALBill.BtnText = "\r\n\r\n\r\n\r\n损溢单";
            this.btnPALBill.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnPALBill.ConerRadius = 24;
            this.btnPALBill.CtlName = null;
            this.btnPALBill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPALBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPALBill.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnPALBill.ImgBtn_TransFillColor = false;
            this.btnPALBill.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPALBill.IsAllowCheckd = false;
            this.btnPALBill.IsAllowShowRect = true;
            this.btnPALBill.IsChecked = false;
            this.btnPALBill.IsChecked_Tips = false;
            this.btnPALBill.IsClickCancel = true;
            this.btnPALBill.IsRadioButton = false;
            this.btnPALBill.IsRadius = true;
            this.btnPALBill.IsShowRect = false;
            this.btnPALBill.IsShowTips = false;
            this.btnPALBill.IsThemeButton = true;
            this.btnPALBill.Location = new System.Drawing.Point(747, 53);
            this.btnPALBill.Margin = new System.Windows.Forms.Padding(8);
            this.btnPALBill.Name = "btnPALBill";
            this.btnPALBill.RadioButtonGroup = "";
            this.btnPALBill.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnPALBill.RectWidth = 1;
            this.btnPALBill.Size = new System.Drawing.Size(224, 181);
            this.btnPALBill.TabIndex = 14;
            this.btnPALBill.TabStop = false;
            this.btnPALBill.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.btnPALBill.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPALBill.TipsForeColor = System.Drawing.Color.White;
            this.btnPALBill.TipsText = "";
            // 
            // btnOutStorageBill
            // 
            this.btnOutStorageBill.BackColor = System.Drawing.Color.Transparent;
            this.btnOutStorageBill.BackgroundImage = global::Properties.Resources.img_out_storage;
            this.btnOutStorageBill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnOutStorageBill.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnOutStorageBill.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOutStorageBill.BtnForeColor = System.Drawing.Color.White;
            this.btnOutStorageBill.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Customize;
            this.btnOutStorageBill.BtnText = "\r\n\r\n\r\n\r\n配送出库单";
            this.btnOutStorageBill.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnOutStorageBill.ConerRadius = 24;
            this.btnOutStorageBill.CtlName = null;
            this.btnOutStorageBill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOutStorageBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOutStorageBill.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnOutStorageBill.ImgBtn_TransFillColor = false;
            this.btnOutStorageBill.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnOutStorageBill.IsAllowCheckd = false;
            this.btnOutStorageBill.IsAllowShowRect = true;
            this.btnOutStorageBill.IsChecked = false;
            this.btnOutStorageBill.IsChecked_Tips = false;
            this.btnOutStorageBill.IsClickCancel = true;
            this.btnOutStorageBill.IsRadioButton = false;
            this.btnOutStorageBill.IsRadius = true;
            this.btnOutStorageBill.IsShowRect = false;
            this.btnOutStorageBill.IsShowTips = false;
            this.btnOutStorageBill.IsThemeButton = true;
            this.btnOutStorageBill.Location = new System.Drawing.Point(747, 250);
            this.btnOutStorageBill.Margin = new System.Windows.Forms.Padding(8);
            this.btnOutStorageBill.Name = "btnOutStorageBill";
            this.btnOutStorageBill.RadioButtonGroup = "";
            this.btnOutStorageBill.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnOutStorageBill.RectWidth = 1;
            this.btnOutStorageBill.Size = new System.Drawing.Size(224, 181);
            this.btnOutStorageBill.TabIndex = 17;
            this.btnOutStorageBill.TabStop = false;
            this.btnOutStorageBill.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
            this.btnOutStorageBill.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnOutStorageBill.TipsForeColor = System.Drawing.Color.White;
            this.btnOutStorageBill.TipsText = "";
            // 
            // UCStockMenuIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCStockMenuIndex";
            this.Size = new System.Drawing.Size(1024, 768);
            this.pnlBody.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private belbebex.pos.ui.UserControls.BtnEx btnReturnGoodsBill;
        private belbebex.pos.ui.UserControls.BtnEx btnPurchaseGoodsBill;
        private belbebex.pos.ui.UserControls.BtnEx btnYHBill;
        private belbebex.pos.ui.UserControls.BtnEx btnInStorageBill;
        private belbebex.pos.ui.UserControls.BtnEx btnInventoryBill;
        private belbebex.pos.ui.UserControls.BtnEx btnPALBill;
        private belbebex.pos.ui.UserControls.BtnEx btnStockSearch;
        private belbebex.pos.ui.UserControls.BtnEx btnOutStorageBill;
    }
}
