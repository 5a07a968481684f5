using belbebex.pos.ui.themes;
using belbebex.ui.metro;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosConfig.HardWareConfig
{
    partial class NewDoubleScreenConfig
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewDoubleScreenConfig));
            this.metroLabel18 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.BtnNetworkScreen = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnSaveButton = new belbebex.pos.ui.UserControls.BtnEx();
            this.BtnDoubleScreen = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroLabel17 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel11 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel10 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel9 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.txtFirstRow = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtSecondRow = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtThirdRow = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtTitleName = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.metroLabel1 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx1 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.cboScreenStyle = new belbebex.ui.metro.Controls.MetroComboBox();
            this.labelEx2 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.metroLabel8 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.txtDir = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtShowTime = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.pnlStyleCommonVideo = new System.Windows.Forms.Panel();
            this.metroGrid1 = new belbebex.pos.ui.Controls.MetroGrid();
            this.No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.delete = new belbebex.pos.ui.UserControls.BtnEx();
            this.up = new belbebex.pos.ui.UserControls.BtnEx();
            this.down = new belbebex.pos.ui.UserControls.BtnEx();
            this.refsh = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroLabel6 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.ChooseDir = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroLabel5 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.ShowVideo = new belbebex.pos.ui.UserControls.BtnEx();
            this.ShowImage = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroLabel4 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx3 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.flpDoubleScreenConfig = new System.Windows.Forms.FlowLayoutPanel();
            this.TopPanel = new System.Windows.Forms.Panel();
            this.lblIsShowGoodsImage = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx15 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.BtnIsShowGoodsImage = new belbebex.pos.ui.UserControls.BtnEx();
            this.BtnIsADScreenMode = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlDynamicAdvMode = new System.Windows.Forms.Panel();
            this.labelEx16 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.btnIsDynamicAdvMode = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlNotFullScreenConfig = new System.Windows.Forms.Panel();
            this.lblIsCarousel = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.btnIsCarousel = new belbebex.pos.ui.UserControls.BtnEx();
            this.labelEx11 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.btnDisplaySubtotal = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlStyle1Default = new System.Windows.Forms.Panel();
            this.pnlStyle2Default = new System.Windows.Forms.Panel();
            this.btnChoseDir2 = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnChoseDir1 = new belbebex.pos.ui.UserControls.BtnEx();
            this.txtBusinessLicense = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtHealthCertificate = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.labelEx4 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx5 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx6 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.pnlStyle2Local = new System.Windows.Forms.Panel();
            this.btnChoseDir4 = new belbebex.pos.ui.UserControls.BtnEx();
            this.labelEx7 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.btnChoseDir3 = new belbebex.pos.ui.UserControls.BtnEx();
            this.labelEx8 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.txtCustomImage1 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.txtCustomImage2 = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.pnlStyleCommonLocal = new System.Windows.Forms.Panel();
            this.pnlNetworkPanel = new System.Windows.Forms.Panel();
            this.labelEx9 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx10 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.pnlStyleCommon_Tip = new System.Windows.Forms.Panel();
            this.labelEx12 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.labelEx13 = new belbebex.pos.ui.Controls.LabelEx(this.components);
            this.pnlStyleCommon_Image = new System.Windows.Forms.Panel();
            this.pnlBody.SuspendLayout();
            this.cbBody.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlStyleCommonVideo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid1)).BeginInit();
            this.flpDoubleScreenConfig.SuspendLayout();
            this.TopPanel.SuspendLayout();
            this.pnlDynamicAdvMode.SuspendLayout();
            this.pnlNotFullScreenConfig.SuspendLayout();
            this.pnlStyle1Default.SuspendLayout();
            this.pnlStyle2Default.SuspendLayout();
            this.pnlStyle2Local.SuspendLayout();
            this.pnlStyleCommonLocal.SuspendLayout();
            this.pnlNetworkPanel.SuspendLayout();
            this.pnlStyleCommon_Tip.SuspendLayout();
            this.pnlStyleCommon_Image.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Size = new System.Drawing.Size(1008, 975);
            // 
            // cbBody
            // 
            this.cbBody.AutoScroll = true;
            this.cbBody.Controls.Add(this.flpDoubleScreenConfig);
            this.cbBody.Controls.Add(this.metroLabel8);
            this.cbBody.Size = new System.Drawing.Size(1008, 975);
            // 
            // splitLine_V1
            // 
            this.splitLine_V1.Size = new System.Drawing.Size(0, 975);
            // 
            // cbLeft
            // 
            this.cbLeft.Size = new System.Drawing.Size(0, 975);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.cboScreenStyle);
            this.pnlTop.Controls.Add(this.labelEx1);
            this.pnlTop.Controls.Add(this.metroLabel1);
            this.pnlTop.Controls.Add(this.metroLabel18);
            this.pnlTop.Controls.Add(this.BtnNetworkScreen);
            this.pnlTop.Controls.Add(this.btnSaveButton);
            this.pnlTop.Controls.Add(this.BtnDoubleScreen);
            // 
            // metroLabel18
            // 
            this.metroLabel18.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel18.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel18.FontSize = 12;
            this.metroLabel18.ForeColor = System.Drawing.Color.White;
            this.metroLabel18.IsBold = false;
            this.metroLabel18.IsThemeTxt = true;
            this.metroLabel18.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel18.LabelType = LabelType.Label_1;
            this.metroLabel18.Location = new System.Drawing.Point(464, 22);
            this.metroLabel18.Name = "metroLabel18";
            this.metroLabel18.Size = new System.Drawing.Size(93, 30);
            this.metroLabel18.TabIndex = 39;
            this.metroLabel18.Text = "网络广告：";
            this.metroLabel18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel18.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // BtnNetworkScreen
            // 
            this.BtnNetworkScreen.BackColor = System.Drawing.Color.Transparent;
            this.BtnNetworkScreen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnNetworkScreen.BackgroundImage")));
            this.BtnNetworkScreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnNetworkScreen.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnNetworkScreen.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnNetworkScreen.BtnForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.BtnNetworkScreen.BtnImgType = BtnImgType.Icon_Switch;
            this.BtnNetworkScreen.BtnText = "";
            this.BtnNetworkScreen.BtnType = BtnType.Img;
            this.BtnNetworkScreen.ConerRadius = 10;
            this.BtnNetworkScreen.CtlName = null;
            this.BtnNetworkScreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnNetworkScreen.FillColor = System.Drawing.Color.Transparent;
            this.BtnNetworkScreen.ImgBtn_TransFillColor = true;
            this.BtnNetworkScreen.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnNetworkScreen.IsAllowCheckd = true;
            this.BtnNetworkScreen.IsAllowShowRect = true;
            this.BtnNetworkScreen.IsChecked = false;
            this.BtnNetworkScreen.IsChecked_Tips = false;
            this.BtnNetworkScreen.IsClickCancel = true;
            this.BtnNetworkScreen.IsRadioButton = false;
            this.BtnNetworkScreen.IsRadius = false;
            this.BtnNetworkScreen.IsShowRect = false;
            this.BtnNetworkScreen.IsShowTips = false;
            this.BtnNetworkScreen.IsThemeButton = true;
            this.BtnNetworkScreen.Location = new System.Drawing.Point(553, 22);
            this.BtnNetworkScreen.Name = "BtnNetworkScreen";
            this.BtnNetworkScreen.RadioButtonGroup = "";
            this.BtnNetworkScreen.RectColor = System.Drawing.Color.Transparent;
            this.BtnNetworkScreen.RectWidth = 1;
            this.BtnNetworkScreen.Size = new System.Drawing.Size(59, 30);
            this.BtnNetworkScreen.TabIndex = 40;
            this.BtnNetworkScreen.TabStop = false;
            this.BtnNetworkScreen.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.BtnNetworkScreen.TipsBackColor = System.Drawing.Color.Transparent;
            this.BtnNetworkScreen.TipsForeColor = System.Drawing.Color.White;
            this.BtnNetworkScreen.TipsText = "";
            this.BtnNetworkScreen.BtnClick += new System.EventHandler(this.BtnNetworkScreen_Click);
            // 
            // btnSaveButton
            // 
            this.btnSaveButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSaveButton.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSaveButton.BackgroundImage")));
            this.btnSaveButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSaveButton.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnSaveButton.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSaveButton.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnSaveButton.BtnImgType = BtnImgType.Default;
            this.btnSaveButton.BtnText = "保存";
            this.btnSaveButton.BtnType = BtnType.Img;
            this.btnSaveButton.ConerRadius = 10;
            this.btnSaveButton.CtlName = null;
            this.btnSaveButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveButton.FillColor = System.Drawing.Color.Transparent;
            this.btnSaveButton.ImgBtn_TransFillColor = true;
            this.btnSaveButton.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSaveButton.IsAllowCheckd = false;
            this.btnSaveButton.IsAllowShowRect = true;
            this.btnSaveButton.IsChecked = false;
            this.btnSaveButton.IsChecked_Tips = false;
            this.btnSaveButton.IsClickCancel = true;
            this.btnSaveButton.IsRadioButton = false;
            this.btnSaveButton.IsRadius = true;
            this.btnSaveButton.IsShowRect = false;
            this.btnSaveButton.IsShowTips = false;
            this.btnSaveButton.IsThemeButton = true;
            this.btnSaveButton.Location = new System.Drawing.Point(894, 5);
            this.btnSaveButton.Name = "btnSaveButton";
            this.btnSaveButton.RadioButtonGroup = "";
            this.btnSaveButton.RectColor = System.Drawing.Color.Transparent;
            this.btnSaveButton.RectWidth = 1;
            this.btnSaveButton.Size = new System.Drawing.Size(90, 55);
            this.btnSaveButton.TabIndex = 35;
            this.btnSaveButton.TabStop = false;
            this.btnSaveButton.Tag = " ";
            this.btnSaveButton.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnSaveButton.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnSaveButton.TipsForeColor = System.Drawing.Color.White;
            this.btnSaveButton.TipsText = "";
            this.btnSaveButton.BtnClick += new System.EventHandler(this.SaveButton_Click);
            // 
            // BtnDoubleScreen
            // 
            this.BtnDoubleScreen.BackColor = System.Drawing.Color.Transparent;
            this.BtnDoubleScreen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnDoubleScreen.BackgroundImage")));
            this.BtnDoubleScreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnDoubleScreen.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnDoubleScreen.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnDoubleScreen.BtnForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.BtnDoubleScreen.BtnImgType = BtnImgType.Icon_Switch;
            this.BtnDoubleScreen.BtnText = "";
            this.BtnDoubleScreen.BtnType = BtnType.Img;
            this.BtnDoubleScreen.ConerRadius = 10;
            this.BtnDoubleScreen.CtlName = null;
            this.BtnDoubleScreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnDoubleScreen.FillColor = System.Drawing.Color.Transparent;
            this.BtnDoubleScreen.ImgBtn_TransFillColor = true;
            this.BtnDoubleScreen.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnDoubleScreen.IsAllowCheckd = true;
            this.BtnDoubleScreen.IsAllowShowRect = true;
            this.BtnDoubleScreen.IsChecked = false;
            this.BtnDoubleScreen.IsChecked_Tips = false;
            this.BtnDoubleScreen.IsClickCancel = true;
            this.BtnDoubleScreen.IsRadioButton = false;
            this.BtnDoubleScreen.IsRadius = false;
            this.BtnDoubleScreen.IsShowRect = false;
            this.BtnDoubleScreen.IsShowTips = false;
            this.BtnDoubleScreen.IsThemeButton = true;
            this.BtnDoubleScreen.Location = new System.Drawing.Point(128, 22);
            this.BtnDoubleScreen.Name = "BtnDoubleScreen";
            this.BtnDoubleScreen.RadioButtonGroup = "";
            this.BtnDoubleScreen.RectColor = System.Drawing.Color.Transparent;
            this.BtnDoubleScreen.RectWidth = 1;
            this.BtnDoubleScreen.Size = new System.Drawing.Size(93, 30);
            this.BtnDoubleScreen.TabIndex = 38;
            this.BtnDoubleScreen.TabStop = false;
            this.BtnDoubleScreen.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.BtnDoubleScreen.TipsBackColor = System.Drawing.Color.Transparent;
            this.BtnDoubleScreen.TipsForeColor = System.Drawing.Color.White;
            this.BtnDoubleScreen.TipsText = "";
            this.BtnDoubleScreen.BtnClick += new System.EventHandler(this.BtnDoubleScreen_Click);
            // 
            // metroLabel17
            // 
            this.metroLabel17.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel17.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel17.FontSize = 12;
            this.metroLabel17.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.metroLabel17.IsBold = false;
            this.metroLabel17.IsThemeTxt = true;
            this.metroLabel17.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel17.LabelType = LabelType.Label_2;
            this.metroLabel17.Location = new System.Drawing.Point(45, 188);
            this.metroLabel17.Name = "metroLabel17";
            this.metroLabel17.Size = new System.Drawing.Size(110, 23);
            this.metroLabel17.TabIndex = 117;
            this.metroLabel17.Text = "副屏标题：";
            this.metroLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel17.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // metroLabel11
            // 
            this.metroLabel11.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel11.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel11.FontSize = 12;
            this.metroLabel11.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.metroLabel11.IsBold = false;
            this.metroLabel11.IsThemeTxt = true;
            this.metroLabel11.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel11.LabelType = LabelType.Label_2;
            this.metroLabel11.Location = new System.Drawing.Point(45, 142);
            this.metroLabel11.Name = "metroLabel11";
            this.metroLabel11.Size = new System.Drawing.Size(110, 23);
            this.metroLabel11.TabIndex = 105;
            this.metroLabel11.Text = "第三行文字：";
            this.metroLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel11.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // metroLabel10
            // 
            this.metroLabel10.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel10.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel10.FontSize = 12;
            this.metroLabel10.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.metroLabel10.IsBold = false;
            this.metroLabel10.IsThemeTxt = true;
            this.metroLabel10.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel10.LabelType = LabelType.Label_2;
            this.metroLabel10.Location = new System.Drawing.Point(45, 97);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new System.Drawing.Size(110, 23);
            this.metroLabel10.TabIndex = 104;
            this.metroLabel10.Text = "第二行文字：";
            this.metroLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel10.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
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
            this.metroLabel9.Location = new System.Drawing.Point(45, 52);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(110, 23);
            this.metroLabel9.TabIndex = 103;
            this.metroLabel9.Text = "第一行文字：";
            this.metroLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel9.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // txtFirstRow
            // 
            this.txtFirstRow.BackColor = System.Drawing.Color.Transparent;
            this.txtFirstRow.ConerRadius = 10;
            this.txtFirstRow.DecimalPlaces = 2;
            this.txtFirstRow.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtFirstRow.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtFirstRow.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtFirstRow.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtFirstRow.IconText = null;
            this.txtFirstRow.IsAllowShowRect = true;
            this.txtFirstRow.IsNegatice = false;
            this.txtFirstRow.IsRadius = true;
            this.txtFirstRow.IsShowIcon = false;
            this.txtFirstRow.IsShowRect = true;
            this.txtFirstRow.IsThemeTxt = true;
            this.txtFirstRow.Location = new System.Drawing.Point(156, 47);
            this.txtFirstRow.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.txtFirstRow.MaxLength = 32767;
            this.txtFirstRow.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtFirstRow.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtFirstRow.Name = "txtFirstRow";
            this.txtFirstRow.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.txtFirstRow.PasswordChar = '\0';
            this.txtFirstRow.PromptColor = System.Drawing.Color.Gray;
            this.txtFirstRow.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtFirstRow.PromptText = "";
            this.txtFirstRow.ReadOnly = false;
            this.txtFirstRow.RectColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.txtFirstRow.RectWidth = 1;
            this.txtFirstRow.SelectionStart = 0;
            this.txtFirstRow.Size = new System.Drawing.Size(323, 35);
            this.txtFirstRow.TabIndex = 120;
            this.txtFirstRow.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.txtFirstRow.TxtContent = "";
            this.txtFirstRow.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtFirstRow.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtFirstRow.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // txtSecondRow
            // 
            this.txtSecondRow.BackColor = System.Drawing.Color.Transparent;
            this.txtSecondRow.ConerRadius = 10;
            this.txtSecondRow.DecimalPlaces = 2;
            this.txtSecondRow.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtSecondRow.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtSecondRow.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtSecondRow.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtSecondRow.IconText = null;
            this.txtSecondRow.IsAllowShowRect = true;
            this.txtSecondRow.IsNegatice = false;
            this.txtSecondRow.IsRadius = true;
            this.txtSecondRow.IsShowIcon = false;
            this.txtSecondRow.IsShowRect = true;
            this.txtSecondRow.IsThemeTxt = true;
            this.txtSecondRow.Location = new System.Drawing.Point(156, 93);
            this.txtSecondRow.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.txtSecondRow.MaxLength = 32767;
            this.txtSecondRow.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtSecondRow.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtSecondRow.Name = "txtSecondRow";
            this.txtSecondRow.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.txtSecondRow.PasswordChar = '\0';
            this.txtSecondRow.PromptColor = System.Drawing.Color.Gray;
            this.txtSecondRow.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSecondRow.PromptText = "";
            this.txtSecondRow.ReadOnly = false;
            this.txtSecondRow.RectColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.txtSecondRow.RectWidth = 1;
            this.txtSecondRow.SelectionStart = 0;
            this.txtSecondRow.Size = new System.Drawing.Size(323, 35);
            this.txtSecondRow.TabIndex = 121;
            this.txtSecondRow.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.txtSecondRow.TxtContent = "";
            this.txtSecondRow.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtSecondRow.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtSecondRow.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // txtThirdRow
            // 
            this.txtThirdRow.BackColor = System.Drawing.Color.Transparent;
            this.txtThirdRow.ConerRadius = 10;
            this.txtThirdRow.DecimalPlaces = 2;
            this.txtThirdRow.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtThirdRow.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtThirdRow.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtThirdRow.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtThirdRow.IconText = null;
            this.txtThirdRow.IsAllowShowRect = true;
            this.txtThirdRow.IsNegatice = false;
            this.txtThirdRow.IsRadius = true;
            this.txtThirdRow.IsShowIcon = false;
            this.txtThirdRow.IsShowRect = true;
            this.txtThirdRow.IsThemeTxt = true;
            this.txtThirdRow.Location = new System.Drawing.Point(156, 137);
            this.txtThirdRow.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.txtThirdRow.MaxLength = 32767;
            this.txtThirdRow.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtThirdRow.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtThirdRow.Name = "txtThirdRow";
            this.txtThirdRow.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.txtThirdRow.PasswordChar = '\0';
            this.txtThirdRow.PromptColor = System.Drawing.Color.Gray;
            this.txtThirdRow.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtThirdRow.PromptText = "";
            this.txtThirdRow.ReadOnly = false;
            this.txtThirdRow.RectColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.txtThirdRow.RectWidth = 1;
            this.txtThirdRow.SelectionStart = 0;
            this.txtThirdRow.Size = new System.Drawing.Size(323, 35);
            this.txtThirdRow.TabIndex = 122;
            this.txtThirdRow.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.txtThirdRow.TxtContent = "";
            this.txtThirdRow.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtThirdRow.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtThirdRow.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // txtTitleName
            // 
            this.txtTitleName.BackColor = System.Drawing.Color.Transparent;
            this.txtTitleName.ConerRadius = 10;
            this.txtTitleName.DecimalPlaces = 2;
            this.txtTitleName.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtTitleName.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtTitleName.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtTitleName.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtTitleName.IconText = null;
            this.txtTitleName.IsAllowShowRect = true;
            this.txtTitleName.IsNegatice = false;
            this.txtTitleName.IsRadius = true;
            this.txtTitleName.IsShowIcon = false;
            this.txtTitleName.IsShowRect = true;
            this.txtTitleName.IsThemeTxt = true;
            this.txtTitleName.Location = new System.Drawing.Point(156, 184);
            this.txtTitleName.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.txtTitleName.MaxLength = 32767;
            this.txtTitleName.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtTitleName.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtTitleName.Name = "txtTitleName";
            this.txtTitleName.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.txtTitleName.PasswordChar = '\0';
            this.txtTitleName.PromptColor = System.Drawing.Color.Gray;
            this.txtTitleName.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTitleName.PromptText = "";
            this.txtTitleName.ReadOnly = false;
            this.txtTitleName.RectColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.txtTitleName.RectWidth = 1;
            this.txtTitleName.SelectionStart = 0;
            this.txtTitleName.Size = new System.Drawing.Size(323, 35);
            this.txtTitleName.TabIndex = 123;
            this.txtTitleName.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.txtTitleName.TxtContent = "";
            this.txtTitleName.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtTitleName.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtTitleName.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // metroLabel1
            // 
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel1.FontSize = 12;
            this.metroLabel1.ForeColor = System.Drawing.Color.White;
            this.metroLabel1.IsBold = false;
            this.metroLabel1.IsThemeTxt = true;
            this.metroLabel1.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel1.LabelType = LabelType.Label_1;
            this.metroLabel1.Location = new System.Drawing.Point(59, 22);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(90, 30);
            this.metroLabel1.TabIndex = 41;
            this.metroLabel1.Text = "启用双屏：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel1.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // labelEx1
            // 
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            this.labelEx1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx1.FontSize = 12;
            this.labelEx1.ForeColor = System.Drawing.Color.White;
            this.labelEx1.IsBold = false;
            this.labelEx1.IsThemeTxt = true;
            this.labelEx1.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx1.LabelType = LabelType.Label_1;
            this.labelEx1.Location = new System.Drawing.Point(232, 22);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(118, 30);
            this.labelEx1.TabIndex = 43;
            this.labelEx1.Text = "副屏样式：";
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx1.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // cboScreenStyle
            // 
            this.cboScreenStyle.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.cboScreenStyle.ForeColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.cboScreenStyle.FormattingEnabled = true;
            this.cboScreenStyle.ItemHeight = 24;
            this.cboScreenStyle.Items.AddRange(new object[] {
            "样式一",
            "样式二"});
            this.cboScreenStyle.Location = new System.Drawing.Point(317, 22);
            this.cboScreenStyle.Name = "cboScreenStyle";
            this.cboScreenStyle.Size = new System.Drawing.Size(118, 30);
            this.cboScreenStyle.Style = MetroColorStyle.Custom;
            this.cboScreenStyle.TabIndex = 124;
            this.cboScreenStyle.Theme = MetroThemeStyle.Dark;
            this.cboScreenStyle.UseCustomBackColor = true;
            this.cboScreenStyle.UseCustomForeColor = true;
            this.cboScreenStyle.UseSelectable = true;
            this.cboScreenStyle.SelectedValueChanged += new System.EventHandler(this.cboScreenStyle_SelectedValueChanged);
            // 
            // labelEx2
            // 
            this.labelEx2.BackColor = System.Drawing.Color.Transparent;
            this.labelEx2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx2.FontSize = 12;
            this.labelEx2.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labelEx2.IsBold = false;
            this.labelEx2.IsThemeTxt = true;
            this.labelEx2.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx2.LabelType = LabelType.Label_2;
            this.labelEx2.Location = new System.Drawing.Point(20, 20);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(127, 24);
            this.labelEx2.TabIndex = 125;
            this.labelEx2.Text = "样式一设置：";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx2.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // metroLabel8
            // 
            this.metroLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.metroLabel8.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel8.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel8.FontSize = 12;
            this.metroLabel8.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.metroLabel8.IsBold = false;
            this.metroLabel8.IsThemeTxt = true;
            this.metroLabel8.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel8.LabelType = LabelType.Label_2;
            this.metroLabel8.Location = new System.Drawing.Point(645, 17);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(600, 259);
            this.metroLabel8.TabIndex = 134;
            this.metroLabel8.Text = "使用的注意事项\r\n1.请选择含有视频或图片的文件夹，图片或视频文件只能在当前文件夹，不能放在子文件夹中；\r\n2.请在Windows系统中按开始键+P,选择扩展。为了更好的体验，建议您关闭第二屏的任务栏；\r\n3.使用中拔除副屏会导致显示错乱，重启收银系统即可。使用中如果添加副屏，也请重启收银系统。";
            this.metroLabel8.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // txtDir
            // 
            this.txtDir.BackColor = System.Drawing.Color.Transparent;
            this.txtDir.ConerRadius = 10;
            this.txtDir.DecimalPlaces = 2;
            this.txtDir.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtDir.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtDir.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtDir.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtDir.IconText = null;
            this.txtDir.IsAllowShowRect = true;
            this.txtDir.IsNegatice = false;
            this.txtDir.IsRadius = true;
            this.txtDir.IsShowIcon = false;
            this.txtDir.IsShowRect = true;
            this.txtDir.IsThemeTxt = true;
            this.txtDir.Location = new System.Drawing.Point(156, 104);
            this.txtDir.Margin = new System.Windows.Forms.Padding(5);
            this.txtDir.MaxLength = 32767;
            this.txtDir.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtDir.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtDir.Name = "txtDir";
            this.txtDir.Padding = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.txtDir.PasswordChar = '\0';
            this.txtDir.PromptColor = System.Drawing.Color.Gray;
            this.txtDir.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDir.PromptText = "";
            this.txtDir.ReadOnly = false;
            this.txtDir.RectColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.txtDir.RectWidth = 1;
            this.txtDir.SelectionStart = 0;
            this.txtDir.Size = new System.Drawing.Size(257, 35);
            this.txtDir.TabIndex = 148;
            this.txtDir.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.txtDir.TxtContent = "";
            this.txtDir.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtDir.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtDir.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // txtShowTime
            // 
            this.txtShowTime.BackColor = System.Drawing.Color.Transparent;
            this.txtShowTime.ConerRadius = 10;
            this.txtShowTime.DecimalPlaces = 2;
            this.txtShowTime.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtShowTime.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtShowTime.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtShowTime.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtShowTime.IconText = null;
            this.txtShowTime.IsAllowShowRect = true;
            this.txtShowTime.IsNegatice = false;
            this.txtShowTime.IsRadius = true;
            this.txtShowTime.IsShowIcon = false;
            this.txtShowTime.IsShowRect = true;
            this.txtShowTime.IsThemeTxt = true;
            this.txtShowTime.Location = new System.Drawing.Point(381, 10);
            this.txtShowTime.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.txtShowTime.MaxLength = 32767;
            this.txtShowTime.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtShowTime.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtShowTime.Name = "txtShowTime";
            this.txtShowTime.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.txtShowTime.PasswordChar = '\0';
            this.txtShowTime.PromptColor = System.Drawing.Color.Gray;
            this.txtShowTime.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtShowTime.PromptText = "";
            this.txtShowTime.ReadOnly = false;
            this.txtShowTime.RectColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.txtShowTime.RectWidth = 1;
            this.txtShowTime.SelectionStart = 0;
            this.txtShowTime.Size = new System.Drawing.Size(129, 35);
            this.txtShowTime.TabIndex = 135;
            this.txtShowTime.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.txtShowTime.TxtContent = "";
            this.txtShowTime.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtShowTime.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtShowTime.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // pnlStyleCommonVideo
            // 
            this.pnlStyleCommonVideo.BackColor = System.Drawing.Color.Transparent;
            this.pnlStyleCommonVideo.Controls.Add(this.metroGrid1);
            this.pnlStyleCommonVideo.Controls.Add(this.delete);
            this.pnlStyleCommonVideo.Controls.Add(this.up);
            this.pnlStyleCommonVideo.Controls.Add(this.down);
            this.pnlStyleCommonVideo.Controls.Add(this.refsh);
            this.pnlStyleCommonVideo.Location = new System.Drawing.Point(3, 765);
            this.pnlStyleCommonVideo.Name = "pnlStyleCommonVideo";
            this.pnlStyleCommonVideo.Size = new System.Drawing.Size(602, 185);
            this.pnlStyleCommonVideo.TabIndex = 143;
            this.pnlStyleCommonVideo.Visible = false;
            // 
            // metroGrid1
            // 
            this.metroGrid1.AllowUserToAddRows = false;
            this.metroGrid1.AllowUserToDeleteRows = false;
            this.metroGrid1.AllowUserToResizeColumns = false;
            this.metroGrid1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(29, 36, 41);
            this.metroGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.metroGrid1.BackgroundColor = System.Drawing.Color.FromArgb(47, 57, 70);
            this.metroGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.metroGrid1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.metroGrid1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(24, 31, 36);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.metroGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.metroGrid1.ColumnHeadersVisible = false;
            this.metroGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.No,
            this.FileName});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(28, 42, 55);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(42, 111, 107);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.metroGrid1.DefaultCellStyle = dataGridViewCellStyle3;
            this.metroGrid1.EnableHeadersVisualStyles = false;
            this.metroGrid1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metroGrid1.GridColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metroGrid1.Location = new System.Drawing.Point(102, 0);
            this.metroGrid1.Name = "metroGrid1";
            this.metroGrid1.ReadOnly = true;
            this.metroGrid1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(243, 119, 53);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.metroGrid1.RowHeadersVisible = false;
            this.metroGrid1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.metroGrid1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.metroGrid1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.metroGrid1.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.metroGrid1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.metroGrid1.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGrid1.RowTemplate.Height = 40;
            this.metroGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.metroGrid1.Size = new System.Drawing.Size(408, 185);
            this.metroGrid1.TabIndex = 2;
            this.metroGrid1.UseCustomBackColor = true;
            this.metroGrid1.UseCustomForeColor = true;
            // 
            // No
            // 
            this.No.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.No.DefaultCellStyle = dataGridViewCellStyle5;
            this.No.FillWeight = 20F;
            this.No.HeaderText = "顺序";
            this.No.Name = "No";
            this.No.ReadOnly = true;
            // 
            // FileName
            // 
            this.FileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FileName.DefaultCellStyle = dataGridViewCellStyle6;
            this.FileName.FillWeight = 80F;
            this.FileName.HeaderText = "文件名称";
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            // 
            // delete
            // 
            this.delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.delete.BackColor = System.Drawing.Color.Transparent;
            this.delete.BackgroundImage = global::Properties.Resources.删除normal;
            this.delete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.delete.BtnBackColor = System.Drawing.Color.Transparent;
            this.delete.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.delete.BtnForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.delete.BtnImgType = BtnImgType.Default;
            this.delete.BtnText = "";
            this.delete.BtnType = BtnType.Normal;
            this.delete.ConerRadius = 10;
            this.delete.CtlName = null;
            this.delete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.delete.FillColor = System.Drawing.Color.FromArgb(68, 77, 88);
            this.delete.ImgBtn_TransFillColor = true;
            this.delete.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.delete.IsAllowCheckd = false;
            this.delete.IsAllowShowRect = true;
            this.delete.IsChecked = false;
            this.delete.IsChecked_Tips = false;
            this.delete.IsClickCancel = true;
            this.delete.IsRadioButton = false;
            this.delete.IsRadius = false;
            this.delete.IsShowRect = false;
            this.delete.IsShowTips = false;
            this.delete.IsThemeButton = false;
            this.delete.Location = new System.Drawing.Point(519, 4);
            this.delete.Name = "delete";
            this.delete.RadioButtonGroup = "";
            this.delete.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.delete.RectWidth = 1;
            this.delete.Size = new System.Drawing.Size(35, 35);
            this.delete.TabIndex = 76;
            this.delete.TabStop = false;
            this.delete.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.delete.TipsBackColor = System.Drawing.Color.Transparent;
            this.delete.TipsForeColor = System.Drawing.Color.White;
            this.delete.TipsText = "";
            this.delete.BtnClick += new System.EventHandler(this.delete_Click);
            // 
            // up
            // 
            this.up.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.up.BackColor = System.Drawing.Color.Transparent;
            this.up.BackgroundImage = global::Properties.Resources.上移normal;
            this.up.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.up.BtnBackColor = System.Drawing.Color.Transparent;
            this.up.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.up.BtnForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.up.BtnImgType = BtnImgType.Default;
            this.up.BtnText = "";
            this.up.BtnType = BtnType.Normal;
            this.up.ConerRadius = 10;
            this.up.CtlName = null;
            this.up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.up.FillColor = System.Drawing.Color.FromArgb(68, 77, 88);
            this.up.ImgBtn_TransFillColor = true;
            this.up.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.up.IsAllowCheckd = false;
            this.up.IsAllowShowRect = true;
            this.up.IsChecked = false;
            this.up.IsChecked_Tips = false;
            this.up.IsClickCancel = true;
            this.up.IsRadioButton = false;
            this.up.IsRadius = false;
            this.up.IsShowRect = false;
            this.up.IsShowTips = false;
            this.up.IsThemeButton = false;
            this.up.Location = new System.Drawing.Point(519, 49);
            this.up.Name = "up";
            this.up.RadioButtonGroup = "";
            this.up.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.up.RectWidth = 1;
            this.up.Size = new System.Drawing.Size(35, 35);
            this.up.TabIndex = 77;
            this.up.TabStop = false;
            this.up.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.up.TipsBackColor = System.Drawing.Color.Transparent;
            this.up.TipsForeColor = System.Drawing.Color.White;
            this.up.TipsText = "";
            this.up.BtnClick += new System.EventHandler(this.up_Click);
            // 
            // down
            // 
            this.down.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.down.BackColor = System.Drawing.Color.Transparent;
            this.down.BackgroundImage = global::Properties.Resources.下移normal;
            this.down.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.down.BtnBackColor = System.Drawing.Color.Transparent;
            this.down.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.down.BtnForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.down.BtnImgType = BtnImgType.Default;
            this.down.BtnText = "";
            this.down.BtnType = BtnType.Normal;
            this.down.ConerRadius = 10;
            this.down.CtlName = null;
            this.down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.down.FillColor = System.Drawing.Color.FromArgb(68, 77, 88);
            this.down.ImgBtn_TransFillColor = true;
            this.down.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.down.IsAllowCheckd = false;
            this.down.IsAllowShowRect = true;
            this.down.IsChecked = false;
            this.down.IsChecked_Tips = false;
            this.down.IsClickCancel = true;
            this.down.IsRadioButton = false;
            this.down.IsRadius = false;
            this.down.IsShowRect = false;
            this.down.IsShowTips = false;
            this.down.IsThemeButton = false;
            this.down.Location = new System.Drawing.Point(519, 92);
            this.down.Name = "down";
            this.down.RadioButtonGroup = "";
            this.down.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.down.RectWidth = 1;
            this.down.Size = new System.Drawing.Size(35, 35);
            this.down.TabIndex = 78;
            this.down.TabStop = false;
            this.down.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.down.TipsBackColor = System.Drawing.Color.Transparent;
            this.down.TipsForeColor = System.Drawing.Color.White;
            this.down.TipsText = "";
            this.down.BtnClick += new System.EventHandler(this.down_Click);
            // 
            // refsh
            // 
            this.refsh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.refsh.BackColor = System.Drawing.Color.Transparent;
            this.refsh.BackgroundImage = global::Properties.Resources.刷新normal;
            this.refsh.BtnBackColor = System.Drawing.Color.Transparent;
            this.refsh.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.refsh.BtnForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.refsh.BtnImgType = BtnImgType.Default;
            this.refsh.BtnText = "";
            this.refsh.BtnType = BtnType.Normal;
            this.refsh.ConerRadius = 10;
            this.refsh.CtlName = null;
            this.refsh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.refsh.FillColor = System.Drawing.Color.FromArgb(68, 77, 88);
            this.refsh.ImgBtn_TransFillColor = true;
            this.refsh.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.refsh.IsAllowCheckd = false;
            this.refsh.IsAllowShowRect = true;
            this.refsh.IsChecked = false;
            this.refsh.IsChecked_Tips = false;
            this.refsh.IsClickCancel = true;
            this.refsh.IsRadioButton = false;
            this.refsh.IsRadius = false;
            this.refsh.IsShowRect = false;
            this.refsh.IsShowTips = false;
            this.refsh.IsThemeButton = false;
            this.refsh.Location = new System.Drawing.Point(519, 142);
            this.refsh.Name = "refsh";
            this.refsh.RadioButtonGroup = "";
            this.refsh.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.refsh.RectWidth = 1;
            this.refsh.Size = new System.Drawing.Size(35, 35);
            this.refsh.TabIndex = 79;
            this.refsh.TabStop = false;
            this.refsh.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.refsh.TipsBackColor = System.Drawing.Color.Transparent;
            this.refsh.TipsForeColor = System.Drawing.Color.White;
            this.refsh.TipsText = "";
            this.refsh.BtnClick += new System.EventHandler(this.refresh_Click);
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
            this.metroLabel6.Location = new System.Drawing.Point(45, 18);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(169, 23);
            this.metroLabel6.TabIndex = 141;
            this.metroLabel6.Text = "图片显示时间(秒)：";
            this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel6.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // ChooseDir
            // 
            this.ChooseDir.BackColor = System.Drawing.Color.Transparent;
            this.ChooseDir.BtnBackColor = System.Drawing.Color.Transparent;
            this.ChooseDir.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ChooseDir.BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199);
            this.ChooseDir.BtnImgType = BtnImgType.Default;
            this.ChooseDir.BtnText = "路径选择";
            this.ChooseDir.BtnType = BtnType.Label;
            this.ChooseDir.ConerRadius = 10;
            this.ChooseDir.CtlName = null;
            this.ChooseDir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ChooseDir.FillColor = System.Drawing.Color.FromArgb(59, 68, 83);
            this.ChooseDir.ImgBtn_TransFillColor = true;
            this.ChooseDir.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ChooseDir.IsAllowCheckd = false;
            this.ChooseDir.IsAllowShowRect = true;
            this.ChooseDir.IsChecked = false;
            this.ChooseDir.IsChecked_Tips = false;
            this.ChooseDir.IsClickCancel = true;
            this.ChooseDir.IsRadioButton = false;
            this.ChooseDir.IsRadius = false;
            this.ChooseDir.IsShowRect = false;
            this.ChooseDir.IsShowTips = false;
            this.ChooseDir.IsThemeButton = true;
            this.ChooseDir.Location = new System.Drawing.Point(421, 101);
            this.ChooseDir.Name = "ChooseDir";
            this.ChooseDir.RadioButtonGroup = "";
            this.ChooseDir.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.ChooseDir.RectWidth = 1;
            this.ChooseDir.Size = new System.Drawing.Size(100, 42);
            this.ChooseDir.TabIndex = 140;
            this.ChooseDir.TabStop = false;
            this.ChooseDir.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.ChooseDir.TipsBackColor = System.Drawing.Color.Transparent;
            this.ChooseDir.TipsForeColor = System.Drawing.Color.White;
            this.ChooseDir.TipsText = "";
            this.ChooseDir.BtnClick += new System.EventHandler(this.ChooseDir_Click);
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
            this.metroLabel5.Location = new System.Drawing.Point(45, 111);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(100, 23);
            this.metroLabel5.TabIndex = 139;
            this.metroLabel5.Text = "文件路径：";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel5.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // ShowVideo
            // 
            this.ShowVideo.BackColor = System.Drawing.Color.Transparent;
            this.ShowVideo.BtnBackColor = System.Drawing.Color.Transparent;
            this.ShowVideo.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ShowVideo.BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199);
            this.ShowVideo.BtnImgType = BtnImgType.Default;
            this.ShowVideo.BtnText = "视频";
            this.ShowVideo.BtnType = BtnType.Label;
            this.ShowVideo.ConerRadius = 10;
            this.ShowVideo.CtlName = null;
            this.ShowVideo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ShowVideo.FillColor = System.Drawing.Color.FromArgb(59, 68, 83);
            this.ShowVideo.ImgBtn_TransFillColor = true;
            this.ShowVideo.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ShowVideo.IsAllowCheckd = true;
            this.ShowVideo.IsAllowShowRect = true;
            this.ShowVideo.IsChecked = false;
            this.ShowVideo.IsChecked_Tips = false;
            this.ShowVideo.IsClickCancel = false;
            this.ShowVideo.IsRadioButton = false;
            this.ShowVideo.IsRadius = false;
            this.ShowVideo.IsShowRect = false;
            this.ShowVideo.IsShowTips = false;
            this.ShowVideo.IsThemeButton = true;
            this.ShowVideo.Location = new System.Drawing.Point(329, 49);
            this.ShowVideo.Name = "ShowVideo";
            this.ShowVideo.RadioButtonGroup = "";
            this.ShowVideo.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.ShowVideo.RectWidth = 1;
            this.ShowVideo.Size = new System.Drawing.Size(135, 43);
            this.ShowVideo.TabIndex = 138;
            this.ShowVideo.TabStop = false;
            this.ShowVideo.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.ShowVideo.TipsBackColor = System.Drawing.Color.Transparent;
            this.ShowVideo.TipsForeColor = System.Drawing.Color.White;
            this.ShowVideo.TipsText = "";
            this.ShowVideo.BtnClick += new System.EventHandler(this.ShowVideo_Click);
            // 
            // ShowImage
            // 
            this.ShowImage.BackColor = System.Drawing.Color.Transparent;
            this.ShowImage.BtnBackColor = System.Drawing.Color.Transparent;
            this.ShowImage.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ShowImage.BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199);
            this.ShowImage.BtnImgType = BtnImgType.Default;
            this.ShowImage.BtnText = "图片";
            this.ShowImage.BtnType = BtnType.Label;
            this.ShowImage.ConerRadius = 10;
            this.ShowImage.CtlName = null;
            this.ShowImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ShowImage.FillColor = System.Drawing.Color.FromArgb(59, 68, 83);
            this.ShowImage.ImgBtn_TransFillColor = true;
            this.ShowImage.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ShowImage.IsAllowCheckd = true;
            this.ShowImage.IsAllowShowRect = true;
            this.ShowImage.IsChecked = false;
            this.ShowImage.IsChecked_Tips = false;
            this.ShowImage.IsClickCancel = false;
            this.ShowImage.IsRadioButton = false;
            this.ShowImage.IsRadius = false;
            this.ShowImage.IsShowRect = false;
            this.ShowImage.IsShowTips = false;
            this.ShowImage.IsThemeButton = true;
            this.ShowImage.Location = new System.Drawing.Point(147, 49);
            this.ShowImage.Name = "ShowImage";
            this.ShowImage.RadioButtonGroup = "";
            this.ShowImage.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.ShowImage.RectWidth = 1;
            this.ShowImage.Size = new System.Drawing.Size(135, 43);
            this.ShowImage.TabIndex = 137;
            this.ShowImage.TabStop = false;
            this.ShowImage.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.ShowImage.TipsBackColor = System.Drawing.Color.Transparent;
            this.ShowImage.TipsForeColor = System.Drawing.Color.White;
            this.ShowImage.TipsText = "";
            this.ShowImage.BtnClick += new System.EventHandler(this.ShowImage_Click);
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
            this.metroLabel4.Location = new System.Drawing.Point(45, 58);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(96, 23);
            this.metroLabel4.TabIndex = 136;
            this.metroLabel4.Text = "播放内容：";
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel4.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // labelEx3
            // 
            this.labelEx3.BackColor = System.Drawing.Color.Transparent;
            this.labelEx3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx3.FontSize = 12;
            this.labelEx3.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labelEx3.IsBold = false;
            this.labelEx3.IsThemeTxt = true;
            this.labelEx3.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx3.LabelType = LabelType.Label_2;
            this.labelEx3.Location = new System.Drawing.Point(20, 9);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(127, 24);
            this.labelEx3.TabIndex = 136;
            this.labelEx3.Text = "本地广告设置：";
            this.labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx3.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // flpDoubleScreenConfig
            // 
            this.flpDoubleScreenConfig.AutoSize = true;
            this.flpDoubleScreenConfig.Controls.Add(this.TopPanel);
            this.flpDoubleScreenConfig.Controls.Add(this.pnlDynamicAdvMode);
            this.flpDoubleScreenConfig.Controls.Add(this.pnlNotFullScreenConfig);
            this.flpDoubleScreenConfig.Controls.Add(this.pnlStyle1Default);
            this.flpDoubleScreenConfig.Controls.Add(this.pnlStyle2Default);
            this.flpDoubleScreenConfig.Controls.Add(this.pnlStyle2Local);
            this.flpDoubleScreenConfig.Controls.Add(this.pnlStyleCommonLocal);
            this.flpDoubleScreenConfig.Controls.Add(this.pnlStyleCommonVideo);
            this.flpDoubleScreenConfig.Controls.Add(this.pnlNetworkPanel);
            this.flpDoubleScreenConfig.Controls.Add(this.pnlStyleCommon_Tip);
            this.flpDoubleScreenConfig.Controls.Add(this.pnlStyleCommon_Image);
            this.flpDoubleScreenConfig.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpDoubleScreenConfig.Location = new System.Drawing.Point(14, 6);
            this.flpDoubleScreenConfig.Name = "flpDoubleScreenConfig";
            this.flpDoubleScreenConfig.Size = new System.Drawing.Size(608, 1139);
            this.flpDoubleScreenConfig.TabIndex = 149;
            // 
            // TopPanel
            // 
            this.TopPanel.Controls.Add(this.lblIsShowGoodsImage);
            this.TopPanel.Controls.Add(this.labelEx15);
            this.TopPanel.Controls.Add(this.BtnIsShowGoodsImage);
            this.TopPanel.Controls.Add(this.BtnIsADScreenMode);
            this.TopPanel.Location = new System.Drawing.Point(3, 3);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(602, 36);
            this.TopPanel.TabIndex = 150;
            // 
            // lblIsShowGoodsImage
            // 
            this.lblIsShowGoodsImage.BackColor = System.Drawing.Color.Transparent;
            this.lblIsShowGoodsImage.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblIsShowGoodsImage.FontSize = 12;
            this.lblIsShowGoodsImage.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.lblIsShowGoodsImage.IsBold = false;
            this.lblIsShowGoodsImage.IsThemeTxt = true;
            this.lblIsShowGoodsImage.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblIsShowGoodsImage.LabelType = LabelType.Label_2;
            this.lblIsShowGoodsImage.Location = new System.Drawing.Point(297, 6);
            this.lblIsShowGoodsImage.Name = "lblIsShowGoodsImage";
            this.lblIsShowGoodsImage.Size = new System.Drawing.Size(191, 24);
            this.lblIsShowGoodsImage.TabIndex = 127;
            this.lblIsShowGoodsImage.Text = "是否显示选中商品图片：";
            this.lblIsShowGoodsImage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblIsShowGoodsImage.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // labelEx15
            // 
            this.labelEx15.BackColor = System.Drawing.Color.Transparent;
            this.labelEx15.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx15.FontSize = 12;
            this.labelEx15.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labelEx15.IsBold = false;
            this.labelEx15.IsThemeTxt = true;
            this.labelEx15.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx15.LabelType = LabelType.Label_2;
            this.labelEx15.Location = new System.Drawing.Point(20, 6);
            this.labelEx15.Name = "labelEx15";
            this.labelEx15.Size = new System.Drawing.Size(127, 24);
            this.labelEx15.TabIndex = 126;
            this.labelEx15.Text = "全屏广告模式：";
            this.labelEx15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx15.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // BtnIsShowGoodsImage
            // 
            this.BtnIsShowGoodsImage.BackColor = System.Drawing.Color.Transparent;
            this.BtnIsShowGoodsImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnIsShowGoodsImage.BackgroundImage")));
            this.BtnIsShowGoodsImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnIsShowGoodsImage.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnIsShowGoodsImage.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnIsShowGoodsImage.BtnForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.BtnIsShowGoodsImage.BtnImgType = BtnImgType.Icon_Switch;
            this.BtnIsShowGoodsImage.BtnText = "";
            this.BtnIsShowGoodsImage.BtnType = BtnType.Img;
            this.BtnIsShowGoodsImage.ConerRadius = 10;
            this.BtnIsShowGoodsImage.CtlName = null;
            this.BtnIsShowGoodsImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnIsShowGoodsImage.FillColor = System.Drawing.Color.Transparent;
            this.BtnIsShowGoodsImage.ImgBtn_TransFillColor = true;
            this.BtnIsShowGoodsImage.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnIsShowGoodsImage.IsAllowCheckd = true;
            this.BtnIsShowGoodsImage.IsAllowShowRect = true;
            this.BtnIsShowGoodsImage.IsChecked = false;
            this.BtnIsShowGoodsImage.IsChecked_Tips = false;
            this.BtnIsShowGoodsImage.IsClickCancel = true;
            this.BtnIsShowGoodsImage.IsRadioButton = false;
            this.BtnIsShowGoodsImage.IsRadius = false;
            this.BtnIsShowGoodsImage.IsShowRect = false;
            this.BtnIsShowGoodsImage.IsShowTips = false;
            this.BtnIsShowGoodsImage.IsThemeButton = true;
            this.BtnIsShowGoodsImage.Location = new System.Drawing.Point(487, 3);
            this.BtnIsShowGoodsImage.Name = "BtnIsShowGoodsImage";
            this.BtnIsShowGoodsImage.RadioButtonGroup = "";
            this.BtnIsShowGoodsImage.RectColor = System.Drawing.Color.Transparent;
            this.BtnIsShowGoodsImage.RectWidth = 1;
            this.BtnIsShowGoodsImage.Size = new System.Drawing.Size(54, 30);
            this.BtnIsShowGoodsImage.TabIndex = 44;
            this.BtnIsShowGoodsImage.TabStop = false;
            this.BtnIsShowGoodsImage.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.BtnIsShowGoodsImage.TipsBackColor = System.Drawing.Color.Transparent;
            this.BtnIsShowGoodsImage.TipsForeColor = System.Drawing.Color.White;
            this.BtnIsShowGoodsImage.TipsText = "";
            // 
            // BtnIsADScreenMode
            // 
            this.BtnIsADScreenMode.BackColor = System.Drawing.Color.Transparent;
            this.BtnIsADScreenMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnIsADScreenMode.BackgroundImage")));
            this.BtnIsADScreenMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnIsADScreenMode.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnIsADScreenMode.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnIsADScreenMode.BtnForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.BtnIsADScreenMode.BtnImgType = BtnImgType.Icon_Switch;
            this.BtnIsADScreenMode.BtnText = "";
            this.BtnIsADScreenMode.BtnType = BtnType.Img;
            this.BtnIsADScreenMode.ConerRadius = 10;
            this.BtnIsADScreenMode.CtlName = null;
            this.BtnIsADScreenMode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnIsADScreenMode.FillColor = System.Drawing.Color.Transparent;
            this.BtnIsADScreenMode.ImgBtn_TransFillColor = true;
            this.BtnIsADScreenMode.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnIsADScreenMode.IsAllowCheckd = true;
            this.BtnIsADScreenMode.IsAllowShowRect = true;
            this.BtnIsADScreenMode.IsChecked = false;
            this.BtnIsADScreenMode.IsChecked_Tips = false;
            this.BtnIsADScreenMode.IsClickCancel = true;
            this.BtnIsADScreenMode.IsRadioButton = false;
            this.BtnIsADScreenMode.IsRadius = false;
            this.BtnIsADScreenMode.IsShowRect = false;
            this.BtnIsADScreenMode.IsShowTips = false;
            this.BtnIsADScreenMode.IsThemeButton = true;
            this.BtnIsADScreenMode.Location = new System.Drawing.Point(155, 3);
            this.BtnIsADScreenMode.Name = "BtnIsADScreenMode";
            this.BtnIsADScreenMode.RadioButtonGroup = "";
            this.BtnIsADScreenMode.RectColor = System.Drawing.Color.Transparent;
            this.BtnIsADScreenMode.RectWidth = 1;
            this.BtnIsADScreenMode.Size = new System.Drawing.Size(54, 30);
            this.BtnIsADScreenMode.TabIndex = 42;
            this.BtnIsADScreenMode.TabStop = false;
            this.BtnIsADScreenMode.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.BtnIsADScreenMode.TipsBackColor = System.Drawing.Color.Transparent;
            this.BtnIsADScreenMode.TipsForeColor = System.Drawing.Color.White;
            this.BtnIsADScreenMode.TipsText = "";
            this.BtnIsADScreenMode.BtnClick += new System.EventHandler(this.BtnIsAlwaysADMode_BtnClick);
            // 
            // pnlDynamicAdvMode
            // 
            this.pnlDynamicAdvMode.Controls.Add(this.labelEx16);
            this.pnlDynamicAdvMode.Controls.Add(this.btnIsDynamicAdvMode);
            this.pnlDynamicAdvMode.Location = new System.Drawing.Point(3, 45);
            this.pnlDynamicAdvMode.Name = "pnlDynamicAdvMode";
            this.pnlDynamicAdvMode.Size = new System.Drawing.Size(602, 36);
            this.pnlDynamicAdvMode.TabIndex = 151;
            // 
            // labelEx16
            // 
            this.labelEx16.BackColor = System.Drawing.Color.Transparent;
            this.labelEx16.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx16.FontSize = 12;
            this.labelEx16.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labelEx16.IsBold = false;
            this.labelEx16.IsThemeTxt = true;
            this.labelEx16.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx16.LabelType = LabelType.Label_2;
            this.labelEx16.Location = new System.Drawing.Point(20, 6);
            this.labelEx16.Name = "labelEx16";
            this.labelEx16.Size = new System.Drawing.Size(127, 24);
            this.labelEx16.TabIndex = 126;
            this.labelEx16.Text = "动态广告模式：";
            this.labelEx16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx16.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // btnIsDynamicAdvMode
            // 
            this.btnIsDynamicAdvMode.BackColor = System.Drawing.Color.Transparent;
            this.btnIsDynamicAdvMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnIsDynamicAdvMode.BackgroundImage")));
            this.btnIsDynamicAdvMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnIsDynamicAdvMode.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnIsDynamicAdvMode.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnIsDynamicAdvMode.BtnForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.btnIsDynamicAdvMode.BtnImgType = BtnImgType.Icon_Switch;
            this.btnIsDynamicAdvMode.BtnText = "";
            this.btnIsDynamicAdvMode.BtnType = BtnType.Img;
            this.btnIsDynamicAdvMode.ConerRadius = 10;
            this.btnIsDynamicAdvMode.CtlName = null;
            this.btnIsDynamicAdvMode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIsDynamicAdvMode.FillColor = System.Drawing.Color.Transparent;
            this.btnIsDynamicAdvMode.ImgBtn_TransFillColor = true;
            this.btnIsDynamicAdvMode.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnIsDynamicAdvMode.IsAllowCheckd = true;
            this.btnIsDynamicAdvMode.IsAllowShowRect = true;
            this.btnIsDynamicAdvMode.IsChecked = false;
            this.btnIsDynamicAdvMode.IsChecked_Tips = false;
            this.btnIsDynamicAdvMode.IsClickCancel = true;
            this.btnIsDynamicAdvMode.IsRadioButton = false;
            this.btnIsDynamicAdvMode.IsRadius = false;
            this.btnIsDynamicAdvMode.IsShowRect = false;
            this.btnIsDynamicAdvMode.IsShowTips = false;
            this.btnIsDynamicAdvMode.IsThemeButton = true;
            this.btnIsDynamicAdvMode.Location = new System.Drawing.Point(155, 3);
            this.btnIsDynamicAdvMode.Name = "btnIsDynamicAdvMode";
            this.btnIsDynamicAdvMode.RadioButtonGroup = "";
            this.btnIsDynamicAdvMode.RectColor = System.Drawing.Color.Transparent;
            this.btnIsDynamicAdvMode.RectWidth = 1;
            this.btnIsDynamicAdvMode.Size = new System.Drawing.Size(54, 30);
            this.btnIsDynamicAdvMode.TabIndex = 42;
            this.btnIsDynamicAdvMode.TabStop = false;
            this.btnIsDynamicAdvMode.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnIsDynamicAdvMode.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnIsDynamicAdvMode.TipsForeColor = System.Drawing.Color.White;
            this.btnIsDynamicAdvMode.TipsText = "";
            // 
            // pnlNotFullScreenConfig
            // 
            this.pnlNotFullScreenConfig.Controls.Add(this.lblIsCarousel);
            this.pnlNotFullScreenConfig.Controls.Add(this.btnIsCarousel);
            this.pnlNotFullScreenConfig.Controls.Add(this.labelEx11);
            this.pnlNotFullScreenConfig.Controls.Add(this.btnDisplaySubtotal);
            this.pnlNotFullScreenConfig.Location = new System.Drawing.Point(3, 87);
            this.pnlNotFullScreenConfig.Name = "pnlNotFullScreenConfig";
            this.pnlNotFullScreenConfig.Size = new System.Drawing.Size(602, 36);
            this.pnlNotFullScreenConfig.TabIndex = 151;
            // 
            // lblIsCarousel
            // 
            this.lblIsCarousel.BackColor = System.Drawing.Color.Transparent;
            this.lblIsCarousel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblIsCarousel.FontSize = 12;
            this.lblIsCarousel.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.lblIsCarousel.IsBold = false;
            this.lblIsCarousel.IsThemeTxt = true;
            this.lblIsCarousel.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.lblIsCarousel.LabelType = LabelType.Label_2;
            this.lblIsCarousel.Location = new System.Drawing.Point(231, 6);
            this.lblIsCarousel.Name = "lblIsCarousel";
            this.lblIsCarousel.Size = new System.Drawing.Size(92, 24);
            this.lblIsCarousel.TabIndex = 131;
            this.lblIsCarousel.Text = "商品轮播：";
            this.lblIsCarousel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblIsCarousel.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // btnIsCarousel
            // 
            this.btnIsCarousel.BackColor = System.Drawing.Color.Transparent;
            this.btnIsCarousel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnIsCarousel.BackgroundImage")));
            this.btnIsCarousel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnIsCarousel.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnIsCarousel.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnIsCarousel.BtnForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.btnIsCarousel.BtnImgType = BtnImgType.Icon_Switch;
            this.btnIsCarousel.BtnText = "";
            this.btnIsCarousel.BtnType = BtnType.Img;
            this.btnIsCarousel.ConerRadius = 10;
            this.btnIsCarousel.CtlName = null;
            this.btnIsCarousel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIsCarousel.FillColor = System.Drawing.Color.Transparent;
            this.btnIsCarousel.ImgBtn_TransFillColor = true;
            this.btnIsCarousel.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnIsCarousel.IsAllowCheckd = true;
            this.btnIsCarousel.IsAllowShowRect = true;
            this.btnIsCarousel.IsChecked = false;
            this.btnIsCarousel.IsChecked_Tips = false;
            this.btnIsCarousel.IsClickCancel = true;
            this.btnIsCarousel.IsRadioButton = false;
            this.btnIsCarousel.IsRadius = false;
            this.btnIsCarousel.IsShowRect = false;
            this.btnIsCarousel.IsShowTips = false;
            this.btnIsCarousel.IsThemeButton = true;
            this.btnIsCarousel.Location = new System.Drawing.Point(318, 3);
            this.btnIsCarousel.Name = "btnIsCarousel";
            this.btnIsCarousel.RadioButtonGroup = "";
            this.btnIsCarousel.RectColor = System.Drawing.Color.Transparent;
            this.btnIsCarousel.RectWidth = 1;
            this.btnIsCarousel.Size = new System.Drawing.Size(54, 30);
            this.btnIsCarousel.TabIndex = 130;
            this.btnIsCarousel.TabStop = false;
            this.btnIsCarousel.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnIsCarousel.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnIsCarousel.TipsForeColor = System.Drawing.Color.White;
            this.btnIsCarousel.TipsText = "";
            // 
            // labelEx11
            // 
            this.labelEx11.BackColor = System.Drawing.Color.Transparent;
            this.labelEx11.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx11.FontSize = 12;
            this.labelEx11.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labelEx11.IsBold = false;
            this.labelEx11.IsThemeTxt = true;
            this.labelEx11.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx11.LabelType = LabelType.Label_2;
            this.labelEx11.Location = new System.Drawing.Point(20, 5);
            this.labelEx11.Name = "labelEx11";
            this.labelEx11.Size = new System.Drawing.Size(92, 24);
            this.labelEx11.TabIndex = 129;
            this.labelEx11.Text = "显示小计：";
            this.labelEx11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx11.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // btnDisplaySubtotal
            // 
            this.btnDisplaySubtotal.BackColor = System.Drawing.Color.Transparent;
            this.btnDisplaySubtotal.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDisplaySubtotal.BackgroundImage")));
            this.btnDisplaySubtotal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDisplaySubtotal.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnDisplaySubtotal.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDisplaySubtotal.BtnForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.btnDisplaySubtotal.BtnImgType = BtnImgType.Icon_Switch;
            this.btnDisplaySubtotal.BtnText = "";
            this.btnDisplaySubtotal.BtnType = BtnType.Img;
            this.btnDisplaySubtotal.ConerRadius = 10;
            this.btnDisplaySubtotal.CtlName = null;
            this.btnDisplaySubtotal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDisplaySubtotal.FillColor = System.Drawing.Color.Transparent;
            this.btnDisplaySubtotal.ImgBtn_TransFillColor = true;
            this.btnDisplaySubtotal.ImgLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDisplaySubtotal.IsAllowCheckd = true;
            this.btnDisplaySubtotal.IsAllowShowRect = true;
            this.btnDisplaySubtotal.IsChecked = false;
            this.btnDisplaySubtotal.IsChecked_Tips = false;
            this.btnDisplaySubtotal.IsClickCancel = true;
            this.btnDisplaySubtotal.IsRadioButton = false;
            this.btnDisplaySubtotal.IsRadius = false;
            this.btnDisplaySubtotal.IsShowRect = false;
            this.btnDisplaySubtotal.IsShowTips = false;
            this.btnDisplaySubtotal.IsThemeButton = true;
            this.btnDisplaySubtotal.Location = new System.Drawing.Point(107, 2);
            this.btnDisplaySubtotal.Name = "btnDisplaySubtotal";
            this.btnDisplaySubtotal.RadioButtonGroup = "";
            this.btnDisplaySubtotal.RectColor = System.Drawing.Color.Transparent;
            this.btnDisplaySubtotal.RectWidth = 1;
            this.btnDisplaySubtotal.Size = new System.Drawing.Size(54, 30);
            this.btnDisplaySubtotal.TabIndex = 128;
            this.btnDisplaySubtotal.TabStop = false;
            this.btnDisplaySubtotal.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnDisplaySubtotal.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnDisplaySubtotal.TipsForeColor = System.Drawing.Color.White;
            this.btnDisplaySubtotal.TipsText = "";
            // 
            // pnlStyle1Default
            // 
            this.pnlStyle1Default.Controls.Add(this.labelEx2);
            this.pnlStyle1Default.Controls.Add(this.metroLabel9);
            this.pnlStyle1Default.Controls.Add(this.metroLabel10);
            this.pnlStyle1Default.Controls.Add(this.metroLabel11);
            this.pnlStyle1Default.Controls.Add(this.metroLabel17);
            this.pnlStyle1Default.Controls.Add(this.txtFirstRow);
            this.pnlStyle1Default.Controls.Add(this.txtSecondRow);
            this.pnlStyle1Default.Controls.Add(this.txtThirdRow);
            this.pnlStyle1Default.Controls.Add(this.txtTitleName);
            this.pnlStyle1Default.Location = new System.Drawing.Point(3, 129);
            this.pnlStyle1Default.Name = "pnlStyle1Default";
            this.pnlStyle1Default.Size = new System.Drawing.Size(602, 236);
            this.pnlStyle1Default.TabIndex = 0;
            this.pnlStyle1Default.Visible = false;
            // 
            // pnlStyle2Default
            // 
            this.pnlStyle2Default.Controls.Add(this.btnChoseDir2);
            this.pnlStyle2Default.Controls.Add(this.btnChoseDir1);
            this.pnlStyle2Default.Controls.Add(this.txtBusinessLicense);
            this.pnlStyle2Default.Controls.Add(this.txtHealthCertificate);
            this.pnlStyle2Default.Controls.Add(this.labelEx4);
            this.pnlStyle2Default.Controls.Add(this.labelEx5);
            this.pnlStyle2Default.Controls.Add(this.labelEx6);
            this.pnlStyle2Default.Location = new System.Drawing.Point(3, 371);
            this.pnlStyle2Default.Name = "pnlStyle2Default";
            this.pnlStyle2Default.Size = new System.Drawing.Size(602, 131);
            this.pnlStyle2Default.TabIndex = 126;
            // 
            // btnChoseDir2
            // 
            this.btnChoseDir2.BackColor = System.Drawing.Color.Transparent;
            this.btnChoseDir2.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChoseDir2.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChoseDir2.BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199);
            this.btnChoseDir2.BtnImgType = BtnImgType.Default;
            this.btnChoseDir2.BtnText = "路径选择";
            this.btnChoseDir2.BtnType = BtnType.Label;
            this.btnChoseDir2.ConerRadius = 10;
            this.btnChoseDir2.CtlName = null;
            this.btnChoseDir2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChoseDir2.FillColor = System.Drawing.Color.FromArgb(59, 68, 83);
            this.btnChoseDir2.ImgBtn_TransFillColor = true;
            this.btnChoseDir2.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChoseDir2.IsAllowCheckd = false;
            this.btnChoseDir2.IsAllowShowRect = true;
            this.btnChoseDir2.IsChecked = false;
            this.btnChoseDir2.IsChecked_Tips = false;
            this.btnChoseDir2.IsClickCancel = true;
            this.btnChoseDir2.IsRadioButton = false;
            this.btnChoseDir2.IsRadius = false;
            this.btnChoseDir2.IsShowRect = false;
            this.btnChoseDir2.IsShowTips = false;
            this.btnChoseDir2.IsThemeButton = true;
            this.btnChoseDir2.Location = new System.Drawing.Point(421, 95);
            this.btnChoseDir2.Name = "btnChoseDir2";
            this.btnChoseDir2.RadioButtonGroup = "";
            this.btnChoseDir2.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnChoseDir2.RectWidth = 1;
            this.btnChoseDir2.Size = new System.Drawing.Size(100, 32);
            this.btnChoseDir2.TabIndex = 141;
            this.btnChoseDir2.TabStop = false;
            this.btnChoseDir2.Tag = "txtBusinessLicense";
            this.btnChoseDir2.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnChoseDir2.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChoseDir2.TipsForeColor = System.Drawing.Color.White;
            this.btnChoseDir2.TipsText = "";
            this.btnChoseDir2.BtnClick += new System.EventHandler(this.btnChoseDir_BtnClick);
            // 
            // btnChoseDir1
            // 
            this.btnChoseDir1.BackColor = System.Drawing.Color.Transparent;
            this.btnChoseDir1.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChoseDir1.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChoseDir1.BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199);
            this.btnChoseDir1.BtnImgType = BtnImgType.Default;
            this.btnChoseDir1.BtnText = "路径选择";
            this.btnChoseDir1.BtnType = BtnType.Label;
            this.btnChoseDir1.ConerRadius = 10;
            this.btnChoseDir1.CtlName = null;
            this.btnChoseDir1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChoseDir1.FillColor = System.Drawing.Color.FromArgb(59, 68, 83);
            this.btnChoseDir1.ImgBtn_TransFillColor = true;
            this.btnChoseDir1.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChoseDir1.IsAllowCheckd = false;
            this.btnChoseDir1.IsAllowShowRect = true;
            this.btnChoseDir1.IsChecked = false;
            this.btnChoseDir1.IsChecked_Tips = false;
            this.btnChoseDir1.IsClickCancel = true;
            this.btnChoseDir1.IsRadioButton = false;
            this.btnChoseDir1.IsRadius = false;
            this.btnChoseDir1.IsShowRect = false;
            this.btnChoseDir1.IsShowTips = false;
            this.btnChoseDir1.IsThemeButton = true;
            this.btnChoseDir1.Location = new System.Drawing.Point(421, 48);
            this.btnChoseDir1.Name = "btnChoseDir1";
            this.btnChoseDir1.RadioButtonGroup = "";
            this.btnChoseDir1.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnChoseDir1.RectWidth = 1;
            this.btnChoseDir1.Size = new System.Drawing.Size(100, 32);
            this.btnChoseDir1.TabIndex = 141;
            this.btnChoseDir1.TabStop = false;
            this.btnChoseDir1.Tag = "txtHealthCertificate";
            this.btnChoseDir1.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnChoseDir1.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChoseDir1.TipsForeColor = System.Drawing.Color.White;
            this.btnChoseDir1.TipsText = "";
            this.btnChoseDir1.BtnClick += new System.EventHandler(this.btnChoseDir_BtnClick);
            // 
            // txtBusinessLicense
            // 
            this.txtBusinessLicense.BackColor = System.Drawing.Color.Transparent;
            this.txtBusinessLicense.ConerRadius = 10;
            this.txtBusinessLicense.DecimalPlaces = 2;
            this.txtBusinessLicense.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtBusinessLicense.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtBusinessLicense.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtBusinessLicense.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtBusinessLicense.IconText = null;
            this.txtBusinessLicense.IsAllowShowRect = true;
            this.txtBusinessLicense.IsNegatice = false;
            this.txtBusinessLicense.IsRadius = true;
            this.txtBusinessLicense.IsShowIcon = false;
            this.txtBusinessLicense.IsShowRect = true;
            this.txtBusinessLicense.IsThemeTxt = true;
            this.txtBusinessLicense.Location = new System.Drawing.Point(170, 93);
            this.txtBusinessLicense.Margin = new System.Windows.Forms.Padding(5);
            this.txtBusinessLicense.MaxLength = 32767;
            this.txtBusinessLicense.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtBusinessLicense.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtBusinessLicense.Name = "txtBusinessLicense";
            this.txtBusinessLicense.Padding = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.txtBusinessLicense.PasswordChar = '\0';
            this.txtBusinessLicense.PromptColor = System.Drawing.Color.Gray;
            this.txtBusinessLicense.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBusinessLicense.PromptText = "";
            this.txtBusinessLicense.ReadOnly = false;
            this.txtBusinessLicense.RectColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.txtBusinessLicense.RectWidth = 1;
            this.txtBusinessLicense.SelectionStart = 0;
            this.txtBusinessLicense.Size = new System.Drawing.Size(245, 35);
            this.txtBusinessLicense.TabIndex = 150;
            this.txtBusinessLicense.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.txtBusinessLicense.TxtContent = "";
            this.txtBusinessLicense.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtBusinessLicense.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtBusinessLicense.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // txtHealthCertificate
            // 
            this.txtHealthCertificate.BackColor = System.Drawing.Color.Transparent;
            this.txtHealthCertificate.ConerRadius = 10;
            this.txtHealthCertificate.DecimalPlaces = 2;
            this.txtHealthCertificate.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtHealthCertificate.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtHealthCertificate.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtHealthCertificate.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtHealthCertificate.IconText = null;
            this.txtHealthCertificate.IsAllowShowRect = true;
            this.txtHealthCertificate.IsNegatice = false;
            this.txtHealthCertificate.IsRadius = true;
            this.txtHealthCertificate.IsShowIcon = false;
            this.txtHealthCertificate.IsShowRect = true;
            this.txtHealthCertificate.IsThemeTxt = true;
            this.txtHealthCertificate.Location = new System.Drawing.Point(170, 46);
            this.txtHealthCertificate.Margin = new System.Windows.Forms.Padding(5);
            this.txtHealthCertificate.MaxLength = 32767;
            this.txtHealthCertificate.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtHealthCertificate.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtHealthCertificate.Name = "txtHealthCertificate";
            this.txtHealthCertificate.Padding = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.txtHealthCertificate.PasswordChar = '\0';
            this.txtHealthCertificate.PromptColor = System.Drawing.Color.Gray;
            this.txtHealthCertificate.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtHealthCertificate.PromptText = "";
            this.txtHealthCertificate.ReadOnly = false;
            this.txtHealthCertificate.RectColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.txtHealthCertificate.RectWidth = 1;
            this.txtHealthCertificate.SelectionStart = 0;
            this.txtHealthCertificate.Size = new System.Drawing.Size(245, 35);
            this.txtHealthCertificate.TabIndex = 149;
            this.txtHealthCertificate.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.txtHealthCertificate.TxtContent = "";
            this.txtHealthCertificate.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtHealthCertificate.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtHealthCertificate.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // labelEx4
            // 
            this.labelEx4.BackColor = System.Drawing.Color.Transparent;
            this.labelEx4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx4.FontSize = 12;
            this.labelEx4.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labelEx4.IsBold = false;
            this.labelEx4.IsThemeTxt = true;
            this.labelEx4.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx4.LabelType = LabelType.Label_2;
            this.labelEx4.Location = new System.Drawing.Point(20, 20);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(127, 24);
            this.labelEx4.TabIndex = 125;
            this.labelEx4.Text = "样式二设置：";
            this.labelEx4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx4.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // labelEx5
            // 
            this.labelEx5.BackColor = System.Drawing.Color.Transparent;
            this.labelEx5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx5.FontSize = 12;
            this.labelEx5.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labelEx5.IsBold = false;
            this.labelEx5.IsThemeTxt = true;
            this.labelEx5.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx5.LabelType = LabelType.Label_2;
            this.labelEx5.Location = new System.Drawing.Point(45, 52);
            this.labelEx5.Name = "labelEx5";
            this.labelEx5.Size = new System.Drawing.Size(110, 23);
            this.labelEx5.TabIndex = 103;
            this.labelEx5.Text = "健康证明：";
            this.labelEx5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx5.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // labelEx6
            // 
            this.labelEx6.BackColor = System.Drawing.Color.Transparent;
            this.labelEx6.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx6.FontSize = 12;
            this.labelEx6.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labelEx6.IsBold = false;
            this.labelEx6.IsThemeTxt = true;
            this.labelEx6.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx6.LabelType = LabelType.Label_2;
            this.labelEx6.Location = new System.Drawing.Point(45, 99);
            this.labelEx6.Name = "labelEx6";
            this.labelEx6.Size = new System.Drawing.Size(110, 23);
            this.labelEx6.TabIndex = 104;
            this.labelEx6.Text = "营业执照：";
            this.labelEx6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx6.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // pnlStyle2Local
            // 
            this.pnlStyle2Local.Controls.Add(this.btnChoseDir4);
            this.pnlStyle2Local.Controls.Add(this.labelEx7);
            this.pnlStyle2Local.Controls.Add(this.btnChoseDir3);
            this.pnlStyle2Local.Controls.Add(this.labelEx8);
            this.pnlStyle2Local.Controls.Add(this.txtCustomImage1);
            this.pnlStyle2Local.Controls.Add(this.txtCustomImage2);
            this.pnlStyle2Local.Location = new System.Drawing.Point(3, 508);
            this.pnlStyle2Local.Name = "pnlStyle2Local";
            this.pnlStyle2Local.Size = new System.Drawing.Size(602, 89);
            this.pnlStyle2Local.TabIndex = 127;
            this.pnlStyle2Local.Visible = false;
            // 
            // btnChoseDir4
            // 
            this.btnChoseDir4.BackColor = System.Drawing.Color.Transparent;
            this.btnChoseDir4.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChoseDir4.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChoseDir4.BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199);
            this.btnChoseDir4.BtnImgType = BtnImgType.Default;
            this.btnChoseDir4.BtnText = "路径选择";
            this.btnChoseDir4.BtnType = BtnType.Label;
            this.btnChoseDir4.ConerRadius = 10;
            this.btnChoseDir4.CtlName = null;
            this.btnChoseDir4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChoseDir4.FillColor = System.Drawing.Color.FromArgb(59, 68, 83);
            this.btnChoseDir4.ImgBtn_TransFillColor = true;
            this.btnChoseDir4.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChoseDir4.IsAllowCheckd = false;
            this.btnChoseDir4.IsAllowShowRect = true;
            this.btnChoseDir4.IsChecked = false;
            this.btnChoseDir4.IsChecked_Tips = false;
            this.btnChoseDir4.IsClickCancel = true;
            this.btnChoseDir4.IsRadioButton = false;
            this.btnChoseDir4.IsRadius = false;
            this.btnChoseDir4.IsShowRect = false;
            this.btnChoseDir4.IsShowTips = false;
            this.btnChoseDir4.IsThemeButton = true;
            this.btnChoseDir4.Location = new System.Drawing.Point(421, 51);
            this.btnChoseDir4.Name = "btnChoseDir4";
            this.btnChoseDir4.RadioButtonGroup = "";
            this.btnChoseDir4.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnChoseDir4.RectWidth = 1;
            this.btnChoseDir4.Size = new System.Drawing.Size(100, 32);
            this.btnChoseDir4.TabIndex = 141;
            this.btnChoseDir4.TabStop = false;
            this.btnChoseDir4.Tag = "txtCustomImage2";
            this.btnChoseDir4.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnChoseDir4.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChoseDir4.TipsForeColor = System.Drawing.Color.White;
            this.btnChoseDir4.TipsText = "";
            this.btnChoseDir4.BtnClick += new System.EventHandler(this.btnChoseDir_BtnClick);
            // 
            // labelEx7
            // 
            this.labelEx7.BackColor = System.Drawing.Color.Transparent;
            this.labelEx7.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx7.FontSize = 12;
            this.labelEx7.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labelEx7.IsBold = false;
            this.labelEx7.IsThemeTxt = true;
            this.labelEx7.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx7.LabelType = LabelType.Label_2;
            this.labelEx7.Location = new System.Drawing.Point(45, 7);
            this.labelEx7.Name = "labelEx7";
            this.labelEx7.Size = new System.Drawing.Size(125, 23);
            this.labelEx7.TabIndex = 105;
            this.labelEx7.Text = "自定义图片一：";
            this.labelEx7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx7.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // btnChoseDir3
            // 
            this.btnChoseDir3.BackColor = System.Drawing.Color.Transparent;
            this.btnChoseDir3.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChoseDir3.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChoseDir3.BtnForeColor = System.Drawing.Color.FromArgb(175, 185, 199);
            this.btnChoseDir3.BtnImgType = BtnImgType.Default;
            this.btnChoseDir3.BtnText = "路径选择";
            this.btnChoseDir3.BtnType = BtnType.Label;
            this.btnChoseDir3.ConerRadius = 10;
            this.btnChoseDir3.CtlName = null;
            this.btnChoseDir3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChoseDir3.FillColor = System.Drawing.Color.FromArgb(59, 68, 83);
            this.btnChoseDir3.ImgBtn_TransFillColor = true;
            this.btnChoseDir3.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChoseDir3.IsAllowCheckd = false;
            this.btnChoseDir3.IsAllowShowRect = true;
            this.btnChoseDir3.IsChecked = false;
            this.btnChoseDir3.IsChecked_Tips = false;
            this.btnChoseDir3.IsClickCancel = true;
            this.btnChoseDir3.IsRadioButton = false;
            this.btnChoseDir3.IsRadius = false;
            this.btnChoseDir3.IsShowRect = false;
            this.btnChoseDir3.IsShowTips = false;
            this.btnChoseDir3.IsThemeButton = true;
            this.btnChoseDir3.Location = new System.Drawing.Point(421, 4);
            this.btnChoseDir3.Name = "btnChoseDir3";
            this.btnChoseDir3.RadioButtonGroup = "";
            this.btnChoseDir3.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnChoseDir3.RectWidth = 1;
            this.btnChoseDir3.Size = new System.Drawing.Size(100, 32);
            this.btnChoseDir3.TabIndex = 141;
            this.btnChoseDir3.TabStop = false;
            this.btnChoseDir3.Tag = "txtCustomImage1";
            this.btnChoseDir3.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.btnChoseDir3.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChoseDir3.TipsForeColor = System.Drawing.Color.White;
            this.btnChoseDir3.TipsText = "";
            this.btnChoseDir3.BtnClick += new System.EventHandler(this.btnChoseDir_BtnClick);
            // 
            // labelEx8
            // 
            this.labelEx8.BackColor = System.Drawing.Color.Transparent;
            this.labelEx8.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx8.FontSize = 12;
            this.labelEx8.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labelEx8.IsBold = false;
            this.labelEx8.IsThemeTxt = true;
            this.labelEx8.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx8.LabelType = LabelType.Label_2;
            this.labelEx8.Location = new System.Drawing.Point(45, 54);
            this.labelEx8.Name = "labelEx8";
            this.labelEx8.Size = new System.Drawing.Size(125, 23);
            this.labelEx8.TabIndex = 117;
            this.labelEx8.Text = "自定义图片二：";
            this.labelEx8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx8.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // txtCustomImage1
            // 
            this.txtCustomImage1.BackColor = System.Drawing.Color.Transparent;
            this.txtCustomImage1.ConerRadius = 10;
            this.txtCustomImage1.DecimalPlaces = 2;
            this.txtCustomImage1.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtCustomImage1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtCustomImage1.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtCustomImage1.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtCustomImage1.IconText = null;
            this.txtCustomImage1.IsAllowShowRect = true;
            this.txtCustomImage1.IsNegatice = false;
            this.txtCustomImage1.IsRadius = true;
            this.txtCustomImage1.IsShowIcon = false;
            this.txtCustomImage1.IsShowRect = true;
            this.txtCustomImage1.IsThemeTxt = true;
            this.txtCustomImage1.Location = new System.Drawing.Point(170, 1);
            this.txtCustomImage1.Margin = new System.Windows.Forms.Padding(5);
            this.txtCustomImage1.MaxLength = 32767;
            this.txtCustomImage1.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtCustomImage1.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtCustomImage1.Name = "txtCustomImage1";
            this.txtCustomImage1.Padding = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.txtCustomImage1.PasswordChar = '\0';
            this.txtCustomImage1.PromptColor = System.Drawing.Color.Gray;
            this.txtCustomImage1.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCustomImage1.PromptText = "";
            this.txtCustomImage1.ReadOnly = false;
            this.txtCustomImage1.RectColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.txtCustomImage1.RectWidth = 1;
            this.txtCustomImage1.SelectionStart = 0;
            this.txtCustomImage1.Size = new System.Drawing.Size(245, 35);
            this.txtCustomImage1.TabIndex = 150;
            this.txtCustomImage1.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.txtCustomImage1.TxtContent = "";
            this.txtCustomImage1.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtCustomImage1.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtCustomImage1.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // txtCustomImage2
            // 
            this.txtCustomImage2.BackColor = System.Drawing.Color.Transparent;
            this.txtCustomImage2.ConerRadius = 10;
            this.txtCustomImage2.DecimalPlaces = 2;
            this.txtCustomImage2.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtCustomImage2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtCustomImage2.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtCustomImage2.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtCustomImage2.IconText = null;
            this.txtCustomImage2.IsAllowShowRect = true;
            this.txtCustomImage2.IsNegatice = false;
            this.txtCustomImage2.IsRadius = true;
            this.txtCustomImage2.IsShowIcon = false;
            this.txtCustomImage2.IsShowRect = true;
            this.txtCustomImage2.IsThemeTxt = true;
            this.txtCustomImage2.Location = new System.Drawing.Point(170, 48);
            this.txtCustomImage2.Margin = new System.Windows.Forms.Padding(5);
            this.txtCustomImage2.MaxLength = 32767;
            this.txtCustomImage2.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtCustomImage2.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.txtCustomImage2.Name = "txtCustomImage2";
            this.txtCustomImage2.Padding = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.txtCustomImage2.PasswordChar = '\0';
            this.txtCustomImage2.PromptColor = System.Drawing.Color.Gray;
            this.txtCustomImage2.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCustomImage2.PromptText = "";
            this.txtCustomImage2.ReadOnly = false;
            this.txtCustomImage2.RectColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.txtCustomImage2.RectWidth = 1;
            this.txtCustomImage2.SelectionStart = 0;
            this.txtCustomImage2.Size = new System.Drawing.Size(245, 35);
            this.txtCustomImage2.TabIndex = 150;
            this.txtCustomImage2.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            this.txtCustomImage2.TxtContent = "";
            this.txtCustomImage2.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtCustomImage2.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtCustomImage2.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // pnlStyleCommonLocal
            // 
            this.pnlStyleCommonLocal.Controls.Add(this.labelEx3);
            this.pnlStyleCommonLocal.Controls.Add(this.metroLabel4);
            this.pnlStyleCommonLocal.Controls.Add(this.txtDir);
            this.pnlStyleCommonLocal.Controls.Add(this.ShowImage);
            this.pnlStyleCommonLocal.Controls.Add(this.ShowVideo);
            this.pnlStyleCommonLocal.Controls.Add(this.metroLabel5);
            this.pnlStyleCommonLocal.Controls.Add(this.ChooseDir);
            this.pnlStyleCommonLocal.Location = new System.Drawing.Point(3, 603);
            this.pnlStyleCommonLocal.Name = "pnlStyleCommonLocal";
            this.pnlStyleCommonLocal.Size = new System.Drawing.Size(602, 156);
            this.pnlStyleCommonLocal.TabIndex = 1;
            this.pnlStyleCommonLocal.Visible = false;
            // 
            // pnlNetworkPanel
            // 
            this.pnlNetworkPanel.BackColor = System.Drawing.Color.FromArgb(20, 255, 255, 255);
            this.pnlNetworkPanel.Controls.Add(this.labelEx9);
            this.pnlNetworkPanel.Controls.Add(this.labelEx10);
            this.pnlNetworkPanel.Location = new System.Drawing.Point(3, 956);
            this.pnlNetworkPanel.Name = "pnlNetworkPanel";
            this.pnlNetworkPanel.Size = new System.Drawing.Size(602, 38);
            this.pnlNetworkPanel.TabIndex = 145;
            this.pnlNetworkPanel.Visible = false;
            // 
            // labelEx9
            // 
            this.labelEx9.BackColor = System.Drawing.Color.Transparent;
            this.labelEx9.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx9.FontSize = 12;
            this.labelEx9.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labelEx9.IsBold = false;
            this.labelEx9.IsThemeTxt = true;
            this.labelEx9.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx9.LabelType = LabelType.Label_2;
            this.labelEx9.Location = new System.Drawing.Point(128, 7);
            this.labelEx9.Name = "labelEx9";
            this.labelEx9.Size = new System.Drawing.Size(447, 23);
            this.labelEx9.TabIndex = 5;
            this.labelEx9.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // labelEx10
            // 
            this.labelEx10.BackColor = System.Drawing.Color.Transparent;
            this.labelEx10.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx10.FontSize = 12;
            this.labelEx10.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labelEx10.IsBold = false;
            this.labelEx10.IsThemeTxt = true;
            this.labelEx10.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx10.LabelType = LabelType.Label_2;
            this.labelEx10.Location = new System.Drawing.Point(34, 6);
            this.labelEx10.Name = "labelEx10";
            this.labelEx10.Size = new System.Drawing.Size(78, 21);
            this.labelEx10.TabIndex = 4;
            this.labelEx10.Text = "网络广告设置：";
            this.labelEx10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx10.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // pnlStyleCommon_Tip
            // 
            this.pnlStyleCommon_Tip.BackColor = System.Drawing.Color.FromArgb(20, 255, 255, 255);
            this.pnlStyleCommon_Tip.Controls.Add(this.labelEx12);
            this.pnlStyleCommon_Tip.Controls.Add(this.labelEx13);
            this.pnlStyleCommon_Tip.Location = new System.Drawing.Point(3, 1000);
            this.pnlStyleCommon_Tip.Name = "pnlStyleCommon_Tip";
            this.pnlStyleCommon_Tip.Size = new System.Drawing.Size(602, 80);
            this.pnlStyleCommon_Tip.TabIndex = 144;
            // 
            // labelEx12
            // 
            this.labelEx12.BackColor = System.Drawing.Color.Transparent;
            this.labelEx12.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx12.FontSize = 12;
            this.labelEx12.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labelEx12.IsBold = false;
            this.labelEx12.IsThemeTxt = true;
            this.labelEx12.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx12.LabelType = LabelType.Label_2;
            this.labelEx12.Location = new System.Drawing.Point(113, 5);
            this.labelEx12.Name = "labelEx12";
            this.labelEx12.Size = new System.Drawing.Size(447, 72);
            this.labelEx12.TabIndex = 5;
            this.labelEx12.Text = "可设置双屏的播放内容，图片支持jpg、jpeg、bmp、png，\r\n不建议使用大容量图片，图片大小不可超过5M,\r\n视频支持mp4、avi、flv,建议长宽比4：3.";
            this.labelEx12.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // labelEx13
            // 
            this.labelEx13.BackColor = System.Drawing.Color.Transparent;
            this.labelEx13.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx13.FontSize = 12;
            this.labelEx13.ForeColor = System.Drawing.Color.FromArgb(202, 208, 215);
            this.labelEx13.IsBold = false;
            this.labelEx13.IsThemeTxt = true;
            this.labelEx13.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.labelEx13.LabelType = LabelType.Label_2;
            this.labelEx13.Location = new System.Drawing.Point(15, 21);
            this.labelEx13.Name = "labelEx13";
            this.labelEx13.Size = new System.Drawing.Size(78, 33);
            this.labelEx13.TabIndex = 4;
            this.labelEx13.Text = "播放参数";
            this.labelEx13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEx13.ThemeColor = default(belbebex.pos.ui.ThemeColorEnum);
            // 
            // pnlStyleCommon_Image
            // 
            this.pnlStyleCommon_Image.Controls.Add(this.metroLabel6);
            this.pnlStyleCommon_Image.Controls.Add(this.txtShowTime);
            this.pnlStyleCommon_Image.Location = new System.Drawing.Point(3, 1086);
            this.pnlStyleCommon_Image.Name = "pnlStyleCommon_Image";
            this.pnlStyleCommon_Image.Size = new System.Drawing.Size(602, 50);
            this.pnlStyleCommon_Image.TabIndex = 144;
            // 
            // NewDoubleScreenConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 1100);
            this.ControlBox = false;
            this.ForeColor = System.Drawing.SystemColors.Control;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "NewDoubleScreenConfig";
            this.ShowInTaskbar = false;
            this.Text = "DoubleScreenConfig";
            this.Load += new System.EventHandler(this.NewDoubleScreenConfig_Load);
            this.pnlBody.ResumeLayout(false);
            this.cbBody.ResumeLayout(false);
            this.cbBody.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlStyleCommonVideo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid1)).EndInit();
            this.flpDoubleScreenConfig.ResumeLayout(false);
            this.TopPanel.ResumeLayout(false);
            this.pnlDynamicAdvMode.ResumeLayout(false);
            this.pnlNotFullScreenConfig.ResumeLayout(false);
            this.pnlStyle1Default.ResumeLayout(false);
            this.pnlStyle2Default.ResumeLayout(false);
            this.pnlStyle2Local.ResumeLayout(false);
            this.pnlStyleCommonLocal.ResumeLayout(false);
            this.pnlNetworkPanel.ResumeLayout(false);
            this.pnlStyleCommon_Tip.ResumeLayout(false);
            this.pnlStyleCommon_Image.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private belbebex.pos.ui.Controls.LabelEx metroLabel18;
        private belbebex.pos.ui.UserControls.BtnEx BtnNetworkScreen;
        private belbebex.pos.ui.UserControls.BtnEx btnSaveButton;
        private belbebex.pos.ui.UserControls.BtnEx BtnDoubleScreen;
        private belbebex.pos.ui.Controls.LabelEx metroLabel17;
        private belbebex.pos.ui.Controls.LabelEx metroLabel11;
        private belbebex.pos.ui.Controls.LabelEx metroLabel10;
        private belbebex.pos.ui.Controls.LabelEx metroLabel9;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtFirstRow;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtSecondRow;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtThirdRow;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtTitleName;
        private belbebex.pos.ui.Controls.LabelEx metroLabel1;
        private belbebex.pos.ui.Controls.LabelEx labelEx1;
        private belbebex.ui.metro.Controls.MetroComboBox cboScreenStyle;
        private belbebex.pos.ui.Controls.LabelEx labelEx2;
        private belbebex.pos.ui.Controls.LabelEx metroLabel8;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtDir;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtShowTime;
        private System.Windows.Forms.Panel pnlStyleCommonVideo;
        private belbebex.pos.ui.Controls.MetroGrid metroGrid1;
        private System.Windows.Forms.DataGridViewTextBoxColumn No;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileName;
        private belbebex.pos.ui.UserControls.BtnEx delete;
        private belbebex.pos.ui.UserControls.BtnEx up;
        private belbebex.pos.ui.UserControls.BtnEx down;
        private belbebex.pos.ui.UserControls.BtnEx refsh;
        private belbebex.pos.ui.Controls.LabelEx metroLabel6;
        private belbebex.pos.ui.UserControls.BtnEx ChooseDir;
        private belbebex.pos.ui.Controls.LabelEx metroLabel5;
        private belbebex.pos.ui.UserControls.BtnEx ShowVideo;
        private belbebex.pos.ui.UserControls.BtnEx ShowImage;
        private belbebex.pos.ui.Controls.LabelEx metroLabel4;
        private belbebex.pos.ui.Controls.LabelEx labelEx3;
        private System.Windows.Forms.FlowLayoutPanel flpDoubleScreenConfig;
        private System.Windows.Forms.Panel pnlStyle1Default;
        private System.Windows.Forms.Panel pnlStyleCommonLocal;
        private System.Windows.Forms.Panel pnlStyleCommon_Image;
        private System.Windows.Forms.Panel pnlStyle2Default;
        private belbebex.pos.ui.Controls.LabelEx labelEx4;
        private belbebex.pos.ui.Controls.LabelEx labelEx5;
        private belbebex.pos.ui.Controls.LabelEx labelEx6;
        private belbebex.pos.ui.Controls.LabelEx labelEx7;
        private belbebex.pos.ui.Controls.LabelEx labelEx8;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtCustomImage2;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtCustomImage1;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtBusinessLicense;
        private belbebex.pos.ui.UserControls.RadiusTextBoxEx txtHealthCertificate;
        private belbebex.pos.ui.UserControls.BtnEx btnChoseDir4;
        private belbebex.pos.ui.UserControls.BtnEx btnChoseDir3;
        private belbebex.pos.ui.UserControls.BtnEx btnChoseDir2;
        private belbebex.pos.ui.UserControls.BtnEx btnChoseDir1;
        private System.Windows.Forms.Panel pnlStyle2Local;
        private System.Windows.Forms.Panel pnlNetworkPanel;
        private belbebex.pos.ui.Controls.LabelEx labelEx9;
        private belbebex.pos.ui.Controls.LabelEx labelEx10;
        private System.Windows.Forms.Panel pnlStyleCommon_Tip;
        private belbebex.pos.ui.Controls.LabelEx labelEx12;
        private belbebex.pos.ui.Controls.LabelEx labelEx13;
        private System.Windows.Forms.Panel TopPanel;
        private belbebex.pos.ui.UserControls.BtnEx BtnIsADScreenMode;
        private belbebex.pos.ui.UserControls.BtnEx BtnIsShowGoodsImage;
        private belbebex.pos.ui.Controls.LabelEx labelEx15;
        private belbebex.pos.ui.Controls.LabelEx lblIsShowGoodsImage;
        private System.Windows.Forms.Panel pnlNotFullScreenConfig;
        private belbebex.pos.ui.Controls.LabelEx labelEx11;
        private belbebex.pos.ui.UserControls.BtnEx btnDisplaySubtotal;
        private belbebex.pos.ui.Controls.LabelEx lblIsCarousel;
        private belbebex.pos.ui.UserControls.BtnEx btnIsCarousel;
        private System.Windows.Forms.Panel pnlDynamicAdvMode;
        private belbebex.pos.ui.Controls.LabelEx labelEx16;
        private belbebex.pos.ui.UserControls.BtnEx btnIsDynamicAdvMode;
    }
}
