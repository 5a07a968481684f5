namespace belbebex.wpos.App.POS.PosStock.FrmInStorageBill
{
    partial class FrmInStorageCreate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInStorageCreate));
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
            this.btnDelRow = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSaveLocal = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnChangeCount = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSubmit = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSelectBill = new belbebex.pos.ui.UserControls.BtnEx();
            this.newFreshPosBottomWeigh1 = new belbebex.wpos.App.Components.PosMain.NewFreshPosBottomWeigh();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblPSBillCode = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lblBillTime = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lblBillNumber = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lblDeliverBranchName = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroGrid1 = new belbebex.pos.ui.Controls.MetroGrid();
            this.clmIndx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.barcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.goodsname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.goodsid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Location = new System.Drawing.Point(8, 0);
            this.pnlBody.Size = new System.Drawing.Size(1008, 536);
            // 
            // cbBody
            // 
            this.cbBody.Controls.Add(this.metroGrid1);
            this.cbBody.Controls.Add(this.panel1);
            this.cbBody.Location = new System.Drawing.Point(10, 0);
            this.cbBody.Size = new System.Drawing.Size(998, 536);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Size = new System.Drawing.Size(10, 536);
            // 
            // cbLeft
            // 
            this.cbLeft.Size = new System.Drawing.Size(0, 536);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.newFreshPosBottomWeigh1);
            this.pnlTop.Controls.Add(this.btnSelectBill);
            this.pnlTop.Controls.Add(this.btnDelRow);
            this.pnlTop.Controls.Add(this.btnSaveLocal);
            this.pnlTop.Controls.Add(this.btnChangeCount);
            this.pnlTop.Controls.Add(this.btnSubmit);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTop.Location = new System.Drawing.Point(8, 536);
            this.pnlTop.Size = new System.Drawing.Size(1008, 177);
            // 
            // btnDelRow
            // 
            this.btnDelRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelRow.BackColor = System.Drawing.Color.Transparent;
            this.btnDelRow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelRow.BackgroundImage")));
            this.btnDelRow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelRow.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnDelRow.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelRow.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnDelRow.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnDelRow.BtnText = "删除";
            this.btnDelRow.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnDelRow.ConerRadius = 15;
            this.btnDelRow.CtlName = null;
            this.btnDelRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelRow.FillColor = System.Drawing.Color.Transparent;
            this.btnDelRow.ImgBtn_TransFillColor = true;
            this.btnDelRow.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelRow.IsAllowCheckd = false;
            this.btnDelRow.IsAllowShowRect = true;
            this.btnDelRow.IsChecked = false;
            this.btnDelRow.IsChecked_Tips = false;
            this.btnDelRow.IsClickCancel = true;
            this.btnDelRow.IsRadioButton = false;
            this.btnDelRow.IsRadius = true;
            this.btnDelRow.IsShowRect = false;
            this.btnDelRow.IsShowTips = false;
            this.btnDelRow.IsThemeButton = true;
            this.btnDelRow.Location = new System.Drawing.Point(486, 9);
            this.btnDelRow.Name = "btnDelRow";
            this.btnDelRow.RadioButtonGroup = "";
            this.btnDelRow.RectColor = System.Drawing.Color.Transparent;
            this.btnDelRow.RectWidth = 1;
            this.btnDelRow.Size = new System.Drawing.Size(90, 55);
            this.btnDelRow.TabIndex = 31;
            this.btnDelRow.TabStop = false;
            this.btnDelRow.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnDelRow.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnDelRow.TipsForeColor = System.Drawing.Color.White;
            this.btnDelRow.TipsText = "";
            // 
            // btnSaveLocal
            // 
            this.btnSaveLocal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveLocal.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveLocal.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSaveLocal.BackgroundImage")));
            this.btnSaveLocal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSaveLocal.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSaveLocal.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSaveLocal.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnSaveLocal.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSaveLocal.BtnText = "暂存";
            this.btnSaveLocal.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnSaveLocal.ConerRadius = 15;
            this.btnSaveLocal.CtlName = null;
            this.btnSaveLocal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveLocal.FillColor = System.Drawing.Color.Transparent;
            this.btnSaveLocal.ImgBtn_TransFillColor = true;
            this.btnSaveLocal.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSaveLocal.IsAllowCheckd = false;
            this.btnSaveLocal.IsAllowShowRect = true;
            this.btnSaveLocal.IsChecked = false;
            this.btnSaveLocal.IsChecked_Tips = false;
            this.btnSaveLocal.IsClickCancel = true;
            this.btnSaveLocal.IsRadioButton = false;
            this.btnSaveLocal.IsRadius = true;
            this.btnSaveLocal.IsShowRect = false;
            this.btnSaveLocal.IsShowTips = false;
            this.btnSaveLocal.IsThemeButton = true;
            this.btnSaveLocal.Location = new System.Drawing.Point(686, 9);
            this.btnSaveLocal.Name = "btnSaveLocal";
            this.btnSaveLocal.RadioButtonGroup = "";
            this.btnSaveLocal.RectColor = System.Drawing.Color.Transparent;
            this.btnSaveLocal.RectWidth = 1;
            this.btnSaveLocal.Size = new System.Drawing.Size(90, 55);
            this.btnSaveLocal.TabIndex = 30;
            this.btnSaveLocal.TabStop = false;
            this.btnSaveLocal.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnSaveLocal.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSaveLocal.TipsForeColor = System.Drawing.Color.White;
            this.btnSaveLocal.TipsText = "";
            // 
            // btnChangeCount
            // 
            this.btnChangeCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangeCount.BackColor = System.Drawing.Color.Transparent;
            this.btnChangeCount.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChangeCount.BackgroundImage")));
            this.btnChangeCount.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangeCount.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChangeCount.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChangeCount.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnChangeCount.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnChangeCount.BtnText = "改数";
            this.btnChangeCount.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnChangeCount.ConerRadius = 15;
            this.btnChangeCount.CtlName = null;
            this.btnChangeCount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChangeCount.FillColor = System.Drawing.Color.Transparent;
            this.btnChangeCount.ImgBtn_TransFillColor = true;
            this.btnChangeCount.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangeCount.IsAllowCheckd = false;
            this.btnChangeCount.IsAllowShowRect = true;
            this.btnChangeCount.IsChecked = false;
            this.btnChangeCount.IsChecked_Tips = false;
            this.btnChangeCount.IsClickCancel = true;
            this.btnChangeCount.IsRadioButton = false;
            this.btnChangeCount.IsRadius = true;
            this.btnChangeCount.IsShowRect = false;
            this.btnChangeCount.IsShowTips = false;
            this.btnChangeCount.IsThemeButton = true;
            this.btnChangeCount.Location = new System.Drawing.Point(586, 9);
            this.btnChangeCount.Name = "btnChangeCount";
            this.btnChangeCount.RadioButtonGroup = "";
            this.btnChangeCount.RectColor = System.Drawing.Color.Transparent;
            this.btnChangeCount.RectWidth = 1;
            this.btnChangeCount.Size = new System.Drawing.Size(90, 55);
            this.btnChangeCount.TabIndex = 29;
            this.btnChangeCount.TabStop = false;
            this.btnChangeCount.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnChangeCount.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChangeCount.TipsForeColor = System.Drawing.Color.White;
            this.btnChangeCount.TipsText = "";
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubmit.BackColor = System.Drawing.Color.Transparent;
            this.btnSubmit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSubmit.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSubmit.BtnFont = new System.Drawing.Font("微软雅黑", 13F);
            this.btnSubmit.BtnForeColor = System.Drawing.Color.White;
            this.btnSubmit.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Ok;
            this.btnSubmit.BtnText = "提交";
            this.btnSubmit.BtnType = belbebex.pos.ui.themes.BtnType.Confirm;
            this.btnSubmit.ConerRadius = 15;
            this.btnSubmit.CtlName = null;
            this.btnSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubmit.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnSubmit.ImgBtn_TransFillColor = true;
            this.btnSubmit.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSubmit.IsAllowCheckd = false;
            this.btnSubmit.IsAllowShowRect = true;
            this.btnSubmit.IsChecked = false;
            this.btnSubmit.IsChecked_Tips = false;
            this.btnSubmit.IsClickCancel = true;
            this.btnSubmit.IsRadioButton = false;
            this.btnSubmit.IsRadius = true;
            this.btnSubmit.IsShowRect = false;
            this.btnSubmit.IsShowTips = false;
            this.btnSubmit.IsThemeButton = true;
            this.btnSubmit.Location = new System.Drawing.Point(785, 9);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.RadioButtonGroup = "";
            this.btnSubmit.RectColor = System.Drawing.Color.Transparent;
            this.btnSubmit.RectWidth = 1;
            this.btnSubmit.Size = new System.Drawing.Size(220, 55);
            this.btnSubmit.TabIndex = 28;
            this.btnSubmit.TabStop = false;
            this.btnSubmit.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnSubmit.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSubmit.TipsForeColor = System.Drawing.Color.White;
            this.btnSubmit.TipsText = "";
            // 
            // btnSelectBill
            // 
            this.btnSelectBill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectBill.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectBill.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectBill.BackgroundImage")));
            this.btnSelectBill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSelectBill.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSelectBill.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelectBill.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnSelectBill.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSelectBill.BtnText = "选单";
            this.btnSelectBill.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnSelectBill.ConerRadius = 15;
            this.btnSelectBill.CtlName = null;
            this.btnSelectBill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectBill.FillColor = System.Drawing.Color.Transparent;
            this.btnSelectBill.ImgBtn_TransFillColor = true;
            this.btnSelectBill.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSelectBill.IsAllowCheckd = false;
            this.btnSelectBill.IsAllowShowRect = true;
            this.btnSelectBill.IsChecked = false;
            this.btnSelectBill.IsChecked_Tips = false;
            this.btnSelectBill.IsClickCancel = true;
            this.btnSelectBill.IsRadioButton = false;
            this.btnSelectBill.IsRadius = true;
            this.btnSelectBill.IsShowRect = false;
            this.btnSelectBill.IsShowTips = false;
            this.btnSelectBill.IsThemeButton = true;
            this.btnSelectBill.Location = new System.Drawing.Point(386, 9);
            this.btnSelectBill.Name = "btnSelectBill";
            this.btnSelectBill.RadioButtonGroup = "";
            this.btnSelectBill.RectColor = System.Drawing.Color.Transparent;
            this.btnSelectBill.RectWidth = 1;
            this.btnSelectBill.Size = new System.Drawing.Size(90, 55);
            this.btnSelectBill.TabIndex = 33;
            this.btnSelectBill.TabStop = false;
            this.btnSelectBill.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnSelectBill.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSelectBill.TipsForeColor = System.Drawing.Color.Black;
            this.btnSelectBill.TipsText = "";
            // 
            // newFreshPosBottomWeigh1
            // 
            this.newFreshPosBottomWeigh1.BackColor = System.Drawing.Color.Transparent;
            this.newFreshPosBottomWeigh1.ClearAIGoodsEnabled = true;
            this.newFreshPosBottomWeigh1.ClearAIGoodsEventHandler = null;
            this.newFreshPosBottomWeigh1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newFreshPosBottomWeigh1.EvenWeighingChecked = false;
            this.newFreshPosBottomWeigh1.GetWeightClickedEventHandler = null;
            this.newFreshPosBottomWeigh1.GetWeightEnabled = true;
            this.newFreshPosBottomWeigh1.GoodsCode = null;
            this.newFreshPosBottomWeigh1.GoodsName = "商品名称";
            this.newFreshPosBottomWeigh1.Location = new System.Drawing.Point(0, 71);
            this.newFreshPosBottomWeigh1.Name = "newFreshPosBottomWeigh1";
            this.newFreshPosBottomWeigh1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.newFreshPosBottomWeigh1.PeelOffChecked = false;
            this.newFreshPosBottomWeigh1.PeelOffEnabled = true;
            this.newFreshPosBottomWeigh1.Size = new System.Drawing.Size(1008, 106);
            this.newFreshPosBottomWeigh1.SkinWeightClickedEventHandler = null;
            this.newFreshPosBottomWeigh1.StableChecked = false;
            this.newFreshPosBottomWeigh1.TabIndex = 34;
            this.newFreshPosBottomWeigh1.TotalAmount = "0.00";
            this.newFreshPosBottomWeigh1.UnitPrice = "0.00";
            this.newFreshPosBottomWeigh1.Weight = "0.000";
            this.newFreshPosBottomWeigh1.ZeroClickedEventHander = null;
            this.newFreshPosBottomWeigh1.ZeroEnabled = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblPSBillCode);
            this.panel1.Controls.Add(this.lblBillTime);
            this.panel1.Controls.Add(this.lblBillNumber);
            this.panel1.Controls.Add(this.lblDeliverBranchName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(998, 74);
            this.panel1.TabIndex = 19;
            // 
            // lblPSBillCode
            // 
            this.lblPSBillCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblPSBillCode.AutoSize = true;
            this.lblPSBillCode.BackColor = System.Drawing.Color.Transparent;
            this.lblPSBillCode.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lblPSBillCode.FontSize = 14;
            this.lblPSBillCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.lblPSBillCode.IsBold = false;
            this.lblPSBillCode.IsThemeTxt = true;
            this.lblPSBillCode.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.lblPSBillCode.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lblPSBillCode.Location = new System.Drawing.Point(283, 23);
            this.lblPSBillCode.Name = "lblPSBillCode";
            this.lblPSBillCode.Size = new System.Drawing.Size(107, 25);
            this.lblPSBillCode.TabIndex = 3;
            this.lblPSBillCode.Text = "出库单据：";
            this.lblPSBillCode.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // lblBillTime
            // 
            this.lblBillTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBillTime.AutoSize = true;
            this.lblBillTime.BackColor = System.Drawing.Color.Transparent;
            this.lblBillTime.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lblBillTime.FontSize = 14;
            this.lblBillTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.lblBillTime.IsBold = false;
            this.lblBillTime.IsThemeTxt = true;
            this.lblBillTime.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.lblBillTime.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lblBillTime.Location = new System.Drawing.Point(824, 23);
            this.lblBillTime.Name = "lblBillTime";
            this.lblBillTime.Size = new System.Drawing.Size(171, 25);
            this.lblBillTime.TabIndex = 2;
            this.lblBillTime.Text = "2021-02-22 10:00";
            this.lblBillTime.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // lblBillNumber
            // 
            this.lblBillNumber.AutoSize = true;
            this.lblBillNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblBillNumber.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lblBillNumber.FontSize = 14;
            this.lblBillNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.lblBillNumber.IsBold = false;
            this.lblBillNumber.IsThemeTxt = true;
            this.lblBillNumber.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.lblBillNumber.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lblBillNumber.Location = new System.Drawing.Point(11, 23);
            this.lblBillNumber.Name = "lblBillNumber";
            this.lblBillNumber.Size = new System.Drawing.Size(88, 25);
            this.lblBillNumber.TabIndex = 1;
            this.lblBillNumber.Text = "单据号：";
            this.lblBillNumber.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // lblDeliverBranchName
            // 
            this.lblDeliverBranchName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblDeliverBranchName.AutoSize = true;
            this.lblDeliverBranchName.BackColor = System.Drawing.Color.Transparent;
            this.lblDeliverBranchName.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lblDeliverBranchName.FontSize = 14;
            this.lblDeliverBranchName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.lblDeliverBranchName.IsBold = false;
            this.lblDeliverBranchName.IsThemeTxt = true;
            this.lblDeliverBranchName.LabelFont = new System.Drawing.Font("微软雅黑", 14F);
            this.lblDeliverBranchName.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lblDeliverBranchName.Location = new System.Drawing.Point(580, 23);
            this.lblDeliverBranchName.Name = "lblDeliverBranchName";
            this.lblDeliverBranchName.Size = new System.Drawing.Size(107, 25);
            this.lblDeliverBranchName.TabIndex = 0;
            this.lblDeliverBranchName.Text = "配送机构：";
            this.lblDeliverBranchName.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // metroGrid1
            // 
            this.metroGrid1.AllowUserToAddRows = false;
            this.metroGrid1.AllowUserToResizeColumns = false;
            this.metroGrid1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(33)))), ((int)(((byte)(38)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(135)))), ((int)(((byte)(132)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.LightGray;
            this.metroGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.metroGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(39)))), ((int)(((byte)(44)))));
            this.metroGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.metroGrid1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.metroGrid1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(31)))), ((int)(((byte)(36)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(31)))), ((int)(((byte)(36)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.metroGrid1.ColumnHeadersHeight = 40;
            this.metroGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.metroGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmIndx,
            this.barcode,
            this.goodsname,
            this.quantity,
            this.price,
            this.amount,
            this.goodsid,
            this.unitname});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(41)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(135)))), ((int)(((byte)(132)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.metroGrid1.DefaultCellStyle = dataGridViewCellStyle3;
            this.metroGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroGrid1.EnableHeadersVisualStyles = false;
            this.metroGrid1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metroGrid1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.metroGrid1.Location = new System.Drawing.Point(0, 74);
            this.metroGrid1.MultiSelect = false;
            this.metroGrid1.Name = "metroGrid1";
            this.metroGrid1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(31)))), ((int)(((byte)(36)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(31)))), ((int)(((byte)(36)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.metroGrid1.RowHeadersVisible = false;
            this.metroGrid1.RowHeadersWidth = 10;
            this.metroGrid1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.metroGrid1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.metroGrid1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.metroGrid1.RowTemplate.Height = 60;
            this.metroGrid1.Size = new System.Drawing.Size(998, 462);
            this.metroGrid1.TabIndex = 22;
            this.metroGrid1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.metroGrid1_CellEndEdit);
            // 
            // clmIndx
            // 
            this.clmIndx.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.clmIndx.DefaultCellStyle = dataGridViewCellStyle6;
            this.clmIndx.FillWeight = 50F;
            this.clmIndx.HeaderText = "";
            this.clmIndx.Name = "clmIndx";
            this.clmIndx.ReadOnly = true;
            this.clmIndx.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // barcode
            // 
            this.barcode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.barcode.DataPropertyName = "barcode";
            this.barcode.FillWeight = 150F;
            this.barcode.HeaderText = "条码";
            this.barcode.Name = "barcode";
            this.barcode.ReadOnly = true;
            this.barcode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // goodsname
            // 
            this.goodsname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.goodsname.DataPropertyName = "goodsname";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.goodsname.DefaultCellStyle = dataGridViewCellStyle7;
            this.goodsname.FillWeight = 150F;
            this.goodsname.HeaderText = "商品名称";
            this.goodsname.Name = "goodsname";
            this.goodsname.ReadOnly = true;
            this.goodsname.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // quantity
            // 
            this.quantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.quantity.DataPropertyName = "quantity";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.quantity.DefaultCellStyle = dataGridViewCellStyle8;
            this.quantity.HeaderText = "入库数量";
            this.quantity.Name = "quantity";
            this.quantity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // price
            // 
            this.price.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.price.DataPropertyName = "price";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.price.DefaultCellStyle = dataGridViewCellStyle9;
            this.price.HeaderText = "配送价";
            this.price.Name = "price";
            this.price.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // amount
            // 
            this.amount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.amount.DataPropertyName = "amount";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.amount.DefaultCellStyle = dataGridViewCellStyle10;
            this.amount.HeaderText = "金额";
            this.amount.Name = "amount";
            this.amount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // goodsid
            // 
            this.goodsid.DataPropertyName = "goodsid";
            this.goodsid.HeaderText = "商品主键ID";
            this.goodsid.Name = "goodsid";
            this.goodsid.ReadOnly = true;
            this.goodsid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.goodsid.Visible = false;
            // 
            // unitname
            // 
            this.unitname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.unitname.HeaderText = "单位";
            this.unitname.Name = "unitname";
            this.unitname.ReadOnly = true;
            this.unitname.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FrmInStorageCreate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmInStorageCreate";
            this.ShowInTaskbar = false;
            this.Text = "FrmReceivingCreate";
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            // 列的 SortMode 设好以后再设（Mono 的 DataGridView 在 BeginInit 期间也检查自动排序列）
            this.metroGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.ColumnHeaderSelect;
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private belbebex.pos.ui.UserControls.BtnEx btnDelRow;
        private belbebex.pos.ui.UserControls.BtnEx btnSaveLocal;
        private belbebex.pos.ui.UserControls.BtnEx btnChangeCount;
        private belbebex.pos.ui.UserControls.BtnEx btnSubmit;
        private belbebex.pos.ui.UserControls.BtnEx btnSelectBill;
        private belbebex.wpos.App.Components.PosMain.NewFreshPosBottomWeigh newFreshPosBottomWeigh1;
        private belbebex.pos.ui.Controls.MetroGrid metroGrid1;
        private System.Windows.Forms.Panel panel1;
        private belbebex.pos.ui.Controls.LabelEx lblPSBillCode;
        private belbebex.pos.ui.Controls.LabelEx lblBillTime;
        private belbebex.pos.ui.Controls.LabelEx lblBillNumber;
        private belbebex.pos.ui.Controls.LabelEx lblDeliverBranchName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmIndx;
        private System.Windows.Forms.DataGridViewTextBoxColumn barcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn goodsname;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn price;
        private System.Windows.Forms.DataGridViewTextBoxColumn amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn goodsid;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitname;
    }
}
