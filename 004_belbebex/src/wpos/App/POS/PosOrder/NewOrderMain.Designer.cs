namespace belbebex.wpos.App.POS.PosOrder
{
    partial class NewOrderMain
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewOrderMain));
            this.btnChuda = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnGetWebOrder = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnpeisong = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnjujue = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnRefresh = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnAll = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnConfirm = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroLabel1 = new System.Windows.Forms.Label();
            this.txtLookUp = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroPanel1 = new System.Windows.Forms.Panel();
            this.metroPanel2 = new System.Windows.Forms.Panel();
            this.labDiscount = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labAR = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.newPaging1 = new belbebex.wpos.App.Components.PosMember.View.NewPaging();
            this.metroGrid1 = new belbebex.pos.ui.Controls.MetroGrid();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.From = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeliveryState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tabletop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labname = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labaddress = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroGrid2 = new belbebex.pos.ui.Controls.MetroGrid();
            this.GoodName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labPrompt = new System.Windows.Forms.Label();
            this.pnlDelivery = new System.Windows.Forms.Panel();
            this.labDeliveryfee = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.labDeliverTime = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labRemarks = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.panDelivertstaus = new System.Windows.Forms.Panel();
            this.labDeliverystatus = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnlPackage = new System.Windows.Forms.Panel();
            this.labPackage = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.btnBatchCompletion = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnBillWriteOff = new belbebex.pos.ui.UserControls.BtnEx();
            this.labCreateTime = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.pnlTop.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.cbRight.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid2)).BeginInit();
            this.pnlDelivery.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panDelivertstaus.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlPackage.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnBillWriteOff);
            this.pnlTop.Controls.Add(this.btnBatchCompletion);
            this.pnlTop.Controls.Add(this.btnChuda);
            this.pnlTop.Controls.Add(this.btnRefresh);
            this.pnlTop.Controls.Add(this.btnAll);
            this.pnlTop.Controls.Add(this.btnConfirm);
            this.pnlTop.Controls.Add(this.btnGetWebOrder);
            this.pnlTop.Controls.Add(this.btnjujue);
            this.pnlTop.Controls.Add(this.btnpeisong);
            this.pnlTop.Controls.Add(this.txtLookUp);
            this.pnlTop.Controls.Add(this.metroLabel1);
            // 
            // cbBody
            // 
            this.cbBody.Controls.Add(this.metroGrid1);
            this.cbBody.Controls.Add(this.newPaging1);
            this.cbBody.Size = new System.Drawing.Size(524, 640);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Location = new System.Drawing.Point(524, 0);
            this.splitLine_V1.Size = new System.Drawing.Size(10, 640);
            // 
            // cbRight
            // 
            this.cbRight.Controls.Add(this.pnlPackage);
            this.cbRight.Controls.Add(this.panel3);
            this.cbRight.Controls.Add(this.panDelivertstaus);
            this.cbRight.Controls.Add(this.panel1);
            this.cbRight.Controls.Add(this.pnlDelivery);
            this.cbRight.Controls.Add(this.labaddress);
            this.cbRight.Controls.Add(this.labname);
            this.cbRight.Controls.Add(this.metroPanel2);
            this.cbRight.Location = new System.Drawing.Point(534, 0);
            this.cbRight.Size = new System.Drawing.Size(470, 640);
            // 
            // btnChuda
            // 
            this.btnChuda.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChuda.BackColor = System.Drawing.Color.Transparent;
            this.btnChuda.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChuda.BackgroundImage")));
            this.btnChuda.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChuda.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChuda.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChuda.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnChuda.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnChuda.BtnText = "厨打";
            this.btnChuda.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnChuda.ConerRadius = 10;
            this.btnChuda.CtlName = null;
            this.btnChuda.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChuda.FillColor = System.Drawing.Color.Transparent;
            this.btnChuda.ImgBtn_TransFillColor = true;
            this.btnChuda.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChuda.IsAllowCheckd = false;
            this.btnChuda.IsAllowShowRect = true;
            this.btnChuda.IsChecked = false;
            this.btnChuda.IsChecked_Tips = false;
            this.btnChuda.IsClickCancel = true;
            this.btnChuda.IsRadioButton = false;
            this.btnChuda.IsRadius = true;
            this.btnChuda.IsShowRect = false;
            this.btnChuda.IsShowTips = false;
            this.btnChuda.IsThemeButton = true;
            this.btnChuda.Location = new System.Drawing.Point(545, 6);
            this.btnChuda.Name = "btnChuda";
            this.btnChuda.RadioButtonGroup = "";
            this.btnChuda.RectColor = System.Drawing.Color.Transparent;
            this.btnChuda.RectWidth = 1;
            this.btnChuda.Size = new System.Drawing.Size(90, 59);
            this.btnChuda.TabIndex = 13;
            this.btnChuda.TabStop = false;
            this.btnChuda.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnChuda.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChuda.TipsForeColor = System.Drawing.Color.White;
            this.btnChuda.TipsText = "";
            this.btnChuda.Visible = false;
            // 
            // btnGetWebOrder
            // 
            this.btnGetWebOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGetWebOrder.BackColor = System.Drawing.Color.Transparent;
            this.btnGetWebOrder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGetWebOrder.BackgroundImage")));
            this.btnGetWebOrder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGetWebOrder.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnGetWebOrder.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGetWebOrder.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnGetWebOrder.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnGetWebOrder.BtnText = "已开启";
            this.btnGetWebOrder.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnGetWebOrder.ConerRadius = 10;
            this.btnGetWebOrder.CtlName = "JieShouDingDan";
            this.btnGetWebOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGetWebOrder.FillColor = System.Drawing.Color.Transparent;
            this.btnGetWebOrder.ImgBtn_TransFillColor = true;
            this.btnGetWebOrder.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGetWebOrder.IsAllowCheckd = false;
            this.btnGetWebOrder.IsAllowShowRect = true;
            this.btnGetWebOrder.IsChecked = false;
            this.btnGetWebOrder.IsChecked_Tips = false;
            this.btnGetWebOrder.IsClickCancel = true;
            this.btnGetWebOrder.IsRadioButton = false;
            this.btnGetWebOrder.IsRadius = true;
            this.btnGetWebOrder.IsShowRect = false;
            this.btnGetWebOrder.IsShowTips = false;
            this.btnGetWebOrder.IsThemeButton = true;
            this.btnGetWebOrder.Location = new System.Drawing.Point(452, 6);
            this.btnGetWebOrder.Name = "btnGetWebOrder";
            this.btnGetWebOrder.RadioButtonGroup = "";
            this.btnGetWebOrder.RectColor = System.Drawing.Color.Transparent;
            this.btnGetWebOrder.RectWidth = 1;
            this.btnGetWebOrder.Size = new System.Drawing.Size(90, 59);
            this.btnGetWebOrder.TabIndex = 8;
            this.btnGetWebOrder.TabStop = false;
            this.btnGetWebOrder.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnGetWebOrder.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnGetWebOrder.TipsForeColor = System.Drawing.Color.White;
            this.btnGetWebOrder.TipsText = "";
            // 
            // btnpeisong
            // 
            this.btnpeisong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnpeisong.BackColor = System.Drawing.Color.Transparent;
            this.btnpeisong.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnpeisong.BackgroundImage")));
            this.btnpeisong.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnpeisong.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnpeisong.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnpeisong.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnpeisong.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnpeisong.BtnText = "配送";
            this.btnpeisong.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnpeisong.ConerRadius = 10;
            this.btnpeisong.CtlName = null;
            this.btnpeisong.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnpeisong.FillColor = System.Drawing.Color.Transparent;
            this.btnpeisong.ImgBtn_TransFillColor = true;
            this.btnpeisong.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnpeisong.IsAllowCheckd = false;
            this.btnpeisong.IsAllowShowRect = true;
            this.btnpeisong.IsChecked = false;
            this.btnpeisong.IsChecked_Tips = false;
            this.btnpeisong.IsClickCancel = true;
            this.btnpeisong.IsRadioButton = false;
            this.btnpeisong.IsRadius = true;
            this.btnpeisong.IsShowRect = false;
            this.btnpeisong.IsShowTips = false;
            this.btnpeisong.IsThemeButton = true;
            this.btnpeisong.Location = new System.Drawing.Point(912, 7);
            this.btnpeisong.Name = "btnpeisong";
            this.btnpeisong.RadioButtonGroup = "";
            this.btnpeisong.RectColor = System.Drawing.Color.Transparent;
            this.btnpeisong.RectWidth = 1;
            this.btnpeisong.Size = new System.Drawing.Size(90, 59);
            this.btnpeisong.TabIndex = 12;
            this.btnpeisong.TabStop = false;
            this.btnpeisong.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnpeisong.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnpeisong.TipsForeColor = System.Drawing.Color.White;
            this.btnpeisong.TipsText = "";
            // 
            // btnjujue
            // 
            this.btnjujue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnjujue.BackColor = System.Drawing.Color.Transparent;
            this.btnjujue.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnjujue.BackgroundImage")));
            this.btnjujue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnjujue.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnjujue.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnjujue.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnjujue.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnjujue.BtnText = "拒绝";
            this.btnjujue.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnjujue.ConerRadius = 10;
            this.btnjujue.CtlName = null;
            this.btnjujue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnjujue.FillColor = System.Drawing.Color.Transparent;
            this.btnjujue.ImgBtn_TransFillColor = true;
            this.btnjujue.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnjujue.IsAllowCheckd = false;
            this.btnjujue.IsAllowShowRect = true;
            this.btnjujue.IsChecked = false;
            this.btnjujue.IsChecked_Tips = false;
            this.btnjujue.IsClickCancel = true;
            this.btnjujue.IsRadioButton = false;
            this.btnjujue.IsRadius = true;
            this.btnjujue.IsShowRect = false;
            this.btnjujue.IsShowTips = false;
            this.btnjujue.IsThemeButton = true;
            this.btnjujue.Location = new System.Drawing.Point(821, 7);
            this.btnjujue.Name = "btnjujue";
            this.btnjujue.RadioButtonGroup = "";
            this.btnjujue.RectColor = System.Drawing.Color.Transparent;
            this.btnjujue.RectWidth = 1;
            this.btnjujue.Size = new System.Drawing.Size(90, 59);
            this.btnjujue.TabIndex = 11;
            this.btnjujue.TabStop = false;
            this.btnjujue.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnjujue.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnjujue.TipsForeColor = System.Drawing.Color.White;
            this.btnjujue.TipsText = "";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.BackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRefresh.BackgroundImage")));
            this.btnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRefresh.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRefresh.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnRefresh.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnRefresh.BtnText = "刷新";
            this.btnRefresh.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnRefresh.ConerRadius = 10;
            this.btnRefresh.CtlName = "ShuaXin";
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefresh.FillColor = System.Drawing.Color.Transparent;
            this.btnRefresh.ImgBtn_TransFillColor = true;
            this.btnRefresh.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRefresh.IsAllowCheckd = false;
            this.btnRefresh.IsAllowShowRect = true;
            this.btnRefresh.IsChecked = false;
            this.btnRefresh.IsChecked_Tips = false;
            this.btnRefresh.IsClickCancel = true;
            this.btnRefresh.IsRadioButton = false;
            this.btnRefresh.IsRadius = true;
            this.btnRefresh.IsShowRect = false;
            this.btnRefresh.IsShowTips = false;
            this.btnRefresh.IsThemeButton = true;
            this.btnRefresh.Location = new System.Drawing.Point(222, 6);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.RadioButtonGroup = "";
            this.btnRefresh.RectColor = System.Drawing.Color.Transparent;
            this.btnRefresh.RectWidth = 1;
            this.btnRefresh.Size = new System.Drawing.Size(90, 59);
            this.btnRefresh.TabIndex = 10;
            this.btnRefresh.TabStop = false;
            this.btnRefresh.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnRefresh.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.TipsForeColor = System.Drawing.Color.White;
            this.btnRefresh.TipsText = "";
            this.btnRefresh.BtnClick += new System.EventHandler(this.btn_Refresh_Click);
            // 
            // btnAll
            // 
            this.btnAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAll.BackColor = System.Drawing.Color.Transparent;
            this.btnAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAll.BackgroundImage")));
            this.btnAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAll.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAll.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAll.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnAll.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnAll.BtnText = "all";
            this.btnAll.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnAll.ConerRadius = 10;
            this.btnAll.CtlName = null;
            this.btnAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAll.FillColor = System.Drawing.Color.Transparent;
            this.btnAll.ImgBtn_TransFillColor = true;
            this.btnAll.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAll.IsAllowCheckd = false;
            this.btnAll.IsAllowShowRect = true;
            this.btnAll.IsChecked = false;
            this.btnAll.IsChecked_Tips = false;
            this.btnAll.IsClickCancel = true;
            this.btnAll.IsRadioButton = false;
            this.btnAll.IsRadius = true;
            this.btnAll.IsShowRect = false;
            this.btnAll.IsShowTips = false;
            this.btnAll.IsThemeButton = true;
            this.btnAll.Location = new System.Drawing.Point(637, 7);
            this.btnAll.Name = "btnAll";
            this.btnAll.RadioButtonGroup = "";
            this.btnAll.RectColor = System.Drawing.Color.Transparent;
            this.btnAll.RectWidth = 1;
            this.btnAll.Size = new System.Drawing.Size(90, 59);
            this.btnAll.TabIndex = 10;
            this.btnAll.TabStop = false;
            this.btnAll.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnAll.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAll.TipsForeColor = System.Drawing.Color.White;
            this.btnAll.TipsText = "";
            this.btnAll.Visible = false;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirm.BackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnConfirm.BackgroundImage")));
            this.btnConfirm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConfirm.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConfirm.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnConfirm.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnConfirm.BtnText = "确认";
            this.btnConfirm.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnConfirm.ConerRadius = 10;
            this.btnConfirm.CtlName = null;
            this.btnConfirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfirm.FillColor = System.Drawing.Color.Transparent;
            this.btnConfirm.ImgBtn_TransFillColor = true;
            this.btnConfirm.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConfirm.IsAllowCheckd = false;
            this.btnConfirm.IsAllowShowRect = true;
            this.btnConfirm.IsChecked = false;
            this.btnConfirm.IsChecked_Tips = false;
            this.btnConfirm.IsClickCancel = true;
            this.btnConfirm.IsRadioButton = false;
            this.btnConfirm.IsRadius = true;
            this.btnConfirm.IsShowRect = false;
            this.btnConfirm.IsShowTips = false;
            this.btnConfirm.IsThemeButton = true;
            this.btnConfirm.Location = new System.Drawing.Point(729, 7);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.RadioButtonGroup = "";
            this.btnConfirm.RectColor = System.Drawing.Color.Transparent;
            this.btnConfirm.RectWidth = 1;
            this.btnConfirm.Size = new System.Drawing.Size(90, 59);
            this.btnConfirm.TabIndex = 10;
            this.btnConfirm.TabStop = false;
            this.btnConfirm.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnConfirm.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.TipsForeColor = System.Drawing.Color.White;
            this.btnConfirm.TipsText = "";
            // 
            // metroLabel1
            // 
            this.metroLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.Location = new System.Drawing.Point(412, 14);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(40, 43);
            this.metroLabel1.TabIndex = 9;
            this.metroLabel1.Text = "接收\r\n订单:";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLookUp
            // 
            this.txtLookUp.BackColor = System.Drawing.Color.Transparent;
            this.txtLookUp.ConerRadius = 10;
            this.txtLookUp.DecimalPlaces = 2;
            this.txtLookUp.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtLookUp.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtLookUp.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtLookUp.IconText = "查询";
            this.txtLookUp.IsAllowShowRect = true;
            this.txtLookUp.IsGoodSearch = false;
            this.txtLookUp.IsNegatice = false;
            this.txtLookUp.IsRadius = true;
            this.txtLookUp.IsShowIcon = false;
            this.txtLookUp.IsShowRect = true;
            this.txtLookUp.IsThemeTxt = true;
            this.txtLookUp.Location = new System.Drawing.Point(3, 16);
            this.txtLookUp.MaxLength = 32767;
            this.txtLookUp.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtLookUp.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtLookUp.Name = "txtLookUp";
            this.txtLookUp.Padding = new System.Windows.Forms.Padding(5);
            this.txtLookUp.PasswordChar = '\0';
            this.txtLookUp.PromptColor = System.Drawing.Color.Gray;
            this.txtLookUp.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtLookUp.PromptText = "订单号查询";
            this.txtLookUp.ReadOnly = false;
            this.txtLookUp.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtLookUp.RectWidth = 1;
            this.txtLookUp.SelectionStart = 0;
            this.txtLookUp.Size = new System.Drawing.Size(117, 44);
            this.txtLookUp.TabIndex = 6;
            this.txtLookUp.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtLookUp.TxtContent = "";
            this.txtLookUp.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtLookUp.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtLookUp.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // metroPanel1
            // 
            this.metroPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(200, 100);
            this.metroPanel1.TabIndex = 0;
            // 
            // metroPanel2
            // 
            this.metroPanel2.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel2.Controls.Add(this.labDiscount);
            this.metroPanel2.Controls.Add(this.labAR);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel2.Location = new System.Drawing.Point(0, 600);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(470, 40);
            this.metroPanel2.TabIndex = 8;
            // 
            // labDiscount
            // 
            this.labDiscount.BackColor = System.Drawing.Color.Transparent;
            this.labDiscount.Dock = System.Windows.Forms.DockStyle.Left;
            this.labDiscount.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labDiscount.FontSize = 12;
            this.labDiscount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labDiscount.IsBold = false;
            this.labDiscount.IsThemeTxt = true;
            this.labDiscount.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labDiscount.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labDiscount.Location = new System.Drawing.Point(0, 0);
            this.labDiscount.Name = "labDiscount";
            this.labDiscount.Size = new System.Drawing.Size(254, 40);
            this.labDiscount.TabIndex = 6;
            this.labDiscount.Text = "优惠：";
            this.labDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labDiscount.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // labAR
            // 
            this.labAR.BackColor = System.Drawing.Color.Transparent;
            this.labAR.Dock = System.Windows.Forms.DockStyle.Right;
            this.labAR.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labAR.FontSize = 12;
            this.labAR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labAR.IsBold = false;
            this.labAR.IsThemeTxt = true;
            this.labAR.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labAR.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labAR.Location = new System.Drawing.Point(260, 0);
            this.labAR.Name = "labAR";
            this.labAR.Size = new System.Drawing.Size(210, 40);
            this.labAR.TabIndex = 5;
            this.labAR.Text = "应付：";
            this.labAR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labAR.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // newPaging1
            // 
            this.newPaging1.BackColor = System.Drawing.Color.Transparent;
            this.newPaging1.CurrPage = 0;
            this.newPaging1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newPaging1.Location = new System.Drawing.Point(0, 590);
            this.newPaging1.Name = "newPaging1";
            this.newPaging1.PageSize = 20;
            this.newPaging1.PageTotal = 0;
            this.newPaging1.Size = new System.Drawing.Size(524, 50);
            this.newPaging1.TabIndex = 5;
            this.newPaging1.TotalRows = 0;
            // 
            // metroGrid1
            // 
            this.metroGrid1.AllowUserToAddRows = false;
            this.metroGrid1.AllowUserToDeleteRows = false;
            this.metroGrid1.AllowUserToResizeColumns = false;
            this.metroGrid1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(33)))), ((int)(((byte)(38)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(135)))), ((int)(((byte)(132)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.LightGray;
            this.metroGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.metroGrid1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.metroGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(41)))), ((int)(((byte)(48)))));
            this.metroGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.metroGrid1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.metroGrid1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(31)))), ((int)(((byte)(36)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(31)))), ((int)(((byte)(36)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.metroGrid1.ColumnHeadersHeight = 40;
            this.metroGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.metroGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.OrderNo,
            this.From,
            this.Time,
            this.PayState,
            this.DeliveryState,
            this.OrderFrom,
            this.Tabletop});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(41)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(135)))), ((int)(((byte)(132)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.metroGrid1.DefaultCellStyle = dataGridViewCellStyle3;
            this.metroGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroGrid1.EnableHeadersVisualStyles = false;
            this.metroGrid1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metroGrid1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.metroGrid1.Location = new System.Drawing.Point(0, 0);
            this.metroGrid1.MultiSelect = false;
            this.metroGrid1.Name = "metroGrid1";
            this.metroGrid1.ReadOnly = true;
            this.metroGrid1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(31)))), ((int)(((byte)(36)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(31)))), ((int)(((byte)(36)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.metroGrid1.RowHeadersVisible = false;
            this.metroGrid1.RowHeadersWidth = 4;
            this.metroGrid1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.metroGrid1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.metroGrid1.RowTemplate.Height = 60;
            this.metroGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.metroGrid1.Size = new System.Drawing.Size(524, 590);
            this.metroGrid1.TabIndex = 6;
            // 
            // id
            // 
            this.id.HeaderText = "主键ID";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // OrderNo
            // 
            this.OrderNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.OrderNo.DefaultCellStyle = dataGridViewCellStyle6;
            this.OrderNo.FillWeight = 53F;
            this.OrderNo.HeaderText = "订单号";
            this.OrderNo.Name = "OrderNo";
            this.OrderNo.ReadOnly = true;
            // 
            // From
            // 
            this.From.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.From.DefaultCellStyle = dataGridViewCellStyle7;
            this.From.FillWeight = 17.92167F;
            this.From.HeaderText = "来源";
            this.From.Name = "From";
            this.From.ReadOnly = true;
            // 
            // Time
            // 
            this.Time.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Time.DefaultCellStyle = dataGridViewCellStyle8;
            this.Time.FillWeight = 30F;
            this.Time.HeaderText = "订餐时间";
            this.Time.Name = "Time";
            this.Time.ReadOnly = true;
            this.Time.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // PayState
            // 
            this.PayState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.PayState.DefaultCellStyle = dataGridViewCellStyle9;
            this.PayState.FillWeight = 15.53211F;
            this.PayState.HeaderText = "支付状态";
            this.PayState.Name = "PayState";
            this.PayState.ReadOnly = true;
            // 
            // DeliveryState
            // 
            this.DeliveryState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DeliveryState.DefaultCellStyle = dataGridViewCellStyle10;
            this.DeliveryState.FillWeight = 15.53211F;
            this.DeliveryState.HeaderText = "订单状态";
            this.DeliveryState.Name = "DeliveryState";
            this.DeliveryState.ReadOnly = true;
            // 
            // OrderFrom
            // 
            this.OrderFrom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.OrderFrom.DefaultCellStyle = dataGridViewCellStyle11;
            this.OrderFrom.FillWeight = 15.8131F;
            this.OrderFrom.HeaderText = "接单来源";
            this.OrderFrom.Name = "OrderFrom";
            this.OrderFrom.ReadOnly = true;
            // 
            // Tabletop
            // 
            this.Tabletop.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Tabletop.DefaultCellStyle = dataGridViewCellStyle12;
            this.Tabletop.FillWeight = 15.53211F;
            this.Tabletop.HeaderText = "桌台/序号";
            this.Tabletop.Name = "Tabletop";
            this.Tabletop.ReadOnly = true;
            // 
            // labname
            // 
            this.labname.BackColor = System.Drawing.Color.Transparent;
            this.labname.Dock = System.Windows.Forms.DockStyle.Top;
            this.labname.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labname.FontSize = 12;
            this.labname.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labname.IsBold = false;
            this.labname.IsThemeTxt = true;
            this.labname.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labname.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labname.Location = new System.Drawing.Point(0, 0);
            this.labname.Name = "labname";
            this.labname.Size = new System.Drawing.Size(470, 30);
            this.labname.TabIndex = 11;
            this.labname.Text = "订餐人：                              电话：";
            this.labname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labname.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // labaddress
            // 
            this.labaddress.BackColor = System.Drawing.Color.Transparent;
            this.labaddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.labaddress.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labaddress.FontSize = 12;
            this.labaddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labaddress.IsBold = false;
            this.labaddress.IsThemeTxt = true;
            this.labaddress.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labaddress.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labaddress.Location = new System.Drawing.Point(0, 30);
            this.labaddress.Name = "labaddress";
            this.labaddress.Size = new System.Drawing.Size(470, 45);
            this.labaddress.TabIndex = 14;
            this.labaddress.Text = "地址：";
            this.labaddress.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // metroGrid2
            // 
            this.metroGrid2.AllowUserToAddRows = false;
            this.metroGrid2.AllowUserToDeleteRows = false;
            this.metroGrid2.AllowUserToResizeColumns = false;
            this.metroGrid2.AllowUserToResizeRows = false;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(33)))), ((int)(((byte)(38)))));
            dataGridViewCellStyle13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(135)))), ((int)(((byte)(132)))));
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.LightGray;
            this.metroGrid2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
            this.metroGrid2.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(39)))), ((int)(((byte)(44)))));
            this.metroGrid2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.metroGrid2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.metroGrid2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(31)))), ((int)(((byte)(36)))));
            dataGridViewCellStyle14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(31)))), ((int)(((byte)(36)))));
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGrid2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.metroGrid2.ColumnHeadersHeight = 40;
            this.metroGrid2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.metroGrid2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GoodName,
            this.qty,
            this.price,
            this.total,
            this.DetailID});
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(41)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(135)))), ((int)(((byte)(132)))));
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.metroGrid2.DefaultCellStyle = dataGridViewCellStyle15;
            this.metroGrid2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroGrid2.EnableHeadersVisualStyles = false;
            this.metroGrid2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metroGrid2.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.metroGrid2.Location = new System.Drawing.Point(0, 0);
            this.metroGrid2.Name = "metroGrid2";
            this.metroGrid2.ReadOnly = true;
            this.metroGrid2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(31)))), ((int)(((byte)(36)))));
            dataGridViewCellStyle16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(31)))), ((int)(((byte)(36)))));
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGrid2.RowHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.metroGrid2.RowHeadersVisible = false;
            this.metroGrid2.RowHeadersWidth = 10;
            this.metroGrid2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.metroGrid2.RowsDefaultCellStyle = dataGridViewCellStyle17;
            this.metroGrid2.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.metroGrid2.RowTemplate.Height = 60;
            this.metroGrid2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.metroGrid2.Size = new System.Drawing.Size(470, 372);
            this.metroGrid2.TabIndex = 15;
            // 
            // GoodName
            // 
            this.GoodName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GoodName.DefaultCellStyle = dataGridViewCellStyle18;
            this.GoodName.FillWeight = 200F;
            this.GoodName.HeaderText = "商品名称";
            this.GoodName.Name = "GoodName";
            this.GoodName.ReadOnly = true;
            // 
            // qty
            // 
            this.qty.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.qty.DefaultCellStyle = dataGridViewCellStyle19;
            this.qty.HeaderText = "     数量";
            this.qty.Name = "qty";
            this.qty.ReadOnly = true;
            // 
            // price
            // 
            this.price.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.price.DefaultCellStyle = dataGridViewCellStyle20;
            this.price.HeaderText = "     单价";
            this.price.Name = "price";
            this.price.ReadOnly = true;
            // 
            // total
            // 
            this.total.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.total.DefaultCellStyle = dataGridViewCellStyle21;
            this.total.HeaderText = "     金额";
            this.total.Name = "total";
            this.total.ReadOnly = true;
            // 
            // DetailID
            // 
            this.DetailID.HeaderText = "主键ID";
            this.DetailID.Name = "DetailID";
            this.DetailID.ReadOnly = true;
            this.DetailID.Visible = false;
            // 
            // labPrompt
            // 
            this.labPrompt.BackColor = System.Drawing.Color.Transparent;
            this.labPrompt.Font = new System.Drawing.Font("微软雅黑", 25F);
            this.labPrompt.ForeColor = System.Drawing.Color.White;
            this.labPrompt.Location = new System.Drawing.Point(104, 77);
            this.labPrompt.Name = "labPrompt";
            this.labPrompt.Size = new System.Drawing.Size(253, 70);
            this.labPrompt.TabIndex = 16;
            this.labPrompt.Text = "暂无订单";
            this.labPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlDelivery
            // 
            this.pnlDelivery.BackColor = System.Drawing.Color.Transparent;
            this.pnlDelivery.Controls.Add(this.labDeliveryfee);
            this.pnlDelivery.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDelivery.Location = new System.Drawing.Point(0, 570);
            this.pnlDelivery.Name = "pnlDelivery";
            this.pnlDelivery.Size = new System.Drawing.Size(470, 30);
            this.pnlDelivery.TabIndex = 17;
            // 
            // labDeliveryfee
            // 
            this.labDeliveryfee.BackColor = System.Drawing.Color.Transparent;
            this.labDeliveryfee.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labDeliveryfee.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labDeliveryfee.FontSize = 12;
            this.labDeliveryfee.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labDeliveryfee.IsBold = false;
            this.labDeliveryfee.IsThemeTxt = true;
            this.labDeliveryfee.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labDeliveryfee.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labDeliveryfee.Location = new System.Drawing.Point(0, 0);
            this.labDeliveryfee.Name = "labDeliveryfee";
            this.labDeliveryfee.Size = new System.Drawing.Size(470, 30);
            this.labDeliveryfee.TabIndex = 7;
            this.labDeliveryfee.Text = "配送费：";
            this.labDeliveryfee.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labDeliveryfee.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.labCreateTime);
            this.panel1.Controls.Add(this.labDeliverTime);
            this.panel1.Controls.Add(this.labRemarks);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 75);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(470, 83);
            this.panel1.TabIndex = 18;
            // 
            // labDeliverTime
            // 
            this.labDeliverTime.BackColor = System.Drawing.Color.Transparent;
            this.labDeliverTime.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labDeliverTime.FontSize = 12;
            this.labDeliverTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labDeliverTime.IsBold = false;
            this.labDeliverTime.IsThemeTxt = true;
            this.labDeliverTime.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labDeliverTime.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labDeliverTime.Location = new System.Drawing.Point(0, 28);
            this.labDeliverTime.Name = "labDeliverTime";
            this.labDeliverTime.Size = new System.Drawing.Size(470, 30);
            this.labDeliverTime.TabIndex = 10;
            this.labDeliverTime.Text = "配送时间：";
            this.labDeliverTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labDeliverTime.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // labRemarks
            // 
            this.labRemarks.AutoSize = true;
            this.labRemarks.BackColor = System.Drawing.Color.Transparent;
            this.labRemarks.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labRemarks.FontSize = 12;
            this.labRemarks.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labRemarks.IsBold = false;
            this.labRemarks.IsThemeTxt = true;
            this.labRemarks.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labRemarks.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labRemarks.Location = new System.Drawing.Point(0, 58);
            this.labRemarks.Name = "labRemarks";
            this.labRemarks.Size = new System.Drawing.Size(58, 21);
            this.labRemarks.TabIndex = 9;
            this.labRemarks.Text = "备注：";
            this.labRemarks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labRemarks.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // panDelivertstaus
            // 
            this.panDelivertstaus.BackColor = System.Drawing.Color.Transparent;
            this.panDelivertstaus.Controls.Add(this.labDeliverystatus);
            this.panDelivertstaus.Dock = System.Windows.Forms.DockStyle.Top;
            this.panDelivertstaus.Location = new System.Drawing.Point(0, 158);
            this.panDelivertstaus.Name = "panDelivertstaus";
            this.panDelivertstaus.Size = new System.Drawing.Size(470, 40);
            this.panDelivertstaus.TabIndex = 19;
            // 
            // labDeliverystatus
            // 
            this.labDeliverystatus.BackColor = System.Drawing.Color.Transparent;
            this.labDeliverystatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labDeliverystatus.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labDeliverystatus.FontSize = 12;
            this.labDeliverystatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labDeliverystatus.IsBold = false;
            this.labDeliverystatus.IsThemeTxt = true;
            this.labDeliverystatus.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labDeliverystatus.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labDeliverystatus.Location = new System.Drawing.Point(0, 0);
            this.labDeliverystatus.Name = "labDeliverystatus";
            this.labDeliverystatus.Size = new System.Drawing.Size(470, 40);
            this.labDeliverystatus.TabIndex = 9;
            this.labDeliverystatus.Text = "配送状态：";
            this.labDeliverystatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labDeliverystatus.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.metroGrid2);
            this.panel3.Controls.Add(this.labPrompt);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 198);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(470, 372);
            this.panel3.TabIndex = 20;
            // 
            // pnlPackage
            // 
            this.pnlPackage.BackColor = System.Drawing.Color.Transparent;
            this.pnlPackage.Controls.Add(this.labPackage);
            this.pnlPackage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPackage.Location = new System.Drawing.Point(0, 540);
            this.pnlPackage.Name = "pnlPackage";
            this.pnlPackage.Size = new System.Drawing.Size(470, 30);
            this.pnlPackage.TabIndex = 21;
            // 
            // labPackage
            // 
            this.labPackage.BackColor = System.Drawing.Color.Transparent;
            this.labPackage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labPackage.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labPackage.FontSize = 12;
            this.labPackage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labPackage.IsBold = false;
            this.labPackage.IsThemeTxt = true;
            this.labPackage.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labPackage.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labPackage.Location = new System.Drawing.Point(0, 0);
            this.labPackage.Name = "labPackage";
            this.labPackage.Size = new System.Drawing.Size(470, 30);
            this.labPackage.TabIndex = 7;
            this.labPackage.Text = "包装费：";
            this.labPackage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labPackage.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // btnBatchCompletion
            // 
            this.btnBatchCompletion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBatchCompletion.BackColor = System.Drawing.Color.Transparent;
            this.btnBatchCompletion.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBatchCompletion.BackgroundImage")));
            this.btnBatchCompletion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBatchCompletion.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnBatchCompletion.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBatchCompletion.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnBatchCompletion.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnBatchCompletion.BtnText = "批量完成";
            this.btnBatchCompletion.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnBatchCompletion.ConerRadius = 10;
            this.btnBatchCompletion.CtlName = "PiLiangWanCheng";
            this.btnBatchCompletion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBatchCompletion.FillColor = System.Drawing.Color.Transparent;
            this.btnBatchCompletion.ImgBtn_TransFillColor = true;
            this.btnBatchCompletion.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBatchCompletion.IsAllowCheckd = false;
            this.btnBatchCompletion.IsAllowShowRect = true;
            this.btnBatchCompletion.IsChecked = false;
            this.btnBatchCompletion.IsChecked_Tips = false;
            this.btnBatchCompletion.IsClickCancel = true;
            this.btnBatchCompletion.IsRadioButton = false;
            this.btnBatchCompletion.IsRadius = true;
            this.btnBatchCompletion.IsShowRect = false;
            this.btnBatchCompletion.IsShowTips = false;
            this.btnBatchCompletion.IsThemeButton = true;
            this.btnBatchCompletion.Location = new System.Drawing.Point(317, 6);
            this.btnBatchCompletion.Name = "btnBatchCompletion";
            this.btnBatchCompletion.RadioButtonGroup = "";
            this.btnBatchCompletion.RectColor = System.Drawing.Color.Transparent;
            this.btnBatchCompletion.RectWidth = 1;
            this.btnBatchCompletion.Size = new System.Drawing.Size(90, 59);
            this.btnBatchCompletion.TabIndex = 14;
            this.btnBatchCompletion.TabStop = false;
            this.btnBatchCompletion.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnBatchCompletion.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnBatchCompletion.TipsForeColor = System.Drawing.Color.White;
            this.btnBatchCompletion.TipsText = "";
            // 
            // btnBillWriteOff
            // 
            this.btnBillWriteOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBillWriteOff.BackColor = System.Drawing.Color.Transparent;
            this.btnBillWriteOff.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBillWriteOff.BackgroundImage")));
            this.btnBillWriteOff.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBillWriteOff.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnBillWriteOff.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBillWriteOff.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnBillWriteOff.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnBillWriteOff.BtnText = "订单核销";
            this.btnBillWriteOff.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnBillWriteOff.ConerRadius = 10;
            this.btnBillWriteOff.CtlName = "BillWriteOff";
            this.btnBillWriteOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBillWriteOff.FillColor = System.Drawing.Color.Transparent;
            this.btnBillWriteOff.ImgBtn_TransFillColor = true;
            this.btnBillWriteOff.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBillWriteOff.IsAllowCheckd = false;
            this.btnBillWriteOff.IsAllowShowRect = true;
            this.btnBillWriteOff.IsChecked = false;
            this.btnBillWriteOff.IsChecked_Tips = false;
            this.btnBillWriteOff.IsClickCancel = true;
            this.btnBillWriteOff.IsRadioButton = false;
            this.btnBillWriteOff.IsRadius = true;
            this.btnBillWriteOff.IsShowRect = false;
            this.btnBillWriteOff.IsShowTips = false;
            this.btnBillWriteOff.IsThemeButton = true;
            this.btnBillWriteOff.Location = new System.Drawing.Point(126, 7);
            this.btnBillWriteOff.Name = "btnBillWriteOff";
            this.btnBillWriteOff.RadioButtonGroup = "";
            this.btnBillWriteOff.RectColor = System.Drawing.Color.Transparent;
            this.btnBillWriteOff.RectWidth = 1;
            this.btnBillWriteOff.Size = new System.Drawing.Size(90, 59);
            this.btnBillWriteOff.TabIndex = 11;
            this.btnBillWriteOff.TabStop = false;
            this.btnBillWriteOff.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnBillWriteOff.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnBillWriteOff.TipsForeColor = System.Drawing.Color.White;
            this.btnBillWriteOff.TipsText = "";
            this.btnBillWriteOff.BtnClick += new System.EventHandler(this.btnBillWriteOff_BtnClick);
            // 
            // labCreateTime
            // 
            this.labCreateTime.BackColor = System.Drawing.Color.Transparent;
            this.labCreateTime.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labCreateTime.FontSize = 12;
            this.labCreateTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labCreateTime.IsBold = false;
            this.labCreateTime.IsThemeTxt = true;
            this.labCreateTime.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labCreateTime.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labCreateTime.Location = new System.Drawing.Point(0, -2);
            this.labCreateTime.Name = "labCreateTime";
            this.labCreateTime.Size = new System.Drawing.Size(470, 30);
            this.labCreateTime.TabIndex = 11;
            this.labCreateTime.Text = "下单时间：";
            this.labCreateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labCreateTime.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // NewOrderMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "NewOrderMain";
            this.pnlTop.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.cbRight.ResumeLayout(false);
            this.metroPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid2)).EndInit();
            this.pnlDelivery.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panDelivertstaus.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnlPackage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public belbebex.pos.ui.UserControls.BtnEx btnpeisong;
        public belbebex.pos.ui.UserControls.BtnEx btnjujue;
        public belbebex.pos.ui.UserControls.BtnEx btnRefresh;
        public belbebex.pos.ui.UserControls.BtnEx btnAll;
        public belbebex.pos.ui.UserControls.BtnEx btnConfirm;
        private System.Windows.Forms.Label metroLabel1;
        private belbebex.pos.ui.UserControls.BtnEx btnGetWebOrder;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx txtLookUp;
        private System.Windows.Forms.Panel metroPanel1;
        public belbebex.pos.ui.UserControls.BtnEx btnChuda;
        public belbebex.pos.ui.Controls.MetroGrid metroGrid1;
        private belbebex.wpos.App.Components.PosMember.View.NewPaging newPaging1;
        private System.Windows.Forms.Panel metroPanel2;
        private belbebex.pos.ui.Controls.LabelEx labAR;
        public System.Windows.Forms.Label labPrompt;
        public belbebex.pos.ui.Controls.MetroGrid metroGrid2;
        public belbebex.pos.ui.Controls.LabelEx labaddress;
        public belbebex.pos.ui.Controls.LabelEx labname;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodName;
        private System.Windows.Forms.DataGridViewTextBoxColumn qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn price;
        private System.Windows.Forms.DataGridViewTextBoxColumn total;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetailID;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panDelivertstaus;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlDelivery;
        private belbebex.pos.ui.Controls.LabelEx labDeliverystatus;
        private belbebex.pos.ui.Controls.LabelEx labDeliverTime;
        private belbebex.pos.ui.Controls.LabelEx labDeliveryfee;
        private belbebex.pos.ui.Controls.LabelEx labDiscount;
        private System.Windows.Forms.Panel pnlPackage;
        private belbebex.pos.ui.Controls.LabelEx labPackage;
        private belbebex.pos.ui.Controls.LabelEx labRemarks;
        public belbebex.pos.ui.UserControls.BtnEx btnBatchCompletion;
        public belbebex.pos.ui.UserControls.BtnEx btnBillWriteOff;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn From;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayState;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeliveryState;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tabletop;
        private belbebex.pos.ui.Controls.LabelEx labCreateTime;
    }
}
