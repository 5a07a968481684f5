namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig
{
    partial class NewFrmBarCodeOnPaint
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewFrmBarCodeOnPaint));
            this.btnSave = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlWaitForSelect = new System.Windows.Forms.FlowLayoutPanel();
            this.btnGoodsName = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnBarCodeText = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnBarCodeImg = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSpecification = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnGoodsCode = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnVipPrice = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnUnit = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnAmount = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnQuantity = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnBranchName = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnComeFrom = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnTraceCode = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnDate = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnValidity = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnPosCode = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSalePrice = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnCustom1 = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnCustom2 = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnCustom3 = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnCustom4 = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroPanel2 = new System.Windows.Forms.Panel();
            this.lblCustomTextEmptyTip = new System.Windows.Forms.Label();
            this.labelEx3 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.pnlAttr = new System.Windows.Forms.Panel();
            this.txtCustom = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.lblIsBold = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.txtScaleX = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.cbxFontSize = new belbebex.ui.metro.Controls.MetroComboBox();
            this.txtScaleY = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.lblFontSize = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lblScaleY = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.switchIsBold = new belbebex.pos.ui.UserControls.BtnSwitchNew();
            this.lblName = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.btnLblNameShow = new belbebex.pos.ui.UserControls.BtnSwitchNew();
            this.splitLine_H1 = new belbebex.pos.ui.UserControls.SplitLine_H();
            this.lblAttr = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.lblScaleX = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx2 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.pnlPreview = new System.Windows.Forms.Panel();
            this.metroPanel8 = new System.Windows.Forms.Panel();
            this.txtColumnClearance = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelEx6 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.txtRowClearance = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelEx5 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.txtPageRow = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel3 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.txtPageColumn = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel5 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx4 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.btnIsCutomizeRowAndColumns = new belbebex.pos.ui.UserControls.BtnSwitchNew();
            this.labelEx1 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.btnEnableKGConvert = new belbebex.pos.ui.UserControls.BtnSwitchNew();
            this.lableControlView1 = new belbebex.wpos.App.Components.PosConfig.View.LableControlView();
            this.labelEx7 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.cbxUnit = new belbebex.ui.metro.Controls.MetroComboBox();
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlWaitForSelect.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.pnlAttr.SuspendLayout();
            this.metroPanel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Size = new System.Drawing.Size(1008, 655);
            // 
            // cbBody
            // 
            this.cbBody.Controls.Add(this.metroPanel2);
            this.cbBody.Controls.Add(this.pnlWaitForSelect);
            this.cbBody.Size = new System.Drawing.Size(1008, 655);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Size = new System.Drawing.Size(0, 655);
            // 
            // cbLeft
            // 
            this.cbLeft.Size = new System.Drawing.Size(0, 655);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnSave);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSave.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnSave.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSave.BtnText = "保存";
            this.btnSave.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnSave.ConerRadius = 15;
            this.btnSave.CtlName = null;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FillColor = System.Drawing.Color.Transparent;
            this.btnSave.ImgBtn_TransFillColor = true;
            this.btnSave.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.IsAllowCheckd = false;
            this.btnSave.IsAllowShowRect = true;
            this.btnSave.IsChecked = false;
            this.btnSave.IsChecked_Tips = false;
            this.btnSave.IsClickCancel = true;
            this.btnSave.IsRadioButton = false;
            this.btnSave.IsRadius = true;
            this.btnSave.IsShowRect = false;
            this.btnSave.IsShowTips = false;
            this.btnSave.IsThemeButton = true;
            this.btnSave.Location = new System.Drawing.Point(899, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.RadioButtonGroup = "";
            this.btnSave.RectColor = System.Drawing.Color.Transparent;
            this.btnSave.RectWidth = 1;
            this.btnSave.Size = new System.Drawing.Size(90, 60);
            this.btnSave.TabIndex = 11;
            this.btnSave.TabStop = false;
            this.btnSave.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnSave.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSave.TipsForeColor = System.Drawing.Color.White;
            this.btnSave.TipsText = "";
            this.btnSave.BtnClick += new System.EventHandler(this.BtnSave_Click);
            // 
            // pnlWaitForSelect
            // 
            this.pnlWaitForSelect.Controls.Add(this.btnGoodsName);
            this.pnlWaitForSelect.Controls.Add(this.btnBarCodeText);
            this.pnlWaitForSelect.Controls.Add(this.btnBarCodeImg);
            this.pnlWaitForSelect.Controls.Add(this.btnSpecification);
            this.pnlWaitForSelect.Controls.Add(this.btnGoodsCode);
            this.pnlWaitForSelect.Controls.Add(this.btnVipPrice);
            this.pnlWaitForSelect.Controls.Add(this.btnUnit);
            this.pnlWaitForSelect.Controls.Add(this.btnAmount);
            this.pnlWaitForSelect.Controls.Add(this.btnQuantity);
            this.pnlWaitForSelect.Controls.Add(this.btnBranchName);
            this.pnlWaitForSelect.Controls.Add(this.btnComeFrom);
            this.pnlWaitForSelect.Controls.Add(this.btnTraceCode);
            this.pnlWaitForSelect.Controls.Add(this.btnDate);
            this.pnlWaitForSelect.Controls.Add(this.btnValidity);
            this.pnlWaitForSelect.Controls.Add(this.btnPosCode);
            this.pnlWaitForSelect.Controls.Add(this.btnSalePrice);
            this.pnlWaitForSelect.Controls.Add(this.btnCustom1);
            this.pnlWaitForSelect.Controls.Add(this.btnCustom2);
            this.pnlWaitForSelect.Controls.Add(this.btnCustom3);
            this.pnlWaitForSelect.Controls.Add(this.btnCustom4);
            this.pnlWaitForSelect.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlWaitForSelect.Location = new System.Drawing.Point(0, 510);
            this.pnlWaitForSelect.Name = "pnlWaitForSelect";
            this.pnlWaitForSelect.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.pnlWaitForSelect.Size = new System.Drawing.Size(1008, 145);
            this.pnlWaitForSelect.TabIndex = 13;
            // 
            // btnGoodsName
            // 
            this.btnGoodsName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGoodsName.BackColor = System.Drawing.Color.Transparent;
            this.btnGoodsName.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnGoodsName.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGoodsName.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnGoodsName.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnGoodsName.BtnText = "商品名称";
            this.btnGoodsName.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnGoodsName.ConerRadius = 10;
            this.btnGoodsName.CtlName = null;
            this.btnGoodsName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGoodsName.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnGoodsName.ImgBtn_TransFillColor = true;
            this.btnGoodsName.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGoodsName.IsAllowCheckd = true;
            this.btnGoodsName.IsAllowShowRect = true;
            this.btnGoodsName.IsChecked = false;
            this.btnGoodsName.IsChecked_Tips = false;
            this.btnGoodsName.IsClickCancel = true;
            this.btnGoodsName.IsRadioButton = false;
            this.btnGoodsName.IsRadius = false;
            this.btnGoodsName.IsShowRect = false;
            this.btnGoodsName.IsShowTips = false;
            this.btnGoodsName.IsThemeButton = true;
            this.btnGoodsName.Location = new System.Drawing.Point(13, 13);
            this.btnGoodsName.Name = "btnGoodsName";
            this.btnGoodsName.RadioButtonGroup = "";
            this.btnGoodsName.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnGoodsName.RectWidth = 1;
            this.btnGoodsName.Size = new System.Drawing.Size(135, 35);
            this.btnGoodsName.TabIndex = 6;
            this.btnGoodsName.TabStop = false;
            this.btnGoodsName.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnGoodsName.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnGoodsName.TipsForeColor = System.Drawing.Color.White;
            this.btnGoodsName.TipsText = "";
            // 
            // btnBarCodeText
            // 
            this.btnBarCodeText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBarCodeText.BackColor = System.Drawing.Color.Transparent;
            this.btnBarCodeText.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnBarCodeText.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBarCodeText.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnBarCodeText.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnBarCodeText.BtnText = "条码（数字）";
            this.btnBarCodeText.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnBarCodeText.ConerRadius = 10;
            this.btnBarCodeText.CtlName = null;
            this.btnBarCodeText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBarCodeText.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnBarCodeText.ImgBtn_TransFillColor = true;
            this.btnBarCodeText.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBarCodeText.IsAllowCheckd = true;
            this.btnBarCodeText.IsAllowShowRect = true;
            this.btnBarCodeText.IsChecked = false;
            this.btnBarCodeText.IsChecked_Tips = false;
            this.btnBarCodeText.IsClickCancel = true;
            this.btnBarCodeText.IsRadioButton = false;
            this.btnBarCodeText.IsRadius = false;
            this.btnBarCodeText.IsShowRect = false;
            this.btnBarCodeText.IsShowTips = false;
            this.btnBarCodeText.IsThemeButton = true;
            this.btnBarCodeText.Location = new System.Drawing.Point(154, 13);
            this.btnBarCodeText.Name = "btnBarCodeText";
            this.btnBarCodeText.RadioButtonGroup = "";
            this.btnBarCodeText.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnBarCodeText.RectWidth = 1;
            this.btnBarCodeText.Size = new System.Drawing.Size(135, 35);
            this.btnBarCodeText.TabIndex = 7;
            this.btnBarCodeText.TabStop = false;
            this.btnBarCodeText.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnBarCodeText.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnBarCodeText.TipsForeColor = System.Drawing.Color.White;
            this.btnBarCodeText.TipsText = "";
            // 
            // btnBarCodeImg
            // 
            this.btnBarCodeImg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBarCodeImg.BackColor = System.Drawing.Color.Transparent;
            this.btnBarCodeImg.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnBarCodeImg.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBarCodeImg.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnBarCodeImg.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnBarCodeImg.BtnText = "条码（图）";
            this.btnBarCodeImg.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnBarCodeImg.ConerRadius = 10;
            this.btnBarCodeImg.CtlName = null;
            this.btnBarCodeImg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBarCodeImg.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnBarCodeImg.ImgBtn_TransFillColor = true;
            this.btnBarCodeImg.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBarCodeImg.IsAllowCheckd = true;
            this.btnBarCodeImg.IsAllowShowRect = true;
            this.btnBarCodeImg.IsChecked = false;
            this.btnBarCodeImg.IsChecked_Tips = false;
            this.btnBarCodeImg.IsClickCancel = true;
            this.btnBarCodeImg.IsRadioButton = false;
            this.btnBarCodeImg.IsRadius = false;
            this.btnBarCodeImg.IsShowRect = false;
            this.btnBarCodeImg.IsShowTips = false;
            this.btnBarCodeImg.IsThemeButton = true;
            this.btnBarCodeImg.Location = new System.Drawing.Point(295, 13);
            this.btnBarCodeImg.Name = "btnBarCodeImg";
            this.btnBarCodeImg.RadioButtonGroup = "";
            this.btnBarCodeImg.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnBarCodeImg.RectWidth = 1;
            this.btnBarCodeImg.Size = new System.Drawing.Size(135, 35);
            this.btnBarCodeImg.TabIndex = 8;
            this.btnBarCodeImg.TabStop = false;
            this.btnBarCodeImg.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnBarCodeImg.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnBarCodeImg.TipsForeColor = System.Drawing.Color.White;
            this.btnBarCodeImg.TipsText = "";
            // 
            // btnSpecification
            // 
            this.btnSpecification.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSpecification.BackColor = System.Drawing.Color.Transparent;
            this.btnSpecification.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSpecification.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSpecification.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnSpecification.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSpecification.BtnText = "规格";
            this.btnSpecification.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnSpecification.ConerRadius = 10;
            this.btnSpecification.CtlName = null;
            this.btnSpecification.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSpecification.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnSpecification.ImgBtn_TransFillColor = true;
            this.btnSpecification.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSpecification.IsAllowCheckd = true;
            this.btnSpecification.IsAllowShowRect = true;
            this.btnSpecification.IsChecked = false;
            this.btnSpecification.IsChecked_Tips = false;
            this.btnSpecification.IsClickCancel = true;
            this.btnSpecification.IsRadioButton = false;
            this.btnSpecification.IsRadius = false;
            this.btnSpecification.IsShowRect = false;
            this.btnSpecification.IsShowTips = false;
            this.btnSpecification.IsThemeButton = true;
            this.btnSpecification.Location = new System.Drawing.Point(436, 13);
            this.btnSpecification.Name = "btnSpecification";
            this.btnSpecification.RadioButtonGroup = "";
            this.btnSpecification.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnSpecification.RectWidth = 1;
            this.btnSpecification.Size = new System.Drawing.Size(135, 35);
            this.btnSpecification.TabIndex = 9;
            this.btnSpecification.TabStop = false;
            this.btnSpecification.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnSpecification.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSpecification.TipsForeColor = System.Drawing.Color.White;
            this.btnSpecification.TipsText = "";
            // 
            // btnGoodsCode
            // 
            this.btnGoodsCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGoodsCode.BackColor = System.Drawing.Color.Transparent;
            this.btnGoodsCode.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnGoodsCode.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGoodsCode.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnGoodsCode.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnGoodsCode.BtnText = "编码";
            this.btnGoodsCode.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnGoodsCode.ConerRadius = 10;
            this.btnGoodsCode.CtlName = null;
            this.btnGoodsCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGoodsCode.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnGoodsCode.ImgBtn_TransFillColor = true;
            this.btnGoodsCode.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGoodsCode.IsAllowCheckd = true;
            this.btnGoodsCode.IsAllowShowRect = true;
            this.btnGoodsCode.IsChecked = false;
            this.btnGoodsCode.IsChecked_Tips = false;
            this.btnGoodsCode.IsClickCancel = true;
            this.btnGoodsCode.IsRadioButton = false;
            this.btnGoodsCode.IsRadius = false;
            this.btnGoodsCode.IsShowRect = false;
            this.btnGoodsCode.IsShowTips = false;
            this.btnGoodsCode.IsThemeButton = true;
            this.btnGoodsCode.Location = new System.Drawing.Point(577, 13);
            this.btnGoodsCode.Name = "btnGoodsCode";
            this.btnGoodsCode.RadioButtonGroup = "";
            this.btnGoodsCode.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnGoodsCode.RectWidth = 1;
            this.btnGoodsCode.Size = new System.Drawing.Size(135, 35);
            this.btnGoodsCode.TabIndex = 10;
            this.btnGoodsCode.TabStop = false;
            this.btnGoodsCode.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnGoodsCode.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnGoodsCode.TipsForeColor = System.Drawing.Color.White;
            this.btnGoodsCode.TipsText = "";
            // 
            // btnVipPrice
            // 
            this.btnVipPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVipPrice.BackColor = System.Drawing.Color.Transparent;
            this.btnVipPrice.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnVipPrice.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnVipPrice.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnVipPrice.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnVipPrice.BtnText = "会员价";
            this.btnVipPrice.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnVipPrice.ConerRadius = 10;
            this.btnVipPrice.CtlName = null;
            this.btnVipPrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVipPrice.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnVipPrice.ImgBtn_TransFillColor = true;
            this.btnVipPrice.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnVipPrice.IsAllowCheckd = true;
            this.btnVipPrice.IsAllowShowRect = true;
            this.btnVipPrice.IsChecked = false;
            this.btnVipPrice.IsChecked_Tips = false;
            this.btnVipPrice.IsClickCancel = true;
            this.btnVipPrice.IsRadioButton = false;
            this.btnVipPrice.IsRadius = false;
            this.btnVipPrice.IsShowRect = false;
            this.btnVipPrice.IsShowTips = false;
            this.btnVipPrice.IsThemeButton = true;
            this.btnVipPrice.Location = new System.Drawing.Point(718, 13);
            this.btnVipPrice.Name = "btnVipPrice";
            this.btnVipPrice.RadioButtonGroup = "";
            this.btnVipPrice.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnVipPrice.RectWidth = 1;
            this.btnVipPrice.Size = new System.Drawing.Size(135, 35);
            this.btnVipPrice.TabIndex = 12;
            this.btnVipPrice.TabStop = false;
            this.btnVipPrice.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnVipPrice.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnVipPrice.TipsForeColor = System.Drawing.Color.White;
            this.btnVipPrice.TipsText = "";
            // 
            // btnUnit
            // 
            this.btnUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUnit.BackColor = System.Drawing.Color.Transparent;
            this.btnUnit.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnUnit.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUnit.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnUnit.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnUnit.BtnText = "单位";
            this.btnUnit.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnUnit.ConerRadius = 10;
            this.btnUnit.CtlName = null;
            this.btnUnit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUnit.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnUnit.ImgBtn_TransFillColor = true;
            this.btnUnit.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUnit.IsAllowCheckd = true;
            this.btnUnit.IsAllowShowRect = true;
            this.btnUnit.IsChecked = false;
            this.btnUnit.IsChecked_Tips = false;
            this.btnUnit.IsClickCancel = true;
            this.btnUnit.IsRadioButton = false;
            this.btnUnit.IsRadius = false;
            this.btnUnit.IsShowRect = false;
            this.btnUnit.IsShowTips = false;
            this.btnUnit.IsThemeButton = true;
            this.btnUnit.Location = new System.Drawing.Point(859, 13);
            this.btnUnit.Name = "btnUnit";
            this.btnUnit.RadioButtonGroup = "";
            this.btnUnit.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnUnit.RectWidth = 1;
            this.btnUnit.Size = new System.Drawing.Size(135, 35);
            this.btnUnit.TabIndex = 13;
            this.btnUnit.TabStop = false;
            this.btnUnit.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnUnit.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnUnit.TipsForeColor = System.Drawing.Color.White;
            this.btnUnit.TipsText = "";
            // 
            // btnAmount
            // 
            this.btnAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAmount.BackColor = System.Drawing.Color.Transparent;
            this.btnAmount.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAmount.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAmount.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnAmount.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnAmount.BtnText = "总价";
            this.btnAmount.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnAmount.ConerRadius = 10;
            this.btnAmount.CtlName = null;
            this.btnAmount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAmount.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnAmount.ImgBtn_TransFillColor = true;
            this.btnAmount.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAmount.IsAllowCheckd = true;
            this.btnAmount.IsAllowShowRect = true;
            this.btnAmount.IsChecked = false;
            this.btnAmount.IsChecked_Tips = false;
            this.btnAmount.IsClickCancel = true;
            this.btnAmount.IsRadioButton = false;
            this.btnAmount.IsRadius = false;
            this.btnAmount.IsShowRect = false;
            this.btnAmount.IsShowTips = false;
            this.btnAmount.IsThemeButton = true;
            this.btnAmount.Location = new System.Drawing.Point(13, 54);
            this.btnAmount.Name = "btnAmount";
            this.btnAmount.RadioButtonGroup = "";
            this.btnAmount.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnAmount.RectWidth = 1;
            this.btnAmount.Size = new System.Drawing.Size(135, 35);
            this.btnAmount.TabIndex = 14;
            this.btnAmount.TabStop = false;
            this.btnAmount.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnAmount.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnAmount.TipsForeColor = System.Drawing.Color.White;
            this.btnAmount.TipsText = "";
            // 
            // btnQuantity
            // 
            this.btnQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuantity.BackColor = System.Drawing.Color.Transparent;
            this.btnQuantity.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnQuantity.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQuantity.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnQuantity.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnQuantity.BtnText = "数量";
            this.btnQuantity.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnQuantity.ConerRadius = 10;
            this.btnQuantity.CtlName = null;
            this.btnQuantity.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuantity.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnQuantity.ImgBtn_TransFillColor = true;
            this.btnQuantity.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQuantity.IsAllowCheckd = true;
            this.btnQuantity.IsAllowShowRect = true;
            this.btnQuantity.IsChecked = false;
            this.btnQuantity.IsChecked_Tips = false;
            this.btnQuantity.IsClickCancel = true;
            this.btnQuantity.IsRadioButton = false;
            this.btnQuantity.IsRadius = false;
            this.btnQuantity.IsShowRect = false;
            this.btnQuantity.IsShowTips = false;
            this.btnQuantity.IsThemeButton = true;
            this.btnQuantity.Location = new System.Drawing.Point(154, 54);
            this.btnQuantity.Name = "btnQuantity";
            this.btnQuantity.RadioButtonGroup = "";
            this.btnQuantity.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnQuantity.RectWidth = 1;
            this.btnQuantity.Size = new System.Drawing.Size(135, 35);
            this.btnQuantity.TabIndex = 15;
            this.btnQuantity.TabStop = false;
            this.btnQuantity.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnQuantity.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnQuantity.TipsForeColor = System.Drawing.Color.White;
            this.btnQuantity.TipsText = "";
            // 
            // btnBranchName
            // 
            this.btnBranchName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBranchName.BackColor = System.Drawing.Color.Transparent;
            this.btnBranchName.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnBranchName.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBranchName.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnBranchName.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnBranchName.BtnText = "店名";
            this.btnBranchName.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnBranchName.ConerRadius = 10;
            this.btnBranchName.CtlName = null;
            this.btnBranchName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBranchName.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnBranchName.ImgBtn_TransFillColor = true;
            this.btnBranchName.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBranchName.IsAllowCheckd = true;
            this.btnBranchName.IsAllowShowRect = true;
            this.btnBranchName.IsChecked = false;
            this.btnBranchName.IsChecked_Tips = false;
            this.btnBranchName.IsClickCancel = true;
            this.btnBranchName.IsRadioButton = false;
            this.btnBranchName.IsRadius = false;
            this.btnBranchName.IsShowRect = false;
            this.btnBranchName.IsShowTips = false;
            this.btnBranchName.IsThemeButton = true;
            this.btnBranchName.Location = new System.Drawing.Point(295, 54);
            this.btnBranchName.Name = "btnBranchName";
            this.btnBranchName.RadioButtonGroup = "";
            this.btnBranchName.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnBranchName.RectWidth = 1;
            this.btnBranchName.Size = new System.Drawing.Size(135, 35);
            this.btnBranchName.TabIndex = 16;
            this.btnBranchName.TabStop = false;
            this.btnBranchName.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnBranchName.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnBranchName.TipsForeColor = System.Drawing.Color.White;
            this.btnBranchName.TipsText = "";
            // 
            // btnComeFrom
            // 
            this.btnComeFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnComeFrom.BackColor = System.Drawing.Color.Transparent;
            this.btnComeFrom.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnComeFrom.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnComeFrom.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnComeFrom.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnComeFrom.BtnText = "产地";
            this.btnComeFrom.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnComeFrom.ConerRadius = 10;
            this.btnComeFrom.CtlName = null;
            this.btnComeFrom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnComeFrom.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnComeFrom.ImgBtn_TransFillColor = true;
            this.btnComeFrom.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnComeFrom.IsAllowCheckd = true;
            this.btnComeFrom.IsAllowShowRect = true;
            this.btnComeFrom.IsChecked = false;
            this.btnComeFrom.IsChecked_Tips = false;
            this.btnComeFrom.IsClickCancel = true;
            this.btnComeFrom.IsRadioButton = false;
            this.btnComeFrom.IsRadius = false;
            this.btnComeFrom.IsShowRect = false;
            this.btnComeFrom.IsShowTips = false;
            this.btnComeFrom.IsThemeButton = true;
            this.btnComeFrom.Location = new System.Drawing.Point(436, 54);
            this.btnComeFrom.Name = "btnComeFrom";
            this.btnComeFrom.RadioButtonGroup = "";
            this.btnComeFrom.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnComeFrom.RectWidth = 1;
            this.btnComeFrom.Size = new System.Drawing.Size(135, 35);
            this.btnComeFrom.TabIndex = 17;
            this.btnComeFrom.TabStop = false;
            this.btnComeFrom.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnComeFrom.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnComeFrom.TipsForeColor = System.Drawing.Color.White;
            this.btnComeFrom.TipsText = "";
            // 
            // btnTraceCode
            // 
            this.btnTraceCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTraceCode.BackColor = System.Drawing.Color.Transparent;
            this.btnTraceCode.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnTraceCode.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTraceCode.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnTraceCode.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnTraceCode.BtnText = "追溯码";
            this.btnTraceCode.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnTraceCode.ConerRadius = 10;
            this.btnTraceCode.CtlName = null;
            this.btnTraceCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTraceCode.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnTraceCode.ImgBtn_TransFillColor = true;
            this.btnTraceCode.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTraceCode.IsAllowCheckd = true;
            this.btnTraceCode.IsAllowShowRect = true;
            this.btnTraceCode.IsChecked = false;
            this.btnTraceCode.IsChecked_Tips = false;
            this.btnTraceCode.IsClickCancel = true;
            this.btnTraceCode.IsRadioButton = false;
            this.btnTraceCode.IsRadius = false;
            this.btnTraceCode.IsShowRect = false;
            this.btnTraceCode.IsShowTips = false;
            this.btnTraceCode.IsThemeButton = true;
            this.btnTraceCode.Location = new System.Drawing.Point(577, 54);
            this.btnTraceCode.Name = "btnTraceCode";
            this.btnTraceCode.RadioButtonGroup = "";
            this.btnTraceCode.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnTraceCode.RectWidth = 1;
            this.btnTraceCode.Size = new System.Drawing.Size(135, 35);
            this.btnTraceCode.TabIndex = 18;
            this.btnTraceCode.TabStop = false;
            this.btnTraceCode.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnTraceCode.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnTraceCode.TipsForeColor = System.Drawing.Color.White;
            this.btnTraceCode.TipsText = "";
            // 
            // btnDate
            // 
            this.btnDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDate.BackColor = System.Drawing.Color.Transparent;
            this.btnDate.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnDate.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDate.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnDate.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnDate.BtnText = "日期";
            this.btnDate.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnDate.ConerRadius = 10;
            this.btnDate.CtlName = null;
            this.btnDate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDate.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnDate.ImgBtn_TransFillColor = true;
            this.btnDate.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDate.IsAllowCheckd = true;
            this.btnDate.IsAllowShowRect = true;
            this.btnDate.IsChecked = false;
            this.btnDate.IsChecked_Tips = false;
            this.btnDate.IsClickCancel = true;
            this.btnDate.IsRadioButton = false;
            this.btnDate.IsRadius = false;
            this.btnDate.IsShowRect = false;
            this.btnDate.IsShowTips = false;
            this.btnDate.IsThemeButton = true;
            this.btnDate.Location = new System.Drawing.Point(718, 54);
            this.btnDate.Name = "btnDate";
            this.btnDate.RadioButtonGroup = "";
            this.btnDate.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnDate.RectWidth = 1;
            this.btnDate.Size = new System.Drawing.Size(135, 35);
            this.btnDate.TabIndex = 19;
            this.btnDate.TabStop = false;
            this.btnDate.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnDate.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnDate.TipsForeColor = System.Drawing.Color.White;
            this.btnDate.TipsText = "";
            // 
            // btnValidity
            // 
            this.btnValidity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnValidity.BackColor = System.Drawing.Color.Transparent;
            this.btnValidity.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnValidity.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnValidity.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnValidity.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnValidity.BtnText = "保质期";
            this.btnValidity.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnValidity.ConerRadius = 10;
            this.btnValidity.CtlName = null;
            this.btnValidity.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnValidity.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnValidity.ImgBtn_TransFillColor = true;
            this.btnValidity.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnValidity.IsAllowCheckd = true;
            this.btnValidity.IsAllowShowRect = true;
            this.btnValidity.IsChecked = false;
            this.btnValidity.IsChecked_Tips = false;
            this.btnValidity.IsClickCancel = true;
            this.btnValidity.IsRadioButton = false;
            this.btnValidity.IsRadius = false;
            this.btnValidity.IsShowRect = false;
            this.btnValidity.IsShowTips = false;
            this.btnValidity.IsThemeButton = true;
            this.btnValidity.Location = new System.Drawing.Point(859, 54);
            this.btnValidity.Name = "btnValidity";
            this.btnValidity.RadioButtonGroup = "";
            this.btnValidity.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnValidity.RectWidth = 1;
            this.btnValidity.Size = new System.Drawing.Size(135, 35);
            this.btnValidity.TabIndex = 20;
            this.btnValidity.TabStop = false;
            this.btnValidity.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnValidity.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnValidity.TipsForeColor = System.Drawing.Color.White;
            this.btnValidity.TipsText = "";
            // 
            // btnPosCode
            // 
            this.btnPosCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPosCode.BackColor = System.Drawing.Color.Transparent;
            this.btnPosCode.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPosCode.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPosCode.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnPosCode.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnPosCode.BtnText = "POS号";
            this.btnPosCode.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnPosCode.ConerRadius = 10;
            this.btnPosCode.CtlName = null;
            this.btnPosCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPosCode.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnPosCode.ImgBtn_TransFillColor = true;
            this.btnPosCode.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPosCode.IsAllowCheckd = true;
            this.btnPosCode.IsAllowShowRect = true;
            this.btnPosCode.IsChecked = false;
            this.btnPosCode.IsChecked_Tips = false;
            this.btnPosCode.IsClickCancel = true;
            this.btnPosCode.IsRadioButton = false;
            this.btnPosCode.IsRadius = false;
            this.btnPosCode.IsShowRect = false;
            this.btnPosCode.IsShowTips = false;
            this.btnPosCode.IsThemeButton = true;
            this.btnPosCode.Location = new System.Drawing.Point(13, 95);
            this.btnPosCode.Name = "btnPosCode";
            this.btnPosCode.RadioButtonGroup = "";
            this.btnPosCode.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnPosCode.RectWidth = 1;
            this.btnPosCode.Size = new System.Drawing.Size(135, 35);
            this.btnPosCode.TabIndex = 21;
            this.btnPosCode.TabStop = false;
            this.btnPosCode.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnPosCode.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPosCode.TipsForeColor = System.Drawing.Color.White;
            this.btnPosCode.TipsText = "";
            // 
            // btnSalePrice
            // 
            this.btnSalePrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSalePrice.BackColor = System.Drawing.Color.Transparent;
            this.btnSalePrice.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSalePrice.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSalePrice.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnSalePrice.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnSalePrice.BtnText = "单价";
            this.btnSalePrice.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnSalePrice.ConerRadius = 10;
            this.btnSalePrice.CtlName = null;
            this.btnSalePrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSalePrice.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnSalePrice.ImgBtn_TransFillColor = true;
            this.btnSalePrice.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSalePrice.IsAllowCheckd = true;
            this.btnSalePrice.IsAllowShowRect = true;
            this.btnSalePrice.IsChecked = false;
            this.btnSalePrice.IsChecked_Tips = false;
            this.btnSalePrice.IsClickCancel = true;
            this.btnSalePrice.IsRadioButton = false;
            this.btnSalePrice.IsRadius = false;
            this.btnSalePrice.IsShowRect = false;
            this.btnSalePrice.IsShowTips = false;
            this.btnSalePrice.IsThemeButton = true;
            this.btnSalePrice.Location = new System.Drawing.Point(154, 95);
            this.btnSalePrice.Name = "btnSalePrice";
            this.btnSalePrice.RadioButtonGroup = "";
            this.btnSalePrice.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnSalePrice.RectWidth = 1;
            this.btnSalePrice.Size = new System.Drawing.Size(135, 35);
            this.btnSalePrice.TabIndex = 22;
            this.btnSalePrice.TabStop = false;
            this.btnSalePrice.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnSalePrice.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSalePrice.TipsForeColor = System.Drawing.Color.White;
            this.btnSalePrice.TipsText = "";
            // 
            // btnCustom1
            // 
            this.btnCustom1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCustom1.BackColor = System.Drawing.Color.Transparent;
            this.btnCustom1.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnCustom1.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCustom1.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnCustom1.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnCustom1.BtnText = "自定义文本1";
            this.btnCustom1.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnCustom1.ConerRadius = 10;
            this.btnCustom1.CtlName = null;
            this.btnCustom1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCustom1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnCustom1.ImgBtn_TransFillColor = true;
            this.btnCustom1.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCustom1.IsAllowCheckd = true;
            this.btnCustom1.IsAllowShowRect = true;
            this.btnCustom1.IsChecked = false;
            this.btnCustom1.IsChecked_Tips = false;
            this.btnCustom1.IsClickCancel = true;
            this.btnCustom1.IsRadioButton = false;
            this.btnCustom1.IsRadius = false;
            this.btnCustom1.IsShowRect = false;
            this.btnCustom1.IsShowTips = false;
            this.btnCustom1.IsThemeButton = true;
            this.btnCustom1.Location = new System.Drawing.Point(295, 95);
            this.btnCustom1.Name = "btnCustom1";
            this.btnCustom1.RadioButtonGroup = "";
            this.btnCustom1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnCustom1.RectWidth = 1;
            this.btnCustom1.Size = new System.Drawing.Size(135, 35);
            this.btnCustom1.TabIndex = 23;
            this.btnCustom1.TabStop = false;
            this.btnCustom1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnCustom1.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnCustom1.TipsForeColor = System.Drawing.Color.White;
            this.btnCustom1.TipsText = "";
            // 
            // btnCustom2
            // 
            this.btnCustom2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCustom2.BackColor = System.Drawing.Color.Transparent;
            this.btnCustom2.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnCustom2.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCustom2.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnCustom2.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnCustom2.BtnText = "自定义文本2";
            this.btnCustom2.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnCustom2.ConerRadius = 10;
            this.btnCustom2.CtlName = null;
            this.btnCustom2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCustom2.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnCustom2.ImgBtn_TransFillColor = true;
            this.btnCustom2.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCustom2.IsAllowCheckd = true;
            this.btnCustom2.IsAllowShowRect = true;
            this.btnCustom2.IsChecked = false;
            this.btnCustom2.IsChecked_Tips = false;
            this.btnCustom2.IsClickCancel = true;
            this.btnCustom2.IsRadioButton = false;
            this.btnCustom2.IsRadius = false;
            this.btnCustom2.IsShowRect = false;
            this.btnCustom2.IsShowTips = false;
            this.btnCustom2.IsThemeButton = true;
            this.btnCustom2.Location = new System.Drawing.Point(436, 95);
            this.btnCustom2.Name = "btnCustom2";
            this.btnCustom2.RadioButtonGroup = "";
            this.btnCustom2.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnCustom2.RectWidth = 1;
            this.btnCustom2.Size = new System.Drawing.Size(135, 35);
            this.btnCustom2.TabIndex = 24;
            this.btnCustom2.TabStop = false;
            this.btnCustom2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnCustom2.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnCustom2.TipsForeColor = System.Drawing.Color.White;
            this.btnCustom2.TipsText = "";
            // 
            // btnCustom3
            // 
            this.btnCustom3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCustom3.BackColor = System.Drawing.Color.Transparent;
            this.btnCustom3.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnCustom3.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCustom3.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnCustom3.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnCustom3.BtnText = "自定义文本3";
            this.btnCustom3.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnCustom3.ConerRadius = 10;
            this.btnCustom3.CtlName = null;
            this.btnCustom3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCustom3.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnCustom3.ImgBtn_TransFillColor = true;
            this.btnCustom3.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCustom3.IsAllowCheckd = true;
            this.btnCustom3.IsAllowShowRect = true;
            this.btnCustom3.IsChecked = false;
            this.btnCustom3.IsChecked_Tips = false;
            this.btnCustom3.IsClickCancel = true;
            this.btnCustom3.IsRadioButton = false;
            this.btnCustom3.IsRadius = false;
            this.btnCustom3.IsShowRect = false;
            this.btnCustom3.IsShowTips = false;
            this.btnCustom3.IsThemeButton = true;
            this.btnCustom3.Location = new System.Drawing.Point(577, 95);
            this.btnCustom3.Name = "btnCustom3";
            this.btnCustom3.RadioButtonGroup = "";
            this.btnCustom3.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnCustom3.RectWidth = 1;
            this.btnCustom3.Size = new System.Drawing.Size(135, 35);
            this.btnCustom3.TabIndex = 25;
            this.btnCustom3.TabStop = false;
            this.btnCustom3.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnCustom3.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnCustom3.TipsForeColor = System.Drawing.Color.White;
            this.btnCustom3.TipsText = "";
            // 
            // btnCustom4
            // 
            this.btnCustom4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCustom4.BackColor = System.Drawing.Color.Transparent;
            this.btnCustom4.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnCustom4.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCustom4.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(185)))), ((int)(((byte)(199)))));
            this.btnCustom4.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnCustom4.BtnText = "自定义文本4";
            this.btnCustom4.BtnType = belbebex.pos.ui.themes.BtnType.Label;
            this.btnCustom4.ConerRadius = 10;
            this.btnCustom4.CtlName = null;
            this.btnCustom4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCustom4.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(68)))), ((int)(((byte)(83)))));
            this.btnCustom4.ImgBtn_TransFillColor = true;
            this.btnCustom4.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCustom4.IsAllowCheckd = true;
            this.btnCustom4.IsAllowShowRect = true;
            this.btnCustom4.IsChecked = false;
            this.btnCustom4.IsChecked_Tips = false;
            this.btnCustom4.IsClickCancel = true;
            this.btnCustom4.IsRadioButton = false;
            this.btnCustom4.IsRadius = false;
            this.btnCustom4.IsShowRect = false;
            this.btnCustom4.IsShowTips = false;
            this.btnCustom4.IsThemeButton = true;
            this.btnCustom4.Location = new System.Drawing.Point(718, 95);
            this.btnCustom4.Name = "btnCustom4";
            this.btnCustom4.RadioButtonGroup = "";
            this.btnCustom4.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnCustom4.RectWidth = 1;
            this.btnCustom4.Size = new System.Drawing.Size(135, 35);
            this.btnCustom4.TabIndex = 26;
            this.btnCustom4.TabStop = false;
            this.btnCustom4.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnCustom4.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnCustom4.TipsForeColor = System.Drawing.Color.White;
            this.btnCustom4.TipsText = "";
            // 
            // metroPanel2
            // 
            this.metroPanel2.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel2.Controls.Add(this.lblCustomTextEmptyTip);
            this.metroPanel2.Controls.Add(this.labelEx3);
            this.metroPanel2.Controls.Add(this.pnlAttr);
            this.metroPanel2.Controls.Add(this.labelEx2);
            this.metroPanel2.Controls.Add(this.pnlPreview);
            this.metroPanel2.Controls.Add(this.metroPanel8);
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel2.Location = new System.Drawing.Point(0, 0);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Padding = new System.Windows.Forms.Padding(20, 0, 20, 10);
            this.metroPanel2.Size = new System.Drawing.Size(1008, 510);
            this.metroPanel2.TabIndex = 14;
            // 
            // lblCustomTextEmptyTip
            // 
            this.lblCustomTextEmptyTip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCustomTextEmptyTip.AutoSize = true;
            this.lblCustomTextEmptyTip.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCustomTextEmptyTip.ForeColor = System.Drawing.Color.Red;
            this.lblCustomTextEmptyTip.Location = new System.Drawing.Point(636, 483);
            this.lblCustomTextEmptyTip.Name = "lblCustomTextEmptyTip";
            this.lblCustomTextEmptyTip.Size = new System.Drawing.Size(280, 14);
            this.lblCustomTextEmptyTip.TabIndex = 16;
            this.lblCustomTextEmptyTip.Text = "*注意：自定义文本为空时，将不保存此标签";
            this.lblCustomTextEmptyTip.Visible = false;
            // 
            // labelEx3
            // 
            this.labelEx3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelEx3.BackColor = System.Drawing.Color.Transparent;
            this.labelEx3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx3.FontSize = 12;
            this.labelEx3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx3.IsBold = false;
            this.labelEx3.IsThemeTxt = true;
            this.labelEx3.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx3.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx3.Location = new System.Drawing.Point(483, 30);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(490, 24);
            this.labelEx3.TabIndex = 14;
            this.labelEx3.Text = "注意：新增字段均在左上角，为防遮挡请拖动位置之后在新增。";
            this.labelEx3.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // pnlAttr
            // 
            this.pnlAttr.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlAttr.BackColor = System.Drawing.Color.Transparent;
            this.pnlAttr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAttr.Controls.Add(this.txtCustom);
            this.pnlAttr.Controls.Add(this.lblIsBold);
            this.pnlAttr.Controls.Add(this.txtScaleX);
            this.pnlAttr.Controls.Add(this.cbxFontSize);
            this.pnlAttr.Controls.Add(this.txtScaleY);
            this.pnlAttr.Controls.Add(this.lblFontSize);
            this.pnlAttr.Controls.Add(this.lblScaleY);
            this.pnlAttr.Controls.Add(this.switchIsBold);
            this.pnlAttr.Controls.Add(this.lblName);
            this.pnlAttr.Controls.Add(this.btnLblNameShow);
            this.pnlAttr.Controls.Add(this.splitLine_H1);
            this.pnlAttr.Controls.Add(this.lblAttr);
            this.pnlAttr.Controls.Add(this.lblScaleX);
            this.pnlAttr.Location = new System.Drawing.Point(523, 331);
            this.pnlAttr.Name = "pnlAttr";
            this.pnlAttr.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pnlAttr.Size = new System.Drawing.Size(393, 149);
            this.pnlAttr.TabIndex = 13;
            this.pnlAttr.Visible = false;
            this.pnlAttr.VisibleChanged += new System.EventHandler(this.pnlAttr_VisibleChanged);
            // 
            // txtCustom
            // 
            this.txtCustom.BackColor = System.Drawing.Color.Transparent;
            this.txtCustom.ConerRadius = 10;
            this.txtCustom.DecimalPlaces = 2;
            this.txtCustom.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtCustom.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtCustom.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtCustom.IconText = null;
            this.txtCustom.IsAllowShowRect = true;
            this.txtCustom.IsNegatice = false;
            this.txtCustom.IsRadius = true;
            this.txtCustom.IsShowIcon = false;
            this.txtCustom.IsShowRect = true;
            this.txtCustom.IsThemeTxt = true;
            this.txtCustom.Location = new System.Drawing.Point(8, 93);
            this.txtCustom.MaxLength = 32767;
            this.txtCustom.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtCustom.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtCustom.Name = "txtCustom";
            this.txtCustom.Padding = new System.Windows.Forms.Padding(5);
            this.txtCustom.PasswordChar = '\0';
            this.txtCustom.PromptColor = System.Drawing.Color.Gray;
            this.txtCustom.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCustom.PromptText = "请输入自定义文本";
            this.txtCustom.ReadOnly = false;
            this.txtCustom.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtCustom.RectWidth = 1;
            this.txtCustom.SelectionStart = 0;
            this.txtCustom.Size = new System.Drawing.Size(368, 35);
            this.txtCustom.TabIndex = 18;
            this.txtCustom.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtCustom.TxtContent = "";
            this.txtCustom.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtCustom.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtCustom.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // lblIsBold
            // 
            this.lblIsBold.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblIsBold.AutoSize = true;
            this.lblIsBold.BackColor = System.Drawing.Color.Transparent;
            this.lblIsBold.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblIsBold.FontSize = 12;
            this.lblIsBold.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.lblIsBold.IsBold = false;
            this.lblIsBold.IsThemeTxt = true;
            this.lblIsBold.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblIsBold.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lblIsBold.Location = new System.Drawing.Point(230, 54);
            this.lblIsBold.Name = "lblIsBold";
            this.lblIsBold.Size = new System.Drawing.Size(46, 21);
            this.lblIsBold.TabIndex = 71;
            this.lblIsBold.Text = "加粗:";
            this.lblIsBold.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // txtScaleX
            // 
            this.txtScaleX.BackColor = System.Drawing.Color.Transparent;
            this.txtScaleX.ConerRadius = 10;
            this.txtScaleX.DecimalPlaces = 2;
            this.txtScaleX.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtScaleX.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtScaleX.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtScaleX.IconText = null;
            this.txtScaleX.IsAllowShowRect = true;
            this.txtScaleX.IsNegatice = false;
            this.txtScaleX.IsRadius = true;
            this.txtScaleX.IsShowIcon = false;
            this.txtScaleX.IsShowRect = true;
            this.txtScaleX.IsThemeTxt = true;
            this.txtScaleX.Location = new System.Drawing.Point(61, 48);
            this.txtScaleX.MaxLength = 32767;
            this.txtScaleX.MaxValue = new decimal(new int[] { 501, 0, 0, 0 });
            this.txtScaleX.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtScaleX.Name = "txtScaleX";
            this.txtScaleX.Padding = new System.Windows.Forms.Padding(5);
            this.txtScaleX.PasswordChar = '\0';
            this.txtScaleX.PromptColor = System.Drawing.Color.Gray;
            this.txtScaleX.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtScaleX.PromptText = "";
            this.txtScaleX.ReadOnly = false;
            this.txtScaleX.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtScaleX.RectWidth = 1;
            this.txtScaleX.SelectionStart = 0;
            this.txtScaleX.Size = new System.Drawing.Size(115, 35);
            this.txtScaleX.TabIndex = 20;
            this.txtScaleX.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtScaleX.TxtContent = "";
            this.txtScaleX.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtScaleX.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtScaleX.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            this.txtScaleX.TextBoxExChanged += new System.EventHandler(this.txtScaleX_TextBoxExChanged);
            // 
            // cbxFontSize
            // 
            this.cbxFontSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbxFontSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.cbxFontSize.FormattingEnabled = true;
            this.cbxFontSize.ItemHeight = 24;
            this.cbxFontSize.Items.AddRange(new object[] {
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "22",
            "24",
            "26",
            "28",
            "30",
            "35",
            "40",
            "45",
            "50",
            "72"});
            this.cbxFontSize.Location = new System.Drawing.Point(70, 50);
            this.cbxFontSize.Name = "cbxFontSize";
            this.cbxFontSize.Size = new System.Drawing.Size(145, 30);
            this.cbxFontSize.Style = belbebex.ui.metro.MetroColorStyle.Custom;
            this.cbxFontSize.TabIndex = 69;
            this.cbxFontSize.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.cbxFontSize.UseCustomBackColor = true;
            this.cbxFontSize.UseCustomForeColor = true;
            this.cbxFontSize.UseSelectable = true;
            this.cbxFontSize.SelectedIndexChanged += new System.EventHandler(this.cbxFontSize_SelectedIndexChanged);
            // 
            // txtScaleY
            // 
            this.txtScaleY.BackColor = System.Drawing.Color.Transparent;
            this.txtScaleY.ConerRadius = 10;
            this.txtScaleY.DecimalPlaces = 2;
            this.txtScaleY.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtScaleY.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtScaleY.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtScaleY.IconText = null;
            this.txtScaleY.IsAllowShowRect = true;
            this.txtScaleY.IsNegatice = false;
            this.txtScaleY.IsRadius = true;
            this.txtScaleY.IsShowIcon = false;
            this.txtScaleY.IsShowRect = true;
            this.txtScaleY.IsThemeTxt = true;
            this.txtScaleY.Location = new System.Drawing.Point(242, 48);
            this.txtScaleY.MaxLength = 32767;
            this.txtScaleY.MaxValue = new decimal(new int[] { 501, 0, 0, 0 });
            this.txtScaleY.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtScaleY.Name = "txtScaleY";
            this.txtScaleY.Padding = new System.Windows.Forms.Padding(5);
            this.txtScaleY.PasswordChar = '\0';
            this.txtScaleY.PromptColor = System.Drawing.Color.Gray;
            this.txtScaleY.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtScaleY.PromptText = "";
            this.txtScaleY.ReadOnly = false;
            this.txtScaleY.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtScaleY.RectWidth = 1;
            this.txtScaleY.SelectionStart = 0;
            this.txtScaleY.Size = new System.Drawing.Size(115, 35);
            this.txtScaleY.TabIndex = 19;
            this.txtScaleY.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtScaleY.TxtContent = "";
            this.txtScaleY.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtScaleY.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtScaleY.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            this.txtScaleY.TextBoxExChanged += new System.EventHandler(this.txtScaleY_TextBoxExChanged);
            // 
            // lblFontSize
            // 
            this.lblFontSize.AutoSize = true;
            this.lblFontSize.BackColor = System.Drawing.Color.Transparent;
            this.lblFontSize.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblFontSize.FontSize = 12;
            this.lblFontSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.lblFontSize.IsBold = false;
            this.lblFontSize.IsThemeTxt = true;
            this.lblFontSize.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblFontSize.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lblFontSize.Location = new System.Drawing.Point(11, 54);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(58, 21);
            this.lblFontSize.TabIndex = 14;
            this.lblFontSize.Text = "字号：";
            this.lblFontSize.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // lblScaleY
            // 
            this.lblScaleY.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblScaleY.AutoSize = true;
            this.lblScaleY.BackColor = System.Drawing.Color.Transparent;
            this.lblScaleY.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblScaleY.FontSize = 12;
            this.lblScaleY.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.lblScaleY.IsBold = false;
            this.lblScaleY.IsThemeTxt = true;
            this.lblScaleY.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblScaleY.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lblScaleY.Location = new System.Drawing.Point(194, 55);
            this.lblScaleY.Name = "lblScaleY";
            this.lblScaleY.Size = new System.Drawing.Size(42, 21);
            this.lblScaleY.TabIndex = 18;
            this.lblScaleY.Text = "高：";
            this.lblScaleY.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // switchIsBold
            // 
            this.switchIsBold.BackColor = System.Drawing.Color.Transparent;
            this.switchIsBold.Checked = false;
            this.switchIsBold.FalseColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.switchIsBold.FalseTextColr = System.Drawing.Color.White;
            this.switchIsBold.Location = new System.Drawing.Point(282, 49);
            this.switchIsBold.Name = "switchIsBold";
            this.switchIsBold.Size = new System.Drawing.Size(95, 31);
            this.switchIsBold.SwitchType = belbebex.pos.ui.UserControls.SwitchType.Ellipse;
            this.switchIsBold.TabIndex = 70;
            this.switchIsBold.Texts = new string[] {
        "否",
        "是"};
            this.switchIsBold.TrueColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.switchIsBold.TrueTextColr = System.Drawing.Color.White;
            this.switchIsBold.CheckedChanged += new System.EventHandler(this.switchIsBold_CheckedChanged);
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblName.FontSize = 12;
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.lblName.IsBold = false;
            this.lblName.IsThemeTxt = true;
            this.lblName.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblName.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lblName.Location = new System.Drawing.Point(4, 99);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(62, 21);
            this.lblName.TabIndex = 12;
            this.lblName.Text = "标签名:";
            this.lblName.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // btnLblNameShow
            // 
            this.btnLblNameShow.BackColor = System.Drawing.Color.Transparent;
            this.btnLblNameShow.Checked = false;
            this.btnLblNameShow.FalseColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.btnLblNameShow.FalseTextColr = System.Drawing.Color.White;
            this.btnLblNameShow.Location = new System.Drawing.Point(68, 93);
            this.btnLblNameShow.Name = "btnLblNameShow";
            this.btnLblNameShow.Size = new System.Drawing.Size(104, 31);
            this.btnLblNameShow.SwitchType = belbebex.pos.ui.UserControls.SwitchType.Ellipse;
            this.btnLblNameShow.TabIndex = 4;
            this.btnLblNameShow.Texts = new string[] {
        "不显示",
        "显示"};
            this.btnLblNameShow.TrueColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnLblNameShow.TrueTextColr = System.Drawing.Color.White;
            // 
            // splitLine_H1
            // 
            this.splitLine_H1.BackColor = System.Drawing.Color.Gray;
            this.splitLine_H1.Location = new System.Drawing.Point(-1, 28);
            this.splitLine_H1.Name = "splitLine_H1";
            this.splitLine_H1.Size = new System.Drawing.Size(393, 1);
            this.splitLine_H1.TabIndex = 17;
            this.splitLine_H1.TabStop = false;
            this.splitLine_H1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // lblAttr
            // 
            this.lblAttr.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblAttr.AutoSize = true;
            this.lblAttr.BackColor = System.Drawing.Color.Transparent;
            this.lblAttr.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblAttr.FontSize = 12;
            this.lblAttr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.lblAttr.IsBold = false;
            this.lblAttr.IsThemeTxt = true;
            this.lblAttr.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblAttr.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lblAttr.Location = new System.Drawing.Point(13, 3);
            this.lblAttr.Name = "lblAttr";
            this.lblAttr.Size = new System.Drawing.Size(74, 21);
            this.lblAttr.TabIndex = 16;
            this.lblAttr.Text = "商品名称";
            this.lblAttr.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // lblScaleX
            // 
            this.lblScaleX.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblScaleX.AutoSize = true;
            this.lblScaleX.BackColor = System.Drawing.Color.Transparent;
            this.lblScaleX.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblScaleX.FontSize = 12;
            this.lblScaleX.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.lblScaleX.IsBold = false;
            this.lblScaleX.IsThemeTxt = true;
            this.lblScaleX.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblScaleX.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.lblScaleX.Location = new System.Drawing.Point(13, 53);
            this.lblScaleX.Name = "lblScaleX";
            this.lblScaleX.Size = new System.Drawing.Size(42, 21);
            this.lblScaleX.TabIndex = 12;
            this.lblScaleX.Text = "宽：";
            this.lblScaleX.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // labelEx2
            // 
            this.labelEx2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelEx2.AutoSize = true;
            this.labelEx2.BackColor = System.Drawing.Color.Transparent;
            this.labelEx2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx2.FontSize = 12;
            this.labelEx2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx2.IsBold = false;
            this.labelEx2.IsThemeTxt = true;
            this.labelEx2.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx2.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx2.Location = new System.Drawing.Point(483, 4);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(490, 21);
            this.labelEx2.TabIndex = 11;
            this.labelEx2.Text = "预览区：可以通过点击下方标签按钮添加一个打印项以进行拖动排版";
            this.labelEx2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // pnlPreview
            // 
            this.pnlPreview.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlPreview.BackColor = System.Drawing.Color.White;
            this.pnlPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPreview.Location = new System.Drawing.Point(523, 55);
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pnlPreview.Size = new System.Drawing.Size(393, 215);
            this.pnlPreview.TabIndex = 10;
            // 
            // metroPanel8
            // 
            this.metroPanel8.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel8.Controls.Add(this.cbxUnit);
            this.metroPanel8.Controls.Add(this.labelEx7);
            this.metroPanel8.Controls.Add(this.txtColumnClearance);
            this.metroPanel8.Controls.Add(this.labelEx6);
            this.metroPanel8.Controls.Add(this.txtRowClearance);
            this.metroPanel8.Controls.Add(this.labelEx5);
            this.metroPanel8.Controls.Add(this.txtPageRow);
            this.metroPanel8.Controls.Add(this.metroLabel3);
            this.metroPanel8.Controls.Add(this.txtPageColumn);
            this.metroPanel8.Controls.Add(this.metroLabel5);
            this.metroPanel8.Controls.Add(this.labelEx4);
            this.metroPanel8.Controls.Add(this.btnIsCutomizeRowAndColumns);
            this.metroPanel8.Controls.Add(this.labelEx1);
            this.metroPanel8.Controls.Add(this.btnEnableKGConvert);
            this.metroPanel8.Controls.Add(this.lableControlView1);
            this.metroPanel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroPanel8.Location = new System.Drawing.Point(20, 0);
            this.metroPanel8.Name = "metroPanel8";
            this.metroPanel8.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.metroPanel8.Size = new System.Drawing.Size(425, 500);
            this.metroPanel8.TabIndex = 9;
            // 
            // txtColumnClearance
            // 
            this.txtColumnClearance.BackColor = System.Drawing.Color.Transparent;
            this.txtColumnClearance.ConerRadius = 5;
            this.txtColumnClearance.DecimalPlaces = 2;
            this.txtColumnClearance.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtColumnClearance.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtColumnClearance.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtColumnClearance.IconText = null;
            this.txtColumnClearance.IsAllowShowRect = true;
            this.txtColumnClearance.IsNegatice = false;
            this.txtColumnClearance.IsRadius = true;
            this.txtColumnClearance.IsShowIcon = false;
            this.txtColumnClearance.IsShowRect = true;
            this.txtColumnClearance.IsThemeTxt = true;
            this.txtColumnClearance.Location = new System.Drawing.Point(345, 389);
            this.txtColumnClearance.MaxLength = 3;
            this.txtColumnClearance.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtColumnClearance.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtColumnClearance.Name = "txtColumnClearance";
            this.txtColumnClearance.Padding = new System.Windows.Forms.Padding(5);
            this.txtColumnClearance.PasswordChar = '\0';
            this.txtColumnClearance.PromptColor = System.Drawing.Color.Gray;
            this.txtColumnClearance.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtColumnClearance.PromptText = "";
            this.txtColumnClearance.ReadOnly = false;
            this.txtColumnClearance.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtColumnClearance.RectWidth = 1;
            this.txtColumnClearance.SelectionStart = 0;
            this.txtColumnClearance.Size = new System.Drawing.Size(69, 35);
            this.txtColumnClearance.TabIndex = 87;
            this.txtColumnClearance.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtColumnClearance.TxtContent = "0";
            this.txtColumnClearance.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtColumnClearance.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtColumnClearance.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            // 
            // labelEx6
            // 
            this.labelEx6.AutoSize = true;
            this.labelEx6.BackColor = System.Drawing.Color.Transparent;
            this.labelEx6.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx6.FontSize = 12;
            this.labelEx6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx6.IsBold = false;
            this.labelEx6.IsThemeTxt = true;
            this.labelEx6.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx6.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx6.Location = new System.Drawing.Point(228, 394);
            this.labelEx6.Name = "labelEx6";
            this.labelEx6.Size = new System.Drawing.Size(114, 21);
            this.labelEx6.TabIndex = 88;
            this.labelEx6.Text = "列间隙(mm)：";
            this.labelEx6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelEx6.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // txtRowClearance
            // 
            this.txtRowClearance.BackColor = System.Drawing.Color.Transparent;
            this.txtRowClearance.ConerRadius = 5;
            this.txtRowClearance.DecimalPlaces = 2;
            this.txtRowClearance.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtRowClearance.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtRowClearance.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtRowClearance.IconText = null;
            this.txtRowClearance.IsAllowShowRect = true;
            this.txtRowClearance.IsNegatice = false;
            this.txtRowClearance.IsRadius = true;
            this.txtRowClearance.IsShowIcon = false;
            this.txtRowClearance.IsShowRect = true;
            this.txtRowClearance.IsThemeTxt = true;
            this.txtRowClearance.Location = new System.Drawing.Point(345, 346);
            this.txtRowClearance.MaxLength = 3;
            this.txtRowClearance.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtRowClearance.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtRowClearance.Name = "txtRowClearance";
            this.txtRowClearance.Padding = new System.Windows.Forms.Padding(5);
            this.txtRowClearance.PasswordChar = '\0';
            this.txtRowClearance.PromptColor = System.Drawing.Color.Gray;
            this.txtRowClearance.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtRowClearance.PromptText = "";
            this.txtRowClearance.ReadOnly = false;
            this.txtRowClearance.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtRowClearance.RectWidth = 1;
            this.txtRowClearance.SelectionStart = 0;
            this.txtRowClearance.Size = new System.Drawing.Size(69, 35);
            this.txtRowClearance.TabIndex = 85;
            this.txtRowClearance.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtRowClearance.TxtContent = "0";
            this.txtRowClearance.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtRowClearance.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtRowClearance.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            // 
            // labelEx5
            // 
            this.labelEx5.AutoSize = true;
            this.labelEx5.BackColor = System.Drawing.Color.Transparent;
            this.labelEx5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx5.FontSize = 12;
            this.labelEx5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx5.IsBold = false;
            this.labelEx5.IsThemeTxt = true;
            this.labelEx5.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx5.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx5.Location = new System.Drawing.Point(230, 352);
            this.labelEx5.Name = "labelEx5";
            this.labelEx5.Size = new System.Drawing.Size(114, 21);
            this.labelEx5.TabIndex = 86;
            this.labelEx5.Text = "行间隙(mm)：";
            this.labelEx5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelEx5.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // txtPageRow
            // 
            this.txtPageRow.BackColor = System.Drawing.Color.Transparent;
            this.txtPageRow.ConerRadius = 5;
            this.txtPageRow.DecimalPlaces = 2;
            this.txtPageRow.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtPageRow.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtPageRow.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtPageRow.IconText = null;
            this.txtPageRow.IsAllowShowRect = true;
            this.txtPageRow.IsNegatice = false;
            this.txtPageRow.IsRadius = true;
            this.txtPageRow.IsShowIcon = false;
            this.txtPageRow.IsShowRect = true;
            this.txtPageRow.IsThemeTxt = true;
            this.txtPageRow.Location = new System.Drawing.Point(148, 346);
            this.txtPageRow.MaxLength = 3;
            this.txtPageRow.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPageRow.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtPageRow.Name = "txtPageRow";
            this.txtPageRow.Padding = new System.Windows.Forms.Padding(5);
            this.txtPageRow.PasswordChar = '\0';
            this.txtPageRow.PromptColor = System.Drawing.Color.Gray;
            this.txtPageRow.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPageRow.PromptText = "";
            this.txtPageRow.ReadOnly = false;
            this.txtPageRow.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtPageRow.RectWidth = 1;
            this.txtPageRow.SelectionStart = 0;
            this.txtPageRow.Size = new System.Drawing.Size(69, 35);
            this.txtPageRow.TabIndex = 82;
            this.txtPageRow.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtPageRow.TxtContent = "1";
            this.txtPageRow.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtPageRow.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtPageRow.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel3.FontSize = 12;
            this.metroLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.metroLabel3.IsBold = false;
            this.metroLabel3.IsThemeTxt = true;
            this.metroLabel3.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel3.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.metroLabel3.Location = new System.Drawing.Point(35, 355);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(106, 21);
            this.metroLabel3.TabIndex = 83;
            this.metroLabel3.Text = "每张纸几行：";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel3.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // txtPageColumn
            // 
            this.txtPageColumn.BackColor = System.Drawing.Color.Transparent;
            this.txtPageColumn.ConerRadius = 5;
            this.txtPageColumn.DecimalPlaces = 2;
            this.txtPageColumn.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.txtPageColumn.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtPageColumn.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.txtPageColumn.IconText = null;
            this.txtPageColumn.IsAllowShowRect = true;
            this.txtPageColumn.IsNegatice = false;
            this.txtPageColumn.IsRadius = true;
            this.txtPageColumn.IsShowIcon = false;
            this.txtPageColumn.IsShowRect = true;
            this.txtPageColumn.IsThemeTxt = true;
            this.txtPageColumn.Location = new System.Drawing.Point(148, 389);
            this.txtPageColumn.MaxLength = 3;
            this.txtPageColumn.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPageColumn.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtPageColumn.Name = "txtPageColumn";
            this.txtPageColumn.Padding = new System.Windows.Forms.Padding(5);
            this.txtPageColumn.PasswordChar = '\0';
            this.txtPageColumn.PromptColor = System.Drawing.Color.Gray;
            this.txtPageColumn.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPageColumn.PromptText = "";
            this.txtPageColumn.ReadOnly = false;
            this.txtPageColumn.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.txtPageColumn.RectWidth = 1;
            this.txtPageColumn.SelectionStart = 0;
            this.txtPageColumn.Size = new System.Drawing.Size(69, 35);
            this.txtPageColumn.TabIndex = 84;
            this.txtPageColumn.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtPageColumn.TxtContent = "1";
            this.txtPageColumn.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.txtPageColumn.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtPageColumn.TxtType = belbebex.pos.ui.Controls.TxtInputType.Integer;
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel5.FontSize = 12;
            this.metroLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.metroLabel5.IsBold = false;
            this.metroLabel5.IsThemeTxt = true;
            this.metroLabel5.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel5.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.metroLabel5.Location = new System.Drawing.Point(35, 394);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(106, 21);
            this.metroLabel5.TabIndex = 81;
            this.metroLabel5.Text = "每张纸几列：";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel5.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // labelEx4
            // 
            this.labelEx4.AutoSize = true;
            this.labelEx4.BackColor = System.Drawing.Color.Transparent;
            this.labelEx4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx4.FontSize = 12;
            this.labelEx4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx4.IsBold = false;
            this.labelEx4.IsThemeTxt = true;
            this.labelEx4.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx4.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx4.Location = new System.Drawing.Point(10, 309);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(138, 21);
            this.labelEx4.TabIndex = 78;
            this.labelEx4.Text = "是否自定义行列：";
            this.labelEx4.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // btnIsCutomizeRowAndColumns
            // 
            this.btnIsCutomizeRowAndColumns.BackColor = System.Drawing.Color.Transparent;
            this.btnIsCutomizeRowAndColumns.Checked = false;
            this.btnIsCutomizeRowAndColumns.FalseColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.btnIsCutomizeRowAndColumns.FalseTextColr = System.Drawing.Color.White;
            this.btnIsCutomizeRowAndColumns.Location = new System.Drawing.Point(152, 303);
            this.btnIsCutomizeRowAndColumns.Name = "btnIsCutomizeRowAndColumns";
            this.btnIsCutomizeRowAndColumns.Size = new System.Drawing.Size(95, 31);
            this.btnIsCutomizeRowAndColumns.SwitchType = belbebex.pos.ui.UserControls.SwitchType.Ellipse;
            this.btnIsCutomizeRowAndColumns.TabIndex = 77;
            this.btnIsCutomizeRowAndColumns.Texts = new string[] {
        "否",
        "是"};
            this.btnIsCutomizeRowAndColumns.TrueColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnIsCutomizeRowAndColumns.TrueTextColr = System.Drawing.Color.White;
            this.btnIsCutomizeRowAndColumns.CheckedChanged += new System.EventHandler(this.btnIsCutomizeRowAndColumns_CheckedChanged);
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = true;
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            this.labelEx1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx1.FontSize = 12;
            this.labelEx1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx1.IsBold = false;
            this.labelEx1.IsThemeTxt = true;
            this.labelEx1.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx1.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx1.Location = new System.Drawing.Point(10, 455);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(138, 21);
            this.labelEx1.TabIndex = 72;
            this.labelEx1.Text = "启用公斤转市斤：";
            this.labelEx1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.labelEx1.Visible = false;
            // 
            // btnEnableKGConvert
            // 
            this.btnEnableKGConvert.BackColor = System.Drawing.Color.Transparent;
            this.btnEnableKGConvert.Checked = false;
            this.btnEnableKGConvert.FalseColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.btnEnableKGConvert.FalseTextColr = System.Drawing.Color.White;
            this.btnEnableKGConvert.Location = new System.Drawing.Point(152, 449);
            this.btnEnableKGConvert.Name = "btnEnableKGConvert";
            this.btnEnableKGConvert.Size = new System.Drawing.Size(95, 31);
            this.btnEnableKGConvert.SwitchType = belbebex.pos.ui.UserControls.SwitchType.Ellipse;
            this.btnEnableKGConvert.TabIndex = 71;
            this.btnEnableKGConvert.Texts = new string[] {
        "否",
        "是"};
            this.btnEnableKGConvert.TrueColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnEnableKGConvert.TrueTextColr = System.Drawing.Color.White;
            this.btnEnableKGConvert.Visible = false;
            this.btnEnableKGConvert.CheckedChanged += new System.EventHandler(this.btnEnableKGConvert_CheckedChanged);
            // 
            // lableControlView1
            // 
            this.lableControlView1.AutoSize = true;
            this.lableControlView1.BackColor = System.Drawing.Color.Transparent;
            this.lableControlView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lableControlView1.Location = new System.Drawing.Point(0, 0);
            this.lableControlView1.Name = "lableControlView1";
            this.lableControlView1.Size = new System.Drawing.Size(415, 254);
            this.lableControlView1.TabIndex = 0;
            // 
            // labelEx7
            // 
            this.labelEx7.AutoSize = true;
            this.labelEx7.BackColor = System.Drawing.Color.Transparent;
            this.labelEx7.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx7.FontSize = 12;
            this.labelEx7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(208)))), ((int)(((byte)(215)))));
            this.labelEx7.IsBold = false;
            this.labelEx7.IsThemeTxt = true;
            this.labelEx7.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx7.LabelType = belbebex.pos.ui.themes.LabelType.Label_2;
            this.labelEx7.Location = new System.Drawing.Point(26, 268);
            this.labelEx7.Name = "labelEx7";
            this.labelEx7.Size = new System.Drawing.Size(122, 21);
            this.labelEx7.TabIndex = 89;
            this.labelEx7.Text = "称重商品单位：";
            this.labelEx7.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // cbxUnit
            // 
            this.cbxUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbxUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.cbxUnit.FormattingEnabled = true;
            this.cbxUnit.ItemHeight = 24;
            this.cbxUnit.Items.AddRange(new object[] {
            "按商品资料",
            "按1000g(千克)",
            "按500g(斤)",
            "按100g"});
            this.cbxUnit.Location = new System.Drawing.Point(154, 263);
            this.cbxUnit.Name = "cbxUnit";
            this.cbxUnit.Size = new System.Drawing.Size(250, 30);
            this.cbxUnit.Style = belbebex.ui.metro.MetroColorStyle.Custom;
            this.cbxUnit.TabIndex = 90;
            this.cbxUnit.Theme = belbebex.ui.metro.MetroThemeStyle.Dark;
            this.cbxUnit.UseCustomBackColor = true;
            this.cbxUnit.UseCustomForeColor = true;
            this.cbxUnit.UseSelectable = true;
            // 
            // NewFrmBarCodeOnPaint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 780);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "NewFrmBarCodeOnPaint";
            this.ShowInTaskbar = false;
            this.Text = "FrmBillPrintConfig";
            this.Load += new System.EventHandler(this.NewFrmBarCodeOnPaint_Load);
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlWaitForSelect.ResumeLayout(false);
            this.metroPanel2.ResumeLayout(false);
            this.metroPanel2.PerformLayout();
            this.pnlAttr.ResumeLayout(false);
            this.pnlAttr.PerformLayout();
            this.metroPanel8.ResumeLayout(false);
            this.metroPanel8.PerformLayout();
            this.ResumeLayout(false);

        }

        private belbebex.pos.ui.UserControls.BtnEx btnSave;
        private belbebex.pos.ui.UserControls.BtnEx btnGoodsName;
        private System.Windows.Forms.FlowLayoutPanel pnlWaitForSelect;
        private belbebex.pos.ui.UserControls.BtnEx btnBarCodeText;
        private belbebex.pos.ui.UserControls.BtnEx btnBarCodeImg;
        private belbebex.pos.ui.UserControls.BtnEx btnSpecification;
        private belbebex.pos.ui.UserControls.BtnEx btnGoodsCode;
        private belbebex.pos.ui.UserControls.BtnEx btnVipPrice;
        private belbebex.pos.ui.UserControls.BtnEx btnUnit;
        private belbebex.pos.ui.UserControls.BtnEx btnAmount;
        private belbebex.pos.ui.UserControls.BtnEx btnQuantity;
        private belbebex.pos.ui.UserControls.BtnEx btnBranchName;
        private belbebex.pos.ui.UserControls.BtnEx btnComeFrom;
        private belbebex.pos.ui.UserControls.BtnEx btnTraceCode;
        private belbebex.pos.ui.UserControls.BtnEx btnDate;
        private belbebex.pos.ui.UserControls.BtnEx btnValidity;
        private belbebex.pos.ui.UserControls.BtnEx btnPosCode;
        private belbebex.pos.ui.UserControls.BtnEx btnSalePrice;
        private System.Windows.Forms.Panel metroPanel2;
        private belbebex.pos.ui.Controls.LabelEx labelEx2;
        private System.Windows.Forms.Panel pnlPreview;
        private System.Windows.Forms.Panel metroPanel8;
        private belbebex.pos.ui.Controls.LabelEx lblScaleX;
        private System.Windows.Forms.Panel pnlAttr;
        private belbebex.pos.ui.Controls.LabelEx lblAttr;
        private belbebex.pos.ui.UserControls.SplitLine_H splitLine_H1;
        private belbebex.pos.ui.UserControls.BtnSwitchNew btnLblNameShow;
        private belbebex.pos.ui.Controls.LabelEx lblName;
        private belbebex.pos.ui.Controls.LabelEx labelEx3;
        private belbebex.pos.ui.UserControls.BtnEx btnCustom1;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtCustom;
        private belbebex.pos.ui.UserControls.BtnEx btnCustom2;
        private belbebex.pos.ui.UserControls.BtnEx btnCustom3;
        private belbebex.pos.ui.UserControls.BtnEx btnCustom4;
        private System.Windows.Forms.Label lblCustomTextEmptyTip;
        private belbebex.pos.ui.Controls.LabelEx lblFontSize;
        private belbebex.ui.metro.Controls.MetroComboBox cbxFontSize;
        private belbebex.pos.ui.Controls.LabelEx lblIsBold;
        private belbebex.pos.ui.UserControls.BtnSwitchNew switchIsBold;
        private belbebex.pos.ui.Controls.LabelEx lblScaleY;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtScaleX;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtScaleY;
        private belbebex.wpos.App.Components.PosConfig.View.LableControlView lableControlView1;
        private belbebex.pos.ui.Controls.LabelEx labelEx1;
        private belbebex.pos.ui.UserControls.BtnSwitchNew btnEnableKGConvert;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx txtPageRow;
        public belbebex.pos.ui.Controls.LabelEx metroLabel3;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx txtPageColumn;
        public belbebex.pos.ui.Controls.LabelEx metroLabel5;
        private belbebex.pos.ui.Controls.LabelEx labelEx4;
        private belbebex.pos.ui.UserControls.BtnSwitchNew btnIsCutomizeRowAndColumns;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx txtColumnClearance;
        public belbebex.pos.ui.Controls.LabelEx labelEx6;
        public belbebex.pos.ui.UserControls.RadiusTextBoxEx txtRowClearance;
        public belbebex.pos.ui.Controls.LabelEx labelEx5;
        private belbebex.ui.metro.Controls.MetroComboBox cbxUnit;
        private belbebex.pos.ui.Controls.LabelEx labelEx7;
    }
}
