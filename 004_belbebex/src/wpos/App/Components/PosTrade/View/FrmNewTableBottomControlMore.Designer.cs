namespace belbebex.wpos.App.Components.PosTrade.View
{
    partial class FrmNewTableBottomControlMore
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 收银界面的 中间控制条的更多
        /// </summary>
        public belbebex.pos.ui.UserControls.BtnEx btnInstructor;
        public belbebex.pos.ui.UserControls.BtnEx btnSingleRemarks;
        public belbebex.pos.ui.UserControls.BtnEx btnOpenMeonyBox;
        public belbebex.pos.ui.UserControls.BtnEx btnReturnGoods;
        public belbebex.pos.ui.UserControls.BtnEx btnSupplement;
        public belbebex.pos.ui.UserControls.BtnEx btnAuthorize;
        public belbebex.pos.ui.UserControls.BtnEx btnSpecification;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public belbebex.pos.ui.UserControls.BtnEx btnDiscount;
        public belbebex.pos.ui.UserControls.BtnEx btnweigh;
        public belbebex.pos.ui.UserControls.BtnEx btnChangeNumber;
        public belbebex.pos.ui.UserControls.BtnEx btnChangePrice;
        public belbebex.pos.ui.UserControls.BtnEx btnPrintPreLs;
        public belbebex.pos.ui.UserControls.BtnEx btnAreaQryStock;
        public belbebex.pos.ui.UserControls.BtnEx btnTGCheck;
        public belbebex.pos.ui.UserControls.BtnEx btnHandWeight;
        public belbebex.pos.ui.UserControls.BtnEx btnTransferDishes;
        public belbebex.pos.ui.UserControls.BtnEx btnMZKQry;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (System.Windows.Forms.Control c in tableLayoutPanel1.Controls)
                {
                    c.Dispose();
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewTableBottomControlMore));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnTransferDishes = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnHandWeight = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnTGCheck = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnAreaQryStock = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnPrintPreLs = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnChangePrice = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnDiscount = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSpecification = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnAuthorize = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSupplement = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnReturnGoods = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnOpenMeonyBox = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSingleRemarks = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnInstructor = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnweigh = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnChangeNumber = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnMZKQry = new belbebex.pos.ui.UserControls.BtnEx();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.btnMZKQry, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.btnTransferDishes, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.btnHandWeight, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.btnTGCheck, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.btnAreaQryStock, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.btnPrintPreLs, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnChangePrice, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.btnDiscount, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnSpecification, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnAuthorize, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnSupplement, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnReturnGoods, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnOpenMeonyBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSingleRemarks, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnInstructor, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnweigh, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnChangeNumber, 1, 6);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10, 18, 10, 18);
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(250, 686);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // btnTransferDishes
            // 
            this.btnTransferDishes.BackColor = System.Drawing.Color.Transparent;
            this.btnTransferDishes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTransferDishes.BackgroundImage")));
            this.btnTransferDishes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTransferDishes.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnTransferDishes.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnTransferDishes.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnTransferDishes.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnTransferDishes.BtnText = "转菜";
            this.btnTransferDishes.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnTransferDishes.ConerRadius = 15;
            this.btnTransferDishes.CtlName = null;
            this.btnTransferDishes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTransferDishes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTransferDishes.FillColor = System.Drawing.Color.Transparent;
            this.btnTransferDishes.ImgBtn_TransFillColor = true;
            this.btnTransferDishes.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTransferDishes.IsAllowCheckd = false;
            this.btnTransferDishes.IsAllowShowRect = true;
            this.btnTransferDishes.IsChecked = false;
            this.btnTransferDishes.IsChecked_Tips = false;
            this.btnTransferDishes.IsClickCancel = true;
            this.btnTransferDishes.IsRadioButton = false;
            this.btnTransferDishes.IsRadius = true;
            this.btnTransferDishes.IsShowRect = false;
            this.btnTransferDishes.IsShowTips = false;
            this.btnTransferDishes.IsThemeButton = true;
            this.btnTransferDishes.Location = new System.Drawing.Point(130, 534);
            this.btnTransferDishes.Margin = new System.Windows.Forms.Padding(5);
            this.btnTransferDishes.Name = "btnTransferDishes";
            this.btnTransferDishes.RadioButtonGroup = "";
            this.btnTransferDishes.RectColor = System.Drawing.Color.Transparent;
            this.btnTransferDishes.RectWidth = 1;
            this.btnTransferDishes.Size = new System.Drawing.Size(105, 63);
            this.btnTransferDishes.TabIndex = 16;
            this.btnTransferDishes.TabStop = false;
            this.btnTransferDishes.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
            this.btnTransferDishes.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnTransferDishes.TipsForeColor = System.Drawing.Color.White;
            this.btnTransferDishes.TipsText = "";
            // 
            // btnHandWeight
            // 
            this.btnHandWeight.BackColor = System.Drawing.Color.Transparent;
            this.btnHandWeight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnHandWeight.BackgroundImage")));
            this.btnHandWeight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHandWeight.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnHandWeight.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnHandWeight.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnHandWeight.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnHandWeight.BtnText = "手工取重";
            this.btnHandWeight.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnHandWeight.ConerRadius = 15;
            this.btnHandWeight.CtlName = null;
            this.btnHandWeight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHandWeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHandWeight.FillColor = System.Drawing.Color.Transparent;
            this.btnHandWeight.ImgBtn_TransFillColor = true;
            this.btnHandWeight.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHandWeight.IsAllowCheckd = false;
            this.btnHandWeight.IsAllowShowRect = true;
            this.btnHandWeight.IsChecked = false;
            this.btnHandWeight.IsChecked_Tips = false;
            this.btnHandWeight.IsClickCancel = true;
            this.btnHandWeight.IsRadioButton = false;
            this.btnHandWeight.IsRadius = true;
            this.btnHandWeight.IsShowRect = false;
            this.btnHandWeight.IsShowTips = false;
            this.btnHandWeight.IsThemeButton = true;
            this.btnHandWeight.Location = new System.Drawing.Point(15, 534);
            this.btnHandWeight.Margin = new System.Windows.Forms.Padding(5);
            this.btnHandWeight.Name = "btnHandWeight";
            this.btnHandWeight.RadioButtonGroup = "";
            this.btnHandWeight.RectColor = System.Drawing.Color.Transparent;
            this.btnHandWeight.RectWidth = 1;
            this.btnHandWeight.Size = new System.Drawing.Size(105, 63);
            this.btnHandWeight.TabIndex = 15;
            this.btnHandWeight.TabStop = false;
            this.btnHandWeight.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
            this.btnHandWeight.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnHandWeight.TipsForeColor = System.Drawing.Color.White;
            this.btnHandWeight.TipsText = "";
            // 
            // btnTGCheck
            // 
            this.btnTGCheck.BackColor = System.Drawing.Color.Transparent;
            this.btnTGCheck.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTGCheck.BackgroundImage")));
            this.btnTGCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTGCheck.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnTGCheck.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnTGCheck.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnTGCheck.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnTGCheck.BtnText = "团购前置核销";
            this.btnTGCheck.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnTGCheck.ConerRadius = 15;
            this.btnTGCheck.CtlName = "TGCheck";
            this.btnTGCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTGCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTGCheck.FillColor = System.Drawing.Color.Transparent;
            this.btnTGCheck.ImgBtn_TransFillColor = true;
            this.btnTGCheck.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTGCheck.IsAllowCheckd = false;
            this.btnTGCheck.IsAllowShowRect = true;
            this.btnTGCheck.IsChecked = false;
            this.btnTGCheck.IsChecked_Tips = false;
            this.btnTGCheck.IsClickCancel = true;
            this.btnTGCheck.IsRadioButton = false;
            this.btnTGCheck.IsRadius = true;
            this.btnTGCheck.IsShowRect = false;
            this.btnTGCheck.IsShowTips = false;
            this.btnTGCheck.IsThemeButton = true;
            this.btnTGCheck.Location = new System.Drawing.Point(130, 388);
            this.btnTGCheck.Margin = new System.Windows.Forms.Padding(5);
            this.btnTGCheck.Name = "btnTGCheck";
            this.btnTGCheck.RadioButtonGroup = "";
            this.btnTGCheck.RectColor = System.Drawing.Color.Transparent;
            this.btnTGCheck.RectWidth = 1;
            this.btnTGCheck.Size = new System.Drawing.Size(105, 63);
            this.btnTGCheck.TabIndex = 12;
            this.btnTGCheck.TabStop = false;
            this.btnTGCheck.Tag = " ";
            this.btnTGCheck.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
            this.btnTGCheck.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnTGCheck.TipsForeColor = System.Drawing.Color.White;
            this.btnTGCheck.TipsText = "";
            // 
            // btnAreaQryStock
            // 
            this.btnAreaQryStock.BackColor = System.Drawing.Color.Transparent;
            this.btnAreaQryStock.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAreaQryStock.BackgroundImage")));
            this.btnAreaQryStock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAreaQryStock.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAreaQryStock.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnAreaQryStock.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnAreaQryStock.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnAreaQryStock.BtnText = "同区域商品库存";
            this.btnAreaQryStock.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnAreaQryStock.ConerRadius = 15;
            this.btnAreaQryStock.CtlName = "AreaQryStock";
            this.btnAreaQryStock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAreaQryStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAreaQryStock.FillColor = System.Drawing.Color.Transparent;
            this.btnAreaQryStock.ImgBtn_TransFillColor = true;
            this.btnAreaQryStock.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAreaQryStock.IsAllowCheckd = false;
            this.btnAreaQryStock.IsAllowShowRect = true;
            this.btnAreaQryStock.IsChecked = false;
            this.btnAreaQryStock.IsChecked_Tips = false;
            this.btnAreaQryStock.IsClickCancel = true;
            this.btnAreaQryStock.IsRadioButton = false;
            this.btnAreaQryStock.IsRadius = true;
            this.btnAreaQryStock.IsShowRect = false;
            this.btnAreaQryStock.IsShowTips = false;
            this.btnAreaQryStock.IsThemeButton = true;
            this.btnAreaQryStock.Location = new System.Drawing.Point(15, 388);
            this.btnAreaQryStock.Margin = new System.Windows.Forms.Padding(5);
            this.btnAreaQryStock.Name = "btnAreaQryStock";
            this.btnAreaQryStock.RadioButtonGroup = "";
            this.btnAreaQryStock.RectColor = System.Drawing.Color.Transparent;
            this.btnAreaQryStock.RectWidth = 1;
            this.btnAreaQryStock.Size = new System.Drawing.Size(105, 63);
            this.btnAreaQryStock.TabIndex = 11;
            this.btnAreaQryStock.TabStop = false;
            this.btnAreaQryStock.Tag = " ";
            this.btnAreaQryStock.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
            this.btnAreaQryStock.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAreaQryStock.TipsForeColor = System.Drawing.Color.White;
            this.btnAreaQryStock.TipsText = "";
            // 
            // btnPrintPreLs
            // 
            this.btnPrintPreLs.BackColor = System.Drawing.Color.Transparent;
            this.btnPrintPreLs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrintPreLs.BackgroundImage")));
            this.btnPrintPreLs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrintPreLs.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPrintPreLs.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnPrintPreLs.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnPrintPreLs.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnPrintPreLs.BtnText = "打印上一单";
            this.btnPrintPreLs.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnPrintPreLs.ConerRadius = 15;
            this.btnPrintPreLs.CtlName = "LastPrint";
            this.btnPrintPreLs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintPreLs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrintPreLs.FillColor = System.Drawing.Color.Transparent;
            this.btnPrintPreLs.ImgBtn_TransFillColor = true;
            this.btnPrintPreLs.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrintPreLs.IsAllowCheckd = false;
            this.btnPrintPreLs.IsAllowShowRect = true;
            this.btnPrintPreLs.IsChecked = false;
            this.btnPrintPreLs.IsChecked_Tips = false;
            this.btnPrintPreLs.IsClickCancel = true;
            this.btnPrintPreLs.IsRadioButton = false;
            this.btnPrintPreLs.IsRadius = true;
            this.btnPrintPreLs.IsShowRect = false;
            this.btnPrintPreLs.IsShowTips = false;
            this.btnPrintPreLs.IsThemeButton = true;
            this.btnPrintPreLs.Location = new System.Drawing.Point(130, 315);
            this.btnPrintPreLs.Margin = new System.Windows.Forms.Padding(5);
            this.btnPrintPreLs.Name = "btnPrintPreLs";
            this.btnPrintPreLs.RadioButtonGroup = "";
            this.btnPrintPreLs.RectColor = System.Drawing.Color.Transparent;
            this.btnPrintPreLs.RectWidth = 1;
            this.btnPrintPreLs.Size = new System.Drawing.Size(105, 63);
            this.btnPrintPreLs.TabIndex = 10;
            this.btnPrintPreLs.TabStop = false;
            this.btnPrintPreLs.Tag = " ";
            this.btnPrintPreLs.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
            this.btnPrintPreLs.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPrintPreLs.TipsForeColor = System.Drawing.Color.White;
            this.btnPrintPreLs.TipsText = "";
            // 
            // btnChangePrice
            // 
            this.btnChangePrice.BackColor = System.Drawing.Color.Transparent;
            this.btnChangePrice.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChangePrice.BackgroundImage")));
            this.btnChangePrice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangePrice.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChangePrice.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnChangePrice.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnChangePrice.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnChangePrice.BtnText = "改价";
            this.btnChangePrice.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnChangePrice.ConerRadius = 15;
            this.btnChangePrice.CtlName = "gaijia";
            this.btnChangePrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChangePrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnChangePrice.FillColor = System.Drawing.Color.Transparent;
            this.btnChangePrice.ImgBtn_TransFillColor = true;
            this.btnChangePrice.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangePrice.IsAllowCheckd = false;
            this.btnChangePrice.IsAllowShowRect = true;
            this.btnChangePrice.IsChecked = false;
            this.btnChangePrice.IsChecked_Tips = false;
            this.btnChangePrice.IsClickCancel = true;
            this.btnChangePrice.IsRadioButton = false;
            this.btnChangePrice.IsRadius = true;
            this.btnChangePrice.IsShowRect = false;
            this.btnChangePrice.IsShowTips = false;
            this.btnChangePrice.IsThemeButton = true;
            this.btnChangePrice.Location = new System.Drawing.Point(15, 461);
            this.btnChangePrice.Margin = new System.Windows.Forms.Padding(5);
            this.btnChangePrice.Name = "btnChangePrice";
            this.btnChangePrice.RadioButtonGroup = "";
            this.btnChangePrice.RectColor = System.Drawing.Color.Transparent;
            this.btnChangePrice.RectWidth = 1;
            this.btnChangePrice.Size = new System.Drawing.Size(105, 63);
            this.btnChangePrice.TabIndex = 13;
            this.btnChangePrice.TabStop = false;
            this.btnChangePrice.Tag = " ";
            this.btnChangePrice.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
            this.btnChangePrice.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChangePrice.TipsForeColor = System.Drawing.Color.White;
            this.btnChangePrice.TipsText = "";
            // 
            // btnDiscount
            // 
            this.btnDiscount.BackColor = System.Drawing.Color.Transparent;
            this.btnDiscount.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDiscount.BackgroundImage")));
            this.btnDiscount.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDiscount.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnDiscount.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDiscount.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnDiscount.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnDiscount.BtnText = "折扣";
            this.btnDiscount.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnDiscount.ConerRadius = 15;
            this.btnDiscount.CtlName = "danpinzhekou";
            this.btnDiscount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDiscount.FillColor = System.Drawing.Color.Transparent;
            this.btnDiscount.ImgBtn_TransFillColor = true;
            this.btnDiscount.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDiscount.IsAllowCheckd = false;
            this.btnDiscount.IsAllowShowRect = true;
            this.btnDiscount.IsChecked = false;
            this.btnDiscount.IsChecked_Tips = false;
            this.btnDiscount.IsClickCancel = true;
            this.btnDiscount.IsRadioButton = false;
            this.btnDiscount.IsRadius = true;
            this.btnDiscount.IsShowRect = false;
            this.btnDiscount.IsShowTips = false;
            this.btnDiscount.IsThemeButton = true;
            this.btnDiscount.Location = new System.Drawing.Point(15, 315);
            this.btnDiscount.Margin = new System.Windows.Forms.Padding(5);
            this.btnDiscount.Name = "btnDiscount";
            this.btnDiscount.RadioButtonGroup = "";
            this.btnDiscount.RectColor = System.Drawing.Color.Transparent;
            this.btnDiscount.RectWidth = 1;
            this.btnDiscount.Size = new System.Drawing.Size(105, 63);
            this.btnDiscount.TabIndex = 9;
            this.btnDiscount.TabStop = false;
            this.btnDiscount.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
            this.btnDiscount.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnDiscount.TipsForeColor = System.Drawing.Color.White;
            this.btnDiscount.TipsText = "";
            // 
            // btnSpecification
            // 
            this.btnSpecification.BackColor = System.Drawing.Color.Transparent;
            this.btnSpecification.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSpecification.BackgroundImage")));
            this.btnSpecification.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSpecification.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSpecification.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSpecification.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnSpecification.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSpecification.BtnText = "规格";
            this.btnSpecification.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnSpecification.ConerRadius = 15;
            this.btnSpecification.CtlName = null;
            this.btnSpecification.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSpecification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSpecification.FillColor = System.Drawing.Color.Transparent;
            this.btnSpecification.ImgBtn_TransFillColor = true;
            this.btnSpecification.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSpecification.IsAllowCheckd = false;
            this.btnSpecification.IsAllowShowRect = true;
            this.btnSpecification.IsChecked = false;
            this.btnSpecification.IsChecked_Tips = false;
            this.btnSpecification.IsClickCancel = true;
            this.btnSpecification.IsRadioButton = false;
            this.btnSpecification.IsRadius = true;
            this.btnSpecification.IsShowRect = false;
            this.btnSpecification.IsShowTips = false;
            this.btnSpecification.IsThemeButton = true;
            this.btnSpecification.Location = new System.Drawing.Point(130, 242);
            this.btnSpecification.Margin = new System.Windows.Forms.Padding(5);
            this.btnSpecification.Name = "btnSpecification";
            this.btnSpecification.RadioButtonGroup = "";
            this.btnSpecification.RectColor = System.Drawing.Color.Transparent;
            this.btnSpecification.RectWidth = 1;
            this.btnSpecification.Size = new System.Drawing.Size(105, 63);
            this.btnSpecification.TabIndex = 8;
            this.btnSpecification.TabStop = false;
            this.btnSpecification.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
            this.btnSpecification.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSpecification.TipsForeColor = System.Drawing.Color.White;
            this.btnSpecification.TipsText = "";
            // 
            // btnAuthorize
            // 
            this.btnAuthorize.BackColor = System.Drawing.Color.Transparent;
            this.btnAuthorize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAuthorize.BackgroundImage")));
            this.btnAuthorize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAuthorize.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAuthorize.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAuthorize.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnAuthorize.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnAuthorize.BtnText = "授权";
            this.btnAuthorize.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnAuthorize.ConerRadius = 15;
            this.btnAuthorize.CtlName = null;
            this.btnAuthorize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAuthorize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAuthorize.FillColor = System.Drawing.Color.Transparent;
            this.btnAuthorize.ImgBtn_TransFillColor = true;
            this.btnAuthorize.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAuthorize.IsAllowCheckd = false;
            this.btnAuthorize.IsAllowShowRect = true;
            this.btnAuthorize.IsChecked = false;
            this.btnAuthorize.IsChecked_Tips = false;
            this.btnAuthorize.IsClickCancel = true;
            this.btnAuthorize.IsRadioButton = false;
            this.btnAuthorize.IsRadius = true;
            this.btnAuthorize.IsShowRect = false;
            this.btnAuthorize.IsShowTips = false;
            this.btnAuthorize.IsThemeButton = true;
            this.btnAuthorize.Location = new System.Drawing.Point(15, 242);
            this.btnAuthorize.Margin = new System.Windows.Forms.Padding(5);
            this.btnAuthorize.Name = "btnAuthorize";
            this.btnAuthorize.RadioButtonGroup = "";
            this.btnAuthorize.RectColor = System.Drawing.Color.Transparent;
            this.btnAuthorize.RectWidth = 1;
            this.btnAuthorize.Size = new System.Drawing.Size(105, 63);
            this.btnAuthorize.TabIndex = 7;
            this.btnAuthorize.TabStop = false;
            this.btnAuthorize.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
            this.btnAuthorize.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAuthorize.TipsForeColor = System.Drawing.Color.White;
            this.btnAuthorize.TipsText = "";
            // 
            // btnSupplement
            // 
            this.btnSupplement.BackColor = System.Drawing.Color.Transparent;
            this.btnSupplement.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSupplement.BackgroundImage")));
            this.btnSupplement.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSupplement.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSupplement.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSupplement.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnSupplement.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSupplement.BtnText = "补录";
            this.btnSupplement.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnSupplement.ConerRadius = 15;
            this.btnSupplement.CtlName = null;
            this.btnSupplement.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSupplement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSupplement.FillColor = System.Drawing.Color.Transparent;
            this.btnSupplement.ImgBtn_TransFillColor = true;
            this.btnSupplement.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSupplement.IsAllowCheckd = false;
            this.btnSupplement.IsAllowShowRect = true;
            this.btnSupplement.IsChecked = false;
            this.btnSupplement.IsChecked_Tips = false;
            this.btnSupplement.IsClickCancel = true;
            this.btnSupplement.IsRadioButton = false;
            this.btnSupplement.IsRadius = true;
            this.btnSupplement.IsShowRect = false;
            this.btnSupplement.IsShowTips = false;
            this.btnSupplement.IsThemeButton = true;
            this.btnSupplement.Location = new System.Drawing.Point(15, 169);
            this.btnSupplement.Margin = new System.Windows.Forms.Padding(5);
            this.btnSupplement.Name = "btnSupplement";
            this.btnSupplement.RadioButtonGroup = "";
            this.btnSupplement.RectColor = System.Drawing.Color.Transparent;
            this.btnSupplement.RectWidth = 1;
            this.btnSupplement.Size = new System.Drawing.Size(105, 63);
            this.btnSupplement.TabIndex = 5;
            this.btnSupplement.TabStop = false;
            this.btnSupplement.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
            this.btnSupplement.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSupplement.TipsForeColor = System.Drawing.Color.White;
            this.btnSupplement.TipsText = "";
            // 
            // btnReturnGoods
            // 
            this.btnReturnGoods.BackColor = System.Drawing.Color.Transparent;
            this.btnReturnGoods.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReturnGoods.BackgroundImage")));
            this.btnReturnGoods.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReturnGoods.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnReturnGoods.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReturnGoods.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnReturnGoods.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnReturnGoods.BtnText = "退货";
            this.btnReturnGoods.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnReturnGoods.ConerRadius = 15;
            this.btnReturnGoods.CtlName = "tuihuo";
            this.btnReturnGoods.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReturnGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReturnGoods.FillColor = System.Drawing.Color.Transparent;
            this.btnReturnGoods.ImgBtn_TransFillColor = true;
            this.btnReturnGoods.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReturnGoods.IsAllowCheckd = false;
            this.btnReturnGoods.IsAllowShowRect = true;
            this.btnReturnGoods.IsChecked = false;
            this.btnReturnGoods.IsChecked_Tips = false;
            this.btnReturnGoods.IsClickCancel = true;
            this.btnReturnGoods.IsRadioButton = false;
            this.btnReturnGoods.IsRadius = true;
            this.btnReturnGoods.IsShowRect = false;
            this.btnReturnGoods.IsShowTips = false;
            this.btnReturnGoods.IsThemeButton = true;
            this.btnReturnGoods.Location = new System.Drawing.Point(15, 23);
            this.btnReturnGoods.Margin = new System.Windows.Forms.Padding(5);
            this.btnReturnGoods.Name = "btnReturnGoods";
            this.btnReturnGoods.RadioButtonGroup = "";
            this.btnReturnGoods.RectColor = System.Drawing.Color.Transparent;
            this.btnReturnGoods.RectWidth = 1;
            this.btnReturnGoods.Size = new System.Drawing.Size(105, 63);
            this.btnReturnGoods.TabIndex = 1;
            this.btnReturnGoods.TabStop = false;
            this.btnReturnGoods.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
            this.btnReturnGoods.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnReturnGoods.TipsForeColor = System.Drawing.Color.White;
            this.btnReturnGoods.TipsText = "";
            // 
            // btnOpenMeonyBox
            // 
            this.btnOpenMeonyBox.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenMeonyBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOpenMeonyBox.BackgroundImage")));
            this.btnOpenMeonyBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOpenMeonyBox.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnOpenMeonyBox.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOpenMeonyBox.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnOpenMeonyBox.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnOpenMeonyBox.BtnText = "开钱箱";
            this.btnOpenMeonyBox.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnOpenMeonyBox.ConerRadius = 15;
            this.btnOpenMeonyBox.CtlName = "kaiqianxiang";
            this.btnOpenMeonyBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenMeonyBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOpenMeonyBox.FillColor = System.Drawing.Color.Transparent;
            this.btnOpenMeonyBox.ImgBtn_TransFillColor = true;
            this.btnOpenMeonyBox.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOpenMeonyBox.IsAllowCheckd = false;
            this.btnOpenMeonyBox.IsAllowShowRect = true;
            this.btnOpenMeonyBox.IsChecked = false;
            this.btnOpenMeonyBox.IsChecked_Tips = false;
            this.btnOpenMeonyBox.IsClickCancel = true;
            this.btnOpenMeonyBox.IsRadioButton = false;
            this.btnOpenMeonyBox.IsRadius = true;
            this.btnOpenMeonyBox.IsShowRect = false;
            this.btnOpenMeonyBox.IsShowTips = false;
            this.btnOpenMeonyBox.IsThemeButton = true;
            this.btnOpenMeonyBox.Location = new System.Drawing.Point(130, 23);
            this.btnOpenMeonyBox.Margin = new System.Windows.Forms.Padding(5);
            this.btnOpenMeonyBox.Name = "btnOpenMeonyBox";
            this.btnOpenMeonyBox.RadioButtonGroup = "";
            this.btnOpenMeonyBox.RectColor = System.Drawing.Color.Transparent;
            this.btnOpenMeonyBox.RectWidth = 1;
            this.btnOpenMeonyBox.Size = new System.Drawing.Size(105, 63);
            this.btnOpenMeonyBox.TabIndex = 2;
            this.btnOpenMeonyBox.TabStop = false;
            this.btnOpenMeonyBox.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
            this.btnOpenMeonyBox.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnOpenMeonyBox.TipsForeColor = System.Drawing.Color.White;
            this.btnOpenMeonyBox.TipsText = "";
            // 
            // btnSingleRemarks
            // 
            this.btnSingleRemarks.BackColor = System.Drawing.Color.Transparent;
            this.btnSingleRemarks.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSingleRemarks.BackgroundImage")));
            this.btnSingleRemarks.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSingleRemarks.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSingleRemarks.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSingleRemarks.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnSingleRemarks.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSingleRemarks.BtnText = "口味";
            this.btnSingleRemarks.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnSingleRemarks.ConerRadius = 15;
            this.btnSingleRemarks.CtlName = null;
            this.btnSingleRemarks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSingleRemarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSingleRemarks.FillColor = System.Drawing.Color.Transparent;
            this.btnSingleRemarks.ImgBtn_TransFillColor = true;
            this.btnSingleRemarks.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSingleRemarks.IsAllowCheckd = false;
            this.btnSingleRemarks.IsAllowShowRect = true;
            this.btnSingleRemarks.IsChecked = false;
            this.btnSingleRemarks.IsChecked_Tips = false;
            this.btnSingleRemarks.IsClickCancel = true;
            this.btnSingleRemarks.IsRadioButton = false;
            this.btnSingleRemarks.IsRadius = true;
            this.btnSingleRemarks.IsShowRect = false;
            this.btnSingleRemarks.IsShowTips = false;
            this.btnSingleRemarks.IsThemeButton = true;
            this.btnSingleRemarks.Location = new System.Drawing.Point(15, 96);
            this.btnSingleRemarks.Margin = new System.Windows.Forms.Padding(5);
            this.btnSingleRemarks.Name = "btnSingleRemarks";
            this.btnSingleRemarks.RadioButtonGroup = "";
            this.btnSingleRemarks.RectColor = System.Drawing.Color.Transparent;
            this.btnSingleRemarks.RectWidth = 1;
            this.btnSingleRemarks.Size = new System.Drawing.Size(105, 63);
            this.btnSingleRemarks.TabIndex = 3;
            this.btnSingleRemarks.TabStop = false;
            this.btnSingleRemarks.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
            this.btnSingleRemarks.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSingleRemarks.TipsForeColor = System.Drawing.Color.White;
            this.btnSingleRemarks.TipsText = "";
            // 
            // btnInstructor
            // 
            this.btnInstructor.BackColor = System.Drawing.Color.Transparent;
            this.btnInstructor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnInstructor.BackgroundImage")));
            this.btnInstructor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnInstructor.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnInstructor.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInstructor.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnInstructor.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnInstructor.BtnText = "导购员";
            this.btnInstructor.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnInstructor.ConerRadius = 15;
            this.btnInstructor.CtlName = null;
            this.btnInstructor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInstructor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnInstructor.FillColor = System.Drawing.Color.Transparent;
            this.btnInstructor.ImgBtn_TransFillColor = true;
            this.btnInstructor.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnInstructor.IsAllowCheckd = false;
            this.btnInstructor.IsAllowShowRect = true;
            this.btnInstructor.IsChecked = false;
            this.btnInstructor.IsChecked_Tips = false;
            this.btnInstructor.IsClickCancel = true;
            this.btnInstructor.IsRadioButton = false;
            this.btnInstructor.IsRadius = true;
            this.btnInstructor.IsShowRect = false;
            this.btnInstructor.IsShowTips = false;
            this.btnInstructor.IsThemeButton = true;
            this.btnInstructor.Location = new System.Drawing.Point(130, 96);
            this.btnInstructor.Margin = new System.Windows.Forms.Padding(5);
            this.btnInstructor.Name = "btnInstructor";
            this.btnInstructor.RadioButtonGroup = "";
            this.btnInstructor.RectColor = System.Drawing.Color.Transparent;
            this.btnInstructor.RectWidth = 1;
            this.btnInstructor.Size = new System.Drawing.Size(105, 63);
            this.btnInstructor.TabIndex = 4;
            this.btnInstructor.TabStop = false;
            this.btnInstructor.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
            this.btnInstructor.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnInstructor.TipsForeColor = System.Drawing.Color.White;
            this.btnInstructor.TipsText = "";
            // 
            // btnweigh
            // 
            this.btnweigh.BackColor = System.Drawing.Color.Transparent;
            this.btnweigh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnweigh.BackgroundImage")));
            this.btnweigh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnweigh.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnweigh.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnweigh.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnweigh.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnweigh.BtnText = "自动取重";
            this.btnweigh.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnweigh.ConerRadius = 15;
            this.btnweigh.CtlName = null;
            this.btnweigh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnweigh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnweigh.FillColor = System.Drawing.Color.Transparent;
            this.btnweigh.ImgBtn_TransFillColor = true;
            this.btnweigh.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnweigh.IsAllowCheckd = false;
            this.btnweigh.IsAllowShowRect = true;
            this.btnweigh.IsChecked = false;
            this.btnweigh.IsChecked_Tips = false;
            this.btnweigh.IsClickCancel = true;
            this.btnweigh.IsRadioButton = false;
            this.btnweigh.IsRadius = true;
            this.btnweigh.IsShowRect = false;
            this.btnweigh.IsShowTips = false;
            this.btnweigh.IsThemeButton = true;
            this.btnweigh.Location = new System.Drawing.Point(130, 169);
            this.btnweigh.Margin = new System.Windows.Forms.Padding(5);
            this.btnweigh.Name = "btnweigh";
            this.btnweigh.RadioButtonGroup = "";
            this.btnweigh.RectColor = System.Drawing.Color.Transparent;
            this.btnweigh.RectWidth = 1;
            this.btnweigh.Size = new System.Drawing.Size(105, 63);
            this.btnweigh.TabIndex = 6;
            this.btnweigh.TabStop = false;
            this.btnweigh.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
            this.btnweigh.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnweigh.TipsForeColor = System.Drawing.Color.White;
            this.btnweigh.TipsText = "";
            // 
            // btnChangeNumber
            // 
            this.btnChangeNumber.BackColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChangeNumber.BackgroundImage")));
            this.btnChangeNumber.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangeNumber.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnChangeNumber.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnChangeNumber.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnChangeNumber.BtnText = "改数";
            this.btnChangeNumber.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnChangeNumber.ConerRadius = 15;
            this.btnChangeNumber.CtlName = "luruxiugaishuliang";
            this.btnChangeNumber.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChangeNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnChangeNumber.FillColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.ImgBtn_TransFillColor = true;
            this.btnChangeNumber.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangeNumber.IsAllowCheckd = false;
            this.btnChangeNumber.IsAllowShowRect = true;
            this.btnChangeNumber.IsChecked = false;
            this.btnChangeNumber.IsChecked_Tips = false;
            this.btnChangeNumber.IsClickCancel = true;
            this.btnChangeNumber.IsRadioButton = false;
            this.btnChangeNumber.IsRadius = true;
            this.btnChangeNumber.IsShowRect = false;
            this.btnChangeNumber.IsShowTips = false;
            this.btnChangeNumber.IsThemeButton = true;
            this.btnChangeNumber.Location = new System.Drawing.Point(130, 461);
            this.btnChangeNumber.Margin = new System.Windows.Forms.Padding(5);
            this.btnChangeNumber.Name = "btnChangeNumber";
            this.btnChangeNumber.RadioButtonGroup = "";
            this.btnChangeNumber.RectColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.RectWidth = 1;
            this.btnChangeNumber.Size = new System.Drawing.Size(105, 63);
            this.btnChangeNumber.TabIndex = 14;
            this.btnChangeNumber.TabStop = false;
            this.btnChangeNumber.Tag = " ";
            this.btnChangeNumber.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
            this.btnChangeNumber.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.TipsForeColor = System.Drawing.Color.White;
            this.btnChangeNumber.TipsText = "";
            // 
            // btnMZKQry
            // 
            this.btnMZKQry.BackColor = System.Drawing.Color.Transparent;
            this.btnMZKQry.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMZKQry.BackgroundImage")));
            this.btnMZKQry.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMZKQry.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnMZKQry.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnMZKQry.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnMZKQry.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnMZKQry.BtnText = "面值卡余额查询";
            this.btnMZKQry.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnMZKQry.ConerRadius = 15;
            this.btnMZKQry.CtlName = "MZKQry";
            this.btnMZKQry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMZKQry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMZKQry.FillColor = System.Drawing.Color.Transparent;
            this.btnMZKQry.ImgBtn_TransFillColor = true;
            this.btnMZKQry.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMZKQry.IsAllowCheckd = false;
            this.btnMZKQry.IsAllowShowRect = true;
            this.btnMZKQry.IsChecked = false;
            this.btnMZKQry.IsChecked_Tips = false;
            this.btnMZKQry.IsClickCancel = true;
            this.btnMZKQry.IsRadioButton = false;
            this.btnMZKQry.IsRadius = true;
            this.btnMZKQry.IsShowRect = false;
            this.btnMZKQry.IsShowTips = false;
            this.btnMZKQry.IsThemeButton = true;
            this.btnMZKQry.Location = new System.Drawing.Point(15, 607);
            this.btnMZKQry.Margin = new System.Windows.Forms.Padding(5);
            this.btnMZKQry.Name = "btnMZKQry";
            this.btnMZKQry.RadioButtonGroup = "";
            this.btnMZKQry.RectColor = System.Drawing.Color.Transparent;
            this.btnMZKQry.RectWidth = 1;
            this.btnMZKQry.Size = new System.Drawing.Size(105, 56);
            this.btnMZKQry.TabIndex = 17;
            this.btnMZKQry.TabStop = false;
            this.btnMZKQry.ThemeColor = belbebex.pos.ui.ThemeColorEnum.None;
            this.btnMZKQry.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnMZKQry.TipsForeColor = System.Drawing.Color.White;
            this.btnMZKQry.TipsText = "";
            // 
            // FrmNewTableBottomControlMore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(41)))), ((int)(((byte)(57)))));
            this.BackgroundImage = global::belbebex.wpos.App.Properties.Resources.新版更多系统弹窗;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(250, 686);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmNewTableBottomControlMore";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmNewTableBottomControlMore";
            this.Deactivate += new System.EventHandler(this.FrmNewTableBottomControlMore_Deactivate);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
