using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosConfig.View;

namespace belbebex.wpos.App.POS.PosMember
{
    partial class FrmNewMemberManage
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewMemberManage));
            this.btnSupplementCardFaceNumber = new BtnEx();
            this.btnRefund = new BtnEx();
            this.btnReportLoss = new BtnEx();
            this.btnPointsAdjustment = new BtnEx();
            this.btnDiscontinue = new BtnEx();
            this.btnRetreatCard = new BtnEx();
            this.btnRecharge = new BtnEx();
            this.btnStoredValueQuery = new BtnEx();
            this.btnNewMember = new BtnEx();
            this.printPreview1 = new PrintPreview();
            this.printPreview2 = new PrintPreview();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.cbCardInfo = new ControlBase();
            this.txtMemo = new LabelEx(this.components);
            this.txtStyle = new LabelEx(this.components);
            this.txtState = new LabelEx(this.components);
            this.txtScore = new LabelEx(this.components);
            this.txtDipost = new LabelEx(this.components);
            this.txtStore = new LabelEx(this.components);
            this.txtSex = new LabelEx(this.components);
            this.txtName = new LabelEx(this.components);
            this.metroLabel2 = new LabelEx(this.components);
            this.metroLabel9 = new LabelEx(this.components);
            this.metroLabel8 = new LabelEx(this.components);
            this.metroLabel7 = new LabelEx(this.components);
            this.metroLabel6 = new LabelEx(this.components);
            this.metroLabel5 = new LabelEx(this.components);
            this.metroLabel4 = new LabelEx(this.components);
            this.metroLabel3 = new LabelEx(this.components);
            this.txtCode = new RadiusTextBoxEx();
            this.btnReadCard = new BtnEx();
            this.metroLabel1 = new LabelEx(this.components);
            this.pnlTop.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.cbRight.SuspendLayout();
            this.cbCardInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnSupplementCardFaceNumber);
            this.pnlTop.Controls.Add(this.btnRefund);
            this.pnlTop.Controls.Add(this.btnReportLoss);
            this.pnlTop.Controls.Add(this.btnPointsAdjustment);
            this.pnlTop.Controls.Add(this.btnDiscontinue);
            this.pnlTop.Controls.Add(this.btnRetreatCard);
            this.pnlTop.Controls.Add(this.btnRecharge);
            this.pnlTop.Controls.Add(this.btnStoredValueQuery);
            this.pnlTop.Controls.Add(this.btnNewMember);
            this.pnlTop.Size = new System.Drawing.Size(998, 70);
            // 
            // pnlBody
            // 
            this.pnlBody.Size = new System.Drawing.Size(998, 650);
            // 
            // cbBody
            // 
            this.cbBody.Controls.Add(this.printPreview2);
            this.cbBody.Controls.Add(this.printPreview1);
            this.cbBody.Location = new System.Drawing.Point(625, 0);
            this.cbBody.Size = new System.Drawing.Size(373, 650);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Dock = System.Windows.Forms.DockStyle.Left;
            this.splitLine_V1.Location = new System.Drawing.Point(620, 0);
            this.splitLine_V1.Size = new System.Drawing.Size(5, 650);
            // 
            // cbRight
            // 
            this.cbRight.Controls.Add(this.cbCardInfo);
            this.cbRight.Controls.Add(this.txtCode);
            this.cbRight.Controls.Add(this.btnReadCard);
            this.cbRight.Controls.Add(this.metroLabel1);
            this.cbRight.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbRight.Location = new System.Drawing.Point(0, 0);
            this.cbRight.Size = new System.Drawing.Size(620, 650);
            // 
            // btnSupplementCardFaceNumber
            // 
            this.btnSupplementCardFaceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSupplementCardFaceNumber.BackColor = System.Drawing.Color.Transparent;
            this.btnSupplementCardFaceNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSupplementCardFaceNumber.BackgroundImage")));
            this.btnSupplementCardFaceNumber.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSupplementCardFaceNumber.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSupplementCardFaceNumber.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSupplementCardFaceNumber.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnSupplementCardFaceNumber.BtnImgType = BtnImgType.Default;
            this.btnSupplementCardFaceNumber.BtnText = "补录\r\n卡面号";
            this.btnSupplementCardFaceNumber.BtnType = BtnType.Img;
            this.btnSupplementCardFaceNumber.ConerRadius = 10;
            this.btnSupplementCardFaceNumber.CtlName = null;
            this.btnSupplementCardFaceNumber.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSupplementCardFaceNumber.FillColor = System.Drawing.Color.Transparent;
            this.btnSupplementCardFaceNumber.ImgBtn_TransFillColor = true;
            this.btnSupplementCardFaceNumber.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSupplementCardFaceNumber.IsAllowCheckd = false;
            this.btnSupplementCardFaceNumber.IsAllowShowRect = true;
            this.btnSupplementCardFaceNumber.IsChecked = false;
            this.btnSupplementCardFaceNumber.IsChecked_Tips = false;
            this.btnSupplementCardFaceNumber.IsClickCancel = true;
            this.btnSupplementCardFaceNumber.IsRadioButton = false;
            this.btnSupplementCardFaceNumber.IsRadius = true;
            this.btnSupplementCardFaceNumber.IsShowRect = false;
            this.btnSupplementCardFaceNumber.IsShowTips = false;
            this.btnSupplementCardFaceNumber.IsThemeButton = true;
            this.btnSupplementCardFaceNumber.Location = new System.Drawing.Point(62, 6);
            this.btnSupplementCardFaceNumber.Name = "btnSupplementCardFaceNumber";
            this.btnSupplementCardFaceNumber.RadioButtonGroup = "";
            this.btnSupplementCardFaceNumber.RectColor = System.Drawing.Color.Transparent;
            this.btnSupplementCardFaceNumber.RectWidth = 1;
            this.btnSupplementCardFaceNumber.Size = new System.Drawing.Size(100, 57);
            this.btnSupplementCardFaceNumber.TabIndex = 73;
            this.btnSupplementCardFaceNumber.TabStop = false;
            this.btnSupplementCardFaceNumber.ThemeColor = ThemeColorEnum.DefaultTheme;
            this.btnSupplementCardFaceNumber.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSupplementCardFaceNumber.TipsForeColor = System.Drawing.Color.White;
            this.btnSupplementCardFaceNumber.TipsText = "";
            // 
            // btnRefund
            // 
            this.btnRefund.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefund.BackColor = System.Drawing.Color.Transparent;
            this.btnRefund.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRefund.BackgroundImage")));
            this.btnRefund.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRefund.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnRefund.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRefund.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnRefund.BtnImgType = BtnImgType.Default;
            this.btnRefund.BtnText = "退款";
            this.btnRefund.BtnType = BtnType.Img;
            this.btnRefund.ConerRadius = 10;
            this.btnRefund.CtlName = null;
            this.btnRefund.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefund.FillColor = System.Drawing.Color.Transparent;
            this.btnRefund.ImgBtn_TransFillColor = true;
            this.btnRefund.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRefund.IsAllowCheckd = false;
            this.btnRefund.IsAllowShowRect = true;
            this.btnRefund.IsChecked = false;
            this.btnRefund.IsChecked_Tips = false;
            this.btnRefund.IsClickCancel = true;
            this.btnRefund.IsRadioButton = false;
            this.btnRefund.IsRadius = true;
            this.btnRefund.IsShowRect = false;
            this.btnRefund.IsShowTips = false;
            this.btnRefund.IsThemeButton = true;
            this.btnRefund.Location = new System.Drawing.Point(166, 6);
            this.btnRefund.Name = "btnRefund";
            this.btnRefund.RadioButtonGroup = "";
            this.btnRefund.RectColor = System.Drawing.Color.Transparent;
            this.btnRefund.RectWidth = 1;
            this.btnRefund.Size = new System.Drawing.Size(100, 57);
            this.btnRefund.TabIndex = 72;
            this.btnRefund.TabStop = false;
            this.btnRefund.ThemeColor = ThemeColorEnum.DefaultTheme;
            this.btnRefund.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnRefund.TipsForeColor = System.Drawing.Color.White;
            this.btnRefund.TipsText = "";
            // 
            // btnReportLoss
            // 
            this.btnReportLoss.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReportLoss.BackColor = System.Drawing.Color.Transparent;
            this.btnReportLoss.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReportLoss.BackgroundImage")));
            this.btnReportLoss.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReportLoss.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnReportLoss.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReportLoss.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnReportLoss.BtnImgType = BtnImgType.Default;
            this.btnReportLoss.BtnText = "挂失补办";
            this.btnReportLoss.BtnType = BtnType.Img;
            this.btnReportLoss.ConerRadius = 10;
            this.btnReportLoss.CtlName = null;
            this.btnReportLoss.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReportLoss.FillColor = System.Drawing.Color.Transparent;
            this.btnReportLoss.ImgBtn_TransFillColor = true;
            this.btnReportLoss.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReportLoss.IsAllowCheckd = false;
            this.btnReportLoss.IsAllowShowRect = true;
            this.btnReportLoss.IsChecked = false;
            this.btnReportLoss.IsChecked_Tips = false;
            this.btnReportLoss.IsClickCancel = true;
            this.btnReportLoss.IsRadioButton = false;
            this.btnReportLoss.IsRadius = true;
            this.btnReportLoss.IsShowRect = false;
            this.btnReportLoss.IsShowTips = false;
            this.btnReportLoss.IsThemeButton = true;
            this.btnReportLoss.Location = new System.Drawing.Point(270, 6);
            this.btnReportLoss.Name = "btnReportLoss";
            this.btnReportLoss.RadioButtonGroup = "";
            this.btnReportLoss.RectColor = System.Drawing.Color.Transparent;
            this.btnReportLoss.RectWidth = 1;
            this.btnReportLoss.Size = new System.Drawing.Size(100, 57);
            this.btnReportLoss.TabIndex = 71;
            this.btnReportLoss.TabStop = false;
            this.btnReportLoss.ThemeColor = ThemeColorEnum.DefaultTheme;
            this.btnReportLoss.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnReportLoss.TipsForeColor = System.Drawing.Color.White;
            this.btnReportLoss.TipsText = "";
            // 
            // btnPointsAdjustment
            // 
            this.btnPointsAdjustment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPointsAdjustment.BackColor = System.Drawing.Color.Transparent;
            this.btnPointsAdjustment.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPointsAdjustment.BackgroundImage")));
            this.btnPointsAdjustment.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPointsAdjustment.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPointsAdjustment.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPointsAdjustment.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnPointsAdjustment.BtnImgType = BtnImgType.Default;
            this.btnPointsAdjustment.BtnText = "积分调整";
            this.btnPointsAdjustment.BtnType = BtnType.Img;
            this.btnPointsAdjustment.ConerRadius = 10;
            this.btnPointsAdjustment.CtlName = "kawujifentiaozheng";
            this.btnPointsAdjustment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPointsAdjustment.FillColor = System.Drawing.Color.Transparent;
            this.btnPointsAdjustment.ImgBtn_TransFillColor = true;
            this.btnPointsAdjustment.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPointsAdjustment.IsAllowCheckd = false;
            this.btnPointsAdjustment.IsAllowShowRect = true;
            this.btnPointsAdjustment.IsChecked = false;
            this.btnPointsAdjustment.IsChecked_Tips = false;
            this.btnPointsAdjustment.IsClickCancel = true;
            this.btnPointsAdjustment.IsRadioButton = false;
            this.btnPointsAdjustment.IsRadius = true;
            this.btnPointsAdjustment.IsShowRect = false;
            this.btnPointsAdjustment.IsShowTips = false;
            this.btnPointsAdjustment.IsThemeButton = true;
            this.btnPointsAdjustment.Location = new System.Drawing.Point(374, 6);
            this.btnPointsAdjustment.Name = "btnPointsAdjustment";
            this.btnPointsAdjustment.RadioButtonGroup = "";
            this.btnPointsAdjustment.RectColor = System.Drawing.Color.Transparent;
            this.btnPointsAdjustment.RectWidth = 1;
            this.btnPointsAdjustment.Size = new System.Drawing.Size(100, 57);
            this.btnPointsAdjustment.TabIndex = 70;
            this.btnPointsAdjustment.TabStop = false;
            this.btnPointsAdjustment.ThemeColor = ThemeColorEnum.DefaultTheme;
            this.btnPointsAdjustment.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPointsAdjustment.TipsForeColor = System.Drawing.Color.White;
            this.btnPointsAdjustment.TipsText = "";
            // 
            // btnDiscontinue
            // 
            this.btnDiscontinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDiscontinue.BackColor = System.Drawing.Color.Transparent;
            this.btnDiscontinue.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDiscontinue.BackgroundImage")));
            this.btnDiscontinue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDiscontinue.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnDiscontinue.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDiscontinue.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnDiscontinue.BtnImgType = BtnImgType.Default;
            this.btnDiscontinue.BtnText = "会员停用";
            this.btnDiscontinue.BtnType = BtnType.Img;
            this.btnDiscontinue.ConerRadius = 10;
            this.btnDiscontinue.CtlName = "kawuhuiyuantingyong";
            this.btnDiscontinue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDiscontinue.FillColor = System.Drawing.Color.Transparent;
            this.btnDiscontinue.ImgBtn_TransFillColor = true;
            this.btnDiscontinue.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDiscontinue.IsAllowCheckd = false;
            this.btnDiscontinue.IsAllowShowRect = true;
            this.btnDiscontinue.IsChecked = false;
            this.btnDiscontinue.IsChecked_Tips = false;
            this.btnDiscontinue.IsClickCancel = true;
            this.btnDiscontinue.IsRadioButton = false;
            this.btnDiscontinue.IsRadius = true;
            this.btnDiscontinue.IsShowRect = false;
            this.btnDiscontinue.IsShowTips = false;
            this.btnDiscontinue.IsThemeButton = true;
            this.btnDiscontinue.Location = new System.Drawing.Point(478, 6);
            this.btnDiscontinue.Name = "btnDiscontinue";
            this.btnDiscontinue.RadioButtonGroup = "";
            this.btnDiscontinue.RectColor = System.Drawing.Color.Transparent;
            this.btnDiscontinue.RectWidth = 1;
            this.btnDiscontinue.Size = new System.Drawing.Size(100, 57);
            this.btnDiscontinue.TabIndex = 69;
            this.btnDiscontinue.TabStop = false;
            this.btnDiscontinue.ThemeColor = ThemeColorEnum.DefaultTheme;
            this.btnDiscontinue.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnDiscontinue.TipsForeColor = System.Drawing.Color.White;
            this.btnDiscontinue.TipsText = "";
            // 
            // btnRetreatCard
            // 
            this.btnRetreatCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRetreatCard.BackColor = System.Drawing.Color.Transparent;
            this.btnRetreatCard.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRetreatCard.BackgroundImage")));
            this.btnRetreatCard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRetreatCard.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnRetreatCard.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRetreatCard.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnRetreatCard.BtnImgType = BtnImgType.Default;
            this.btnRetreatCard.BtnText = "退卡";
            this.btnRetreatCard.BtnType = BtnType.Img;
            this.btnRetreatCard.ConerRadius = 10;
            this.btnRetreatCard.CtlName = "kawutuika";
            this.btnRetreatCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRetreatCard.FillColor = System.Drawing.Color.Transparent;
            this.btnRetreatCard.ImgBtn_TransFillColor = true;
            this.btnRetreatCard.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRetreatCard.IsAllowCheckd = false;
            this.btnRetreatCard.IsAllowShowRect = true;
            this.btnRetreatCard.IsChecked = false;
            this.btnRetreatCard.IsChecked_Tips = false;
            this.btnRetreatCard.IsClickCancel = true;
            this.btnRetreatCard.IsRadioButton = false;
            this.btnRetreatCard.IsRadius = true;
            this.btnRetreatCard.IsShowRect = false;
            this.btnRetreatCard.IsShowTips = false;
            this.btnRetreatCard.IsThemeButton = true;
            this.btnRetreatCard.Location = new System.Drawing.Point(582, 6);
            this.btnRetreatCard.Name = "btnRetreatCard";
            this.btnRetreatCard.RadioButtonGroup = "";
            this.btnRetreatCard.RectColor = System.Drawing.Color.Transparent;
            this.btnRetreatCard.RectWidth = 1;
            this.btnRetreatCard.Size = new System.Drawing.Size(100, 57);
            this.btnRetreatCard.TabIndex = 68;
            this.btnRetreatCard.TabStop = false;
            this.btnRetreatCard.ThemeColor = ThemeColorEnum.DefaultTheme;
            this.btnRetreatCard.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnRetreatCard.TipsForeColor = System.Drawing.Color.White;
            this.btnRetreatCard.TipsText = "";
            // 
            // btnRecharge
            // 
            this.btnRecharge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRecharge.BackColor = System.Drawing.Color.Transparent;
            this.btnRecharge.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRecharge.BackgroundImage")));
            this.btnRecharge.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRecharge.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnRecharge.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRecharge.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnRecharge.BtnImgType = BtnImgType.Default;
            this.btnRecharge.BtnText = "充值";
            this.btnRecharge.BtnType = BtnType.Img;
            this.btnRecharge.ConerRadius = 10;
            this.btnRecharge.CtlName = "kawuchongzhi";
            this.btnRecharge.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecharge.FillColor = System.Drawing.Color.Transparent;
            this.btnRecharge.ImgBtn_TransFillColor = true;
            this.btnRecharge.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRecharge.IsAllowCheckd = false;
            this.btnRecharge.IsAllowShowRect = true;
            this.btnRecharge.IsChecked = false;
            this.btnRecharge.IsChecked_Tips = false;
            this.btnRecharge.IsClickCancel = true;
            this.btnRecharge.IsRadioButton = false;
            this.btnRecharge.IsRadius = true;
            this.btnRecharge.IsShowRect = false;
            this.btnRecharge.IsShowTips = false;
            this.btnRecharge.IsThemeButton = true;
            this.btnRecharge.Location = new System.Drawing.Point(686, 6);
            this.btnRecharge.Name = "btnRecharge";
            this.btnRecharge.RadioButtonGroup = "";
            this.btnRecharge.RectColor = System.Drawing.Color.Transparent;
            this.btnRecharge.RectWidth = 1;
            this.btnRecharge.Size = new System.Drawing.Size(100, 57);
            this.btnRecharge.TabIndex = 67;
            this.btnRecharge.TabStop = false;
            this.btnRecharge.ThemeColor = ThemeColorEnum.DefaultTheme;
            this.btnRecharge.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnRecharge.TipsForeColor = System.Drawing.Color.White;
            this.btnRecharge.TipsText = "";
            // 
            // btnStoredValueQuery
            // 
            this.btnStoredValueQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStoredValueQuery.BackColor = System.Drawing.Color.Transparent;
            this.btnStoredValueQuery.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStoredValueQuery.BackgroundImage")));
            this.btnStoredValueQuery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnStoredValueQuery.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnStoredValueQuery.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStoredValueQuery.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnStoredValueQuery.BtnImgType = BtnImgType.Default;
            this.btnStoredValueQuery.BtnText = "储值查询";
            this.btnStoredValueQuery.BtnType = BtnType.Img;
            this.btnStoredValueQuery.ConerRadius = 10;
            this.btnStoredValueQuery.CtlName = "kawuchuzhichaxun";
            this.btnStoredValueQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStoredValueQuery.FillColor = System.Drawing.Color.Transparent;
            this.btnStoredValueQuery.ImgBtn_TransFillColor = true;
            this.btnStoredValueQuery.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnStoredValueQuery.IsAllowCheckd = false;
            this.btnStoredValueQuery.IsAllowShowRect = true;
            this.btnStoredValueQuery.IsChecked = false;
            this.btnStoredValueQuery.IsChecked_Tips = false;
            this.btnStoredValueQuery.IsClickCancel = true;
            this.btnStoredValueQuery.IsRadioButton = false;
            this.btnStoredValueQuery.IsRadius = true;
            this.btnStoredValueQuery.IsShowRect = false;
            this.btnStoredValueQuery.IsShowTips = false;
            this.btnStoredValueQuery.IsThemeButton = true;
            this.btnStoredValueQuery.Location = new System.Drawing.Point(790, 6);
            this.btnStoredValueQuery.Name = "btnStoredValueQuery";
            this.btnStoredValueQuery.RadioButtonGroup = "";
            this.btnStoredValueQuery.RectColor = System.Drawing.Color.Transparent;
            this.btnStoredValueQuery.RectWidth = 1;
            this.btnStoredValueQuery.Size = new System.Drawing.Size(100, 57);
            this.btnStoredValueQuery.TabIndex = 66;
            this.btnStoredValueQuery.TabStop = false;
            this.btnStoredValueQuery.ThemeColor = ThemeColorEnum.DefaultTheme;
            this.btnStoredValueQuery.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnStoredValueQuery.TipsForeColor = System.Drawing.Color.White;
            this.btnStoredValueQuery.TipsText = "";
            // 
            // btnNewMember
            // 
            this.btnNewMember.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNewMember.BackColor = System.Drawing.Color.Transparent;
            this.btnNewMember.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNewMember.BackgroundImage")));
            this.btnNewMember.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNewMember.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnNewMember.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNewMember.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnNewMember.BtnImgType = BtnImgType.Default;
            this.btnNewMember.BtnText = "新增会员";
            this.btnNewMember.BtnType = BtnType.Img;
            this.btnNewMember.ConerRadius = 10;
            this.btnNewMember.CtlName = "kawuxinzenghuiyuan";
            this.btnNewMember.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNewMember.FillColor = System.Drawing.Color.Transparent;
            this.btnNewMember.ImgBtn_TransFillColor = true;
            this.btnNewMember.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNewMember.IsAllowCheckd = false;
            this.btnNewMember.IsAllowShowRect = true;
            this.btnNewMember.IsChecked = false;
            this.btnNewMember.IsChecked_Tips = false;
            this.btnNewMember.IsClickCancel = true;
            this.btnNewMember.IsRadioButton = false;
            this.btnNewMember.IsRadius = true;
            this.btnNewMember.IsShowRect = false;
            this.btnNewMember.IsShowTips = false;
            this.btnNewMember.IsThemeButton = true;
            this.btnNewMember.Location = new System.Drawing.Point(894, 6);
            this.btnNewMember.Name = "btnNewMember";
            this.btnNewMember.RadioButtonGroup = "";
            this.btnNewMember.RectColor = System.Drawing.Color.Transparent;
            this.btnNewMember.RectWidth = 1;
            this.btnNewMember.Size = new System.Drawing.Size(100, 57);
            this.btnNewMember.TabIndex = 65;
            this.btnNewMember.TabStop = false;
            this.btnNewMember.ThemeColor = ThemeColorEnum.DefaultTheme;
            this.btnNewMember.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnNewMember.TipsForeColor = System.Drawing.Color.White;
            this.btnNewMember.TipsText = "";
            // 
            // printPreview1
            // 
            this.printPreview1.BackColor = System.Drawing.Color.FromArgb(2, 0, 0, 0);
            this.printPreview1.BackgroundImage = Properties.Resources.新版卡务管理小票背景;
            this.printPreview1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.printPreview1.ForeColor = System.Drawing.Color.White;
            this.printPreview1.Location = new System.Drawing.Point(84, 64);
            this.printPreview1.Name = "printPreview1";
            this.printPreview1.ps = null;
            this.printPreview1.Size = new System.Drawing.Size(220, 240);
            this.printPreview1.TabIndex = 5;
            // 
            // printPreview2
            // 
            this.printPreview2.BackColor = System.Drawing.Color.Transparent;
            this.printPreview2.BackgroundImage = Properties.Resources.新版卡务管理小票背景;
            this.printPreview2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.printPreview2.ForeColor = System.Drawing.Color.White;
            this.printPreview2.Location = new System.Drawing.Point(84, 310);
            this.printPreview2.Name = "printPreview2";
            this.printPreview2.ps = null;
            this.printPreview2.Size = new System.Drawing.Size(220, 240);
            this.printPreview2.TabIndex = 6;
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // cbCardInfo
            // 
            this.cbCardInfo.BackColor = System.Drawing.Color.Transparent;
            this.cbCardInfo.BackgroundImage = Properties.Resources.新版卡务管理输入会员;
            this.cbCardInfo.ConerRadius = 24;
            this.cbCardInfo.Controls.Add(this.txtMemo);
            this.cbCardInfo.Controls.Add(this.txtStyle);
            this.cbCardInfo.Controls.Add(this.txtState);
            this.cbCardInfo.Controls.Add(this.txtScore);
            this.cbCardInfo.Controls.Add(this.txtDipost);
            this.cbCardInfo.Controls.Add(this.txtStore);
            this.cbCardInfo.Controls.Add(this.txtSex);
            this.cbCardInfo.Controls.Add(this.txtName);
            this.cbCardInfo.Controls.Add(this.metroLabel2);
            this.cbCardInfo.Controls.Add(this.metroLabel9);
            this.cbCardInfo.Controls.Add(this.metroLabel8);
            this.cbCardInfo.Controls.Add(this.metroLabel7);
            this.cbCardInfo.Controls.Add(this.metroLabel6);
            this.cbCardInfo.Controls.Add(this.metroLabel5);
            this.cbCardInfo.Controls.Add(this.metroLabel4);
            this.cbCardInfo.Controls.Add(this.metroLabel3);
            this.cbCardInfo.FillColor = System.Drawing.Color.Transparent;
            this.cbCardInfo.IsAllowShowRect = true;
            this.cbCardInfo.IsRadius = true;
            this.cbCardInfo.IsShowRect = false;
            this.cbCardInfo.Location = new System.Drawing.Point(36, 103);
            this.cbCardInfo.Name = "cbCardInfo";
            this.cbCardInfo.RectColor = System.Drawing.Color.FromArgb(149, 149, 149);
            this.cbCardInfo.RectWidth = 1;
            this.cbCardInfo.Size = new System.Drawing.Size(410, 520);
            this.cbCardInfo.TabIndex = 40;
            // 
            // txtMemo
            // 
            this.txtMemo.BackColor = System.Drawing.Color.Transparent;
            this.txtMemo.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtMemo.FontSize = 12;
            this.txtMemo.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.txtMemo.IsBold = false;
            this.txtMemo.IsThemeTxt = true;
            this.txtMemo.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtMemo.LabelType = LabelType.Label_2;
            this.txtMemo.Location = new System.Drawing.Point(112, 398);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(225, 82);
            this.txtMemo.TabIndex = 76;
            this.txtMemo.ThemeColor = ThemeColorEnum.DefaultTheme;
            // 
            // txtStyle
            // 
            this.txtStyle.BackColor = System.Drawing.Color.Transparent;
            this.txtStyle.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtStyle.FontSize = 12;
            this.txtStyle.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.txtStyle.IsBold = false;
            this.txtStyle.IsThemeTxt = true;
            this.txtStyle.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtStyle.LabelType = LabelType.Label_2;
            this.txtStyle.Location = new System.Drawing.Point(140, 340);
            this.txtStyle.Name = "txtStyle";
            this.txtStyle.Size = new System.Drawing.Size(225, 32);
            this.txtStyle.TabIndex = 75;
            this.txtStyle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtStyle.ThemeColor = ThemeColorEnum.DefaultTheme;
            // 
            // txtState
            // 
            this.txtState.BackColor = System.Drawing.Color.Transparent;
            this.txtState.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtState.FontSize = 12;
            this.txtState.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.txtState.IsBold = false;
            this.txtState.IsThemeTxt = true;
            this.txtState.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtState.LabelType = LabelType.Label_2;
            this.txtState.Location = new System.Drawing.Point(140, 290);
            this.txtState.Name = "txtState";
            this.txtState.Size = new System.Drawing.Size(225, 32);
            this.txtState.TabIndex = 74;
            this.txtState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtState.ThemeColor = ThemeColorEnum.DefaultTheme;
            // 
            // txtScore
            // 
            this.txtScore.BackColor = System.Drawing.Color.Transparent;
            this.txtScore.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtScore.FontSize = 12;
            this.txtScore.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.txtScore.IsBold = false;
            this.txtScore.IsThemeTxt = true;
            this.txtScore.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtScore.LabelType = LabelType.Label_2;
            this.txtScore.Location = new System.Drawing.Point(140, 240);
            this.txtScore.Name = "txtScore";
            this.txtScore.Size = new System.Drawing.Size(225, 32);
            this.txtScore.TabIndex = 73;
            this.txtScore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtScore.ThemeColor = ThemeColorEnum.DefaultTheme;
            // 
            // txtDipost
            // 
            this.txtDipost.BackColor = System.Drawing.Color.Transparent;
            this.txtDipost.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtDipost.FontSize = 12;
            this.txtDipost.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.txtDipost.IsBold = false;
            this.txtDipost.IsThemeTxt = true;
            this.txtDipost.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtDipost.LabelType = LabelType.Label_2;
            this.txtDipost.Location = new System.Drawing.Point(140, 190);
            this.txtDipost.Name = "txtDipost";
            this.txtDipost.Size = new System.Drawing.Size(225, 32);
            this.txtDipost.TabIndex = 72;
            this.txtDipost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDipost.ThemeColor = ThemeColorEnum.DefaultTheme;
            // 
            // txtStore
            // 
            this.txtStore.BackColor = System.Drawing.Color.Transparent;
            this.txtStore.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtStore.FontSize = 12;
            this.txtStore.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.txtStore.IsBold = false;
            this.txtStore.IsThemeTxt = true;
            this.txtStore.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtStore.LabelType = LabelType.Label_2;
            this.txtStore.Location = new System.Drawing.Point(140, 140);
            this.txtStore.Name = "txtStore";
            this.txtStore.Size = new System.Drawing.Size(225, 32);
            this.txtStore.TabIndex = 71;
            this.txtStore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtStore.ThemeColor = ThemeColorEnum.DefaultTheme;
            // 
            // txtSex
            // 
            this.txtSex.BackColor = System.Drawing.Color.Transparent;
            this.txtSex.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtSex.FontSize = 12;
            this.txtSex.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.txtSex.IsBold = false;
            this.txtSex.IsThemeTxt = true;
            this.txtSex.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtSex.LabelType = LabelType.Label_2;
            this.txtSex.Location = new System.Drawing.Point(107, 90);
            this.txtSex.Name = "txtSex";
            this.txtSex.Size = new System.Drawing.Size(225, 32);
            this.txtSex.TabIndex = 70;
            this.txtSex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSex.ThemeColor = ThemeColorEnum.DefaultTheme;
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.Transparent;
            this.txtName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtName.FontSize = 12;
            this.txtName.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.txtName.IsBold = false;
            this.txtName.IsThemeTxt = true;
            this.txtName.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtName.LabelType = LabelType.Label_2;
            this.txtName.Location = new System.Drawing.Point(140, 40);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(225, 32);
            this.txtName.TabIndex = 69;
            this.txtName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtName.ThemeColor = ThemeColorEnum.DefaultTheme;
            // 
            // metroLabel2
            // 
            this.metroLabel2.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel2.FontSize = 12;
            this.metroLabel2.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.metroLabel2.IsBold = false;
            this.metroLabel2.IsThemeTxt = true;
            this.metroLabel2.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel2.LabelType = LabelType.Label_2;
            this.metroLabel2.Location = new System.Drawing.Point(49, 393);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(83, 32);
            this.metroLabel2.TabIndex = 68;
            this.metroLabel2.Text = "备注:";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel2.ThemeColor = ThemeColorEnum.DefaultTheme;
            // 
            // metroLabel9
            // 
            this.metroLabel9.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel9.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel9.FontSize = 12;
            this.metroLabel9.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.metroLabel9.IsBold = false;
            this.metroLabel9.IsThemeTxt = true;
            this.metroLabel9.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel9.LabelType = LabelType.Label_2;
            this.metroLabel9.Location = new System.Drawing.Point(51, 40);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(83, 32);
            this.metroLabel9.TabIndex = 67;
            this.metroLabel9.Text = "会员姓名:";
            this.metroLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel9.ThemeColor = ThemeColorEnum.DefaultTheme;
            // 
            // metroLabel8
            // 
            this.metroLabel8.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel8.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel8.FontSize = 12;
            this.metroLabel8.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.metroLabel8.IsBold = false;
            this.metroLabel8.IsThemeTxt = true;
            this.metroLabel8.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel8.LabelType = LabelType.Label_2;
            this.metroLabel8.Location = new System.Drawing.Point(51, 90);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(83, 32);
            this.metroLabel8.TabIndex = 66;
            this.metroLabel8.Text = "性别:";
            this.metroLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel8.ThemeColor = ThemeColorEnum.DefaultTheme;
            // 
            // metroLabel7
            // 
            this.metroLabel7.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel7.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel7.FontSize = 12;
            this.metroLabel7.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.metroLabel7.IsBold = false;
            this.metroLabel7.IsThemeTxt = true;
            this.metroLabel7.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel7.LabelType = LabelType.Label_2;
            this.metroLabel7.Location = new System.Drawing.Point(51, 140);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(83, 32);
            this.metroLabel7.TabIndex = 65;
            this.metroLabel7.Text = "当前余额:";
            this.metroLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel7.ThemeColor = ThemeColorEnum.DefaultTheme;
            // 
            // metroLabel6
            // 
            this.metroLabel6.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel6.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel6.FontSize = 12;
            this.metroLabel6.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.metroLabel6.IsBold = false;
            this.metroLabel6.IsThemeTxt = true;
            this.metroLabel6.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel6.LabelType = LabelType.Label_2;
            this.metroLabel6.Location = new System.Drawing.Point(51, 190);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(83, 32);
            this.metroLabel6.TabIndex = 64;
            this.metroLabel6.Text = "冻结押金:";
            this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel6.ThemeColor = ThemeColorEnum.DefaultTheme;
            // 
            // metroLabel5
            // 
            this.metroLabel5.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel5.FontSize = 12;
            this.metroLabel5.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.metroLabel5.IsBold = false;
            this.metroLabel5.IsThemeTxt = true;
            this.metroLabel5.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel5.LabelType = LabelType.Label_2;
            this.metroLabel5.Location = new System.Drawing.Point(51, 240);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(83, 32);
            this.metroLabel5.TabIndex = 63;
            this.metroLabel5.Text = "当前积分:";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel5.ThemeColor = ThemeColorEnum.DefaultTheme;
            // 
            // metroLabel4
            // 
            this.metroLabel4.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel4.FontSize = 12;
            this.metroLabel4.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.metroLabel4.IsBold = false;
            this.metroLabel4.IsThemeTxt = true;
            this.metroLabel4.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel4.LabelType = LabelType.Label_2;
            this.metroLabel4.Location = new System.Drawing.Point(51, 290);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(83, 32);
            this.metroLabel4.TabIndex = 62;
            this.metroLabel4.Text = "会员状态:";
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel4.ThemeColor = ThemeColorEnum.DefaultTheme;
            // 
            // metroLabel3
            // 
            this.metroLabel3.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel3.FontSize = 12;
            this.metroLabel3.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.metroLabel3.IsBold = false;
            this.metroLabel3.IsThemeTxt = true;
            this.metroLabel3.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel3.LabelType = LabelType.Label_2;
            this.metroLabel3.Location = new System.Drawing.Point(51, 340);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(83, 32);
            this.metroLabel3.TabIndex = 61;
            this.metroLabel3.Text = "会员类型:";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel3.ThemeColor = ThemeColorEnum.DefaultTheme;
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.Transparent;
            this.txtCode.ConerRadius = 10;
            this.txtCode.DecimalPlaces = 2;
            this.txtCode.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtCode.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtCode.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtCode.IconText = null;
            this.txtCode.IsAllowShowRect = true;
            this.txtCode.IsNegatice = false;
            this.txtCode.IsRadius = true;
            this.txtCode.IsShowIcon = false;
            this.txtCode.IsShowRect = true;
            this.txtCode.IsThemeTxt = true;
            this.txtCode.Location = new System.Drawing.Point(91, 31);
            this.txtCode.MaxLength = 32767;
            this.txtCode.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtCode.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtCode.Name = "txtCode";
            this.txtCode.Padding = new System.Windows.Forms.Padding(5);
            this.txtCode.PasswordChar = '\0';
            this.txtCode.PromptColor = System.Drawing.Color.Gray;
            this.txtCode.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCode.PromptText = "";
            this.txtCode.ReadOnly = false;
            this.txtCode.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.txtCode.RectWidth = 1;
            this.txtCode.SelectionStart = 0;
            this.txtCode.Size = new System.Drawing.Size(254, 42);
            this.txtCode.TabIndex = 39;
            this.txtCode.ThemeColor = ThemeColorEnum.DefaultTheme;
            this.txtCode.TxtContent = "";
            this.txtCode.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtCode.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtCode.TxtType = TxtInputType.Normal;
            // 
            // btnReadCard
            // 
            this.btnReadCard.BackColor = System.Drawing.Color.Transparent;
            this.btnReadCard.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReadCard.BackgroundImage")));
            this.btnReadCard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReadCard.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnReadCard.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReadCard.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnReadCard.BtnImgType = BtnImgType.Default;
            this.btnReadCard.BtnText = "读卡";
            this.btnReadCard.BtnType = BtnType.Img;
            this.btnReadCard.ConerRadius = 10;
            this.btnReadCard.CtlName = "kawuduka";
            this.btnReadCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReadCard.FillColor = System.Drawing.Color.Transparent;
            this.btnReadCard.ImgBtn_TransFillColor = true;
            this.btnReadCard.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReadCard.IsAllowCheckd = false;
            this.btnReadCard.IsAllowShowRect = true;
            this.btnReadCard.IsChecked = false;
            this.btnReadCard.IsChecked_Tips = false;
            this.btnReadCard.IsClickCancel = true;
            this.btnReadCard.IsRadioButton = false;
            this.btnReadCard.IsRadius = true;
            this.btnReadCard.IsShowRect = false;
            this.btnReadCard.IsShowTips = false;
            this.btnReadCard.IsThemeButton = true;
            this.btnReadCard.Location = new System.Drawing.Point(360, 28);
            this.btnReadCard.Name = "btnReadCard";
            this.btnReadCard.RadioButtonGroup = "";
            this.btnReadCard.RectColor = System.Drawing.Color.Transparent;
            this.btnReadCard.RectWidth = 1;
            this.btnReadCard.Size = new System.Drawing.Size(100, 48);
            this.btnReadCard.TabIndex = 37;
            this.btnReadCard.TabStop = false;
            this.btnReadCard.ThemeColor = ThemeColorEnum.DefaultTheme;
            this.btnReadCard.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnReadCard.TipsForeColor = System.Drawing.Color.White;
            this.btnReadCard.TipsText = "";
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel1.FontSize = 12;
            this.metroLabel1.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.metroLabel1.IsBold = false;
            this.metroLabel1.IsThemeTxt = true;
            this.metroLabel1.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel1.LabelType = LabelType.Label_2;
            this.metroLabel1.Location = new System.Drawing.Point(-9, 32);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(88, 32);
            this.metroLabel1.TabIndex = 38;
            this.metroLabel1.Text = "会员卡号:";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel1.ThemeColor = ThemeColorEnum.DefaultTheme;
            // 
            // FrmNewMemberManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FrmNewMemberManage";
            this.Size = new System.Drawing.Size(1018, 730);
            this.Load += new System.EventHandler(this.FrmNewMemberManage_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.cbRight.ResumeLayout(false);
            this.cbCardInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private BtnEx btnSupplementCardFaceNumber;
        private BtnEx btnRefund;
        private BtnEx btnReportLoss;
        private BtnEx btnPointsAdjustment;
        private BtnEx btnDiscontinue;
        private BtnEx btnRetreatCard;
        private BtnEx btnRecharge;
        private BtnEx btnStoredValueQuery;
        private BtnEx btnNewMember;
        private PrintPreview printPreview2;
        private PrintPreview printPreview1;
        private ControlBase cbCardInfo;
        private LabelEx txtMemo;
        private LabelEx txtStyle;
        private LabelEx txtState;
        private LabelEx txtScore;
        private LabelEx txtDipost;
        private LabelEx txtStore;
        private LabelEx txtSex;
        private LabelEx txtName;
        private LabelEx metroLabel2;
        private LabelEx metroLabel9;
        private LabelEx metroLabel8;
        private LabelEx metroLabel7;
        private LabelEx metroLabel6;
        private LabelEx metroLabel5;
        private LabelEx metroLabel4;
        private LabelEx metroLabel3;
        public RadiusTextBoxEx txtCode;
        private BtnEx btnReadCard;
        private LabelEx metroLabel1;
        public System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.Timer timer2;
    }
}
