using System.ComponentModel;
using belbebex.pos.ui.UserControls;

namespace belbebex.wpos.App.Components.PosMain
{
    partial class PosBottomFunction
    {
        #region Component Designer generated code
        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PosBottomFunction));
            this.metroPanel1 = new System.Windows.Forms.Panel();
            this.pnlCenter = new System.Windows.Forms.FlowLayoutPanel();
            this.btnEmpty = new BtnEx();
            this.btndelete = new BtnEx();
            this.btnPresent = new BtnEx();
            this.btnChangeNumber = new BtnEx();
            this.btnChangePrice = new BtnEx();
            this.pnlPay = new System.Windows.Forms.Panel();
            this.btnPayMoney = new BtnEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnUncodedGoods = new BtnEx();
            this.txtPass = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.btnMore = new BtnEx();
            this.metroPanel2 = new System.Windows.Forms.Panel();
            this.metroPanel1.SuspendLayout();
            this.pnlCenter.SuspendLayout();
            this.pnlPay.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = System.Drawing.Color.FromArgb(0x21, 0x26, 0x2c);
            this.metroPanel1.Controls.Add(this.pnlCenter);
            this.metroPanel1.Controls.Add(this.pnlPay);
            this.metroPanel1.Controls.Add(this.panel1);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(959, 75);
            this.metroPanel1.TabIndex = 0;
            // 
            // pnlCenter
            // 
            this.pnlCenter.Controls.Add(this.btnEmpty);
            this.pnlCenter.Controls.Add(this.btndelete);
            this.pnlCenter.Controls.Add(this.btnPresent);
            this.pnlCenter.Controls.Add(this.btnChangeNumber);
            this.pnlCenter.Controls.Add(this.btnChangePrice);
            this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCenter.Location = new System.Drawing.Point(314, 0);
            this.pnlCenter.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.pnlCenter.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.pnlCenter.Size = new System.Drawing.Size(500, 75);
            this.pnlCenter.TabIndex = 39;
            // 
            // btnEmpty
            // 
            this.btnEmpty.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnEmpty.BackColor = System.Drawing.Color.Transparent;
            this.btnEmpty.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEmpty.BackgroundImage")));
            this.btnEmpty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEmpty.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnEmpty.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnEmpty.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnEmpty.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnEmpty.BtnText = "清空";
            this.btnEmpty.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnEmpty.ConerRadius = 15;
            this.btnEmpty.CtlName = "qingkong";
            this.btnEmpty.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEmpty.FillColor = System.Drawing.Color.Transparent;
            this.btnEmpty.ImgBtn_TransFillColor = true;
            this.btnEmpty.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEmpty.IsAllowCheckd = false;
            this.btnEmpty.IsAllowShowRect = true;
            this.btnEmpty.IsChecked = false;
            this.btnEmpty.IsChecked_Tips = false;
            this.btnEmpty.IsClickCancel = true;
            this.btnEmpty.IsRadioButton = false;
            this.btnEmpty.IsRadius = true;
            this.btnEmpty.IsShowRect = false;
            this.btnEmpty.IsShowTips = false;
            this.btnEmpty.IsThemeButton = true;
            this.btnEmpty.Location = new System.Drawing.Point(400, 8);
            this.btnEmpty.Margin = new System.Windows.Forms.Padding(0);
            this.btnEmpty.Name = "btnEmpty";
            this.btnEmpty.RadioButtonGroup = "";
            this.btnEmpty.RectColor = System.Drawing.Color.Transparent;
            this.btnEmpty.RectWidth = 1;
            this.btnEmpty.Size = new System.Drawing.Size(100, 60);
            this.btnEmpty.TabIndex = 32;
            this.btnEmpty.TabStop = false;
            this.btnEmpty.Tag = " ";
            this.btnEmpty.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnEmpty.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnEmpty.TipsForeColor = System.Drawing.Color.Black;
            this.btnEmpty.TipsText = "";
            // 
            // btndelete
            // 
            this.btndelete.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btndelete.BackColor = System.Drawing.Color.Transparent;
            this.btndelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btndelete.BackgroundImage")));
            this.btndelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btndelete.BtnBackColor = System.Drawing.Color.Transparent;
            this.btndelete.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btndelete.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btndelete.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btndelete.BtnText = "删除";
            this.btndelete.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btndelete.ConerRadius = 15;
            this.btndelete.CtlName = "caipinshanchu";
            this.btndelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btndelete.FillColor = System.Drawing.Color.Transparent;
            this.btndelete.ImgBtn_TransFillColor = true;
            this.btndelete.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btndelete.IsAllowCheckd = false;
            this.btndelete.IsAllowShowRect = true;
            this.btndelete.IsChecked = false;
            this.btndelete.IsChecked_Tips = false;
            this.btndelete.IsClickCancel = true;
            this.btndelete.IsRadioButton = false;
            this.btndelete.IsRadius = true;
            this.btndelete.IsShowRect = false;
            this.btndelete.IsShowTips = false;
            this.btndelete.IsThemeButton = true;
            this.btndelete.Location = new System.Drawing.Point(300, 8);
            this.btndelete.Margin = new System.Windows.Forms.Padding(0);
            this.btndelete.Name = "btndelete";
            this.btndelete.RadioButtonGroup = "";
            this.btndelete.RectColor = System.Drawing.Color.Transparent;
            this.btndelete.RectWidth = 1;
            this.btndelete.Size = new System.Drawing.Size(100, 60);
            this.btndelete.TabIndex = 31;
            this.btndelete.TabStop = false;
            this.btndelete.Tag = " ";
            this.btndelete.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btndelete.TipsBackColor = System.Drawing.Color.Transparent;
            this.btndelete.TipsForeColor = System.Drawing.Color.White;
            this.btndelete.TipsText = "";
            // 
            // btnPresent
            // 
            this.btnPresent.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnPresent.BackColor = System.Drawing.Color.Transparent;
            this.btnPresent.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPresent.BackgroundImage")));
            this.btnPresent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPresent.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPresent.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnPresent.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnPresent.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnPresent.BtnText = "赠送";
            this.btnPresent.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnPresent.ConerRadius = 15;
            this.btnPresent.CtlName = "caipinzengsong";
            this.btnPresent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPresent.FillColor = System.Drawing.Color.Transparent;
            this.btnPresent.ImgBtn_TransFillColor = true;
            this.btnPresent.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPresent.IsAllowCheckd = false;
            this.btnPresent.IsAllowShowRect = true;
            this.btnPresent.IsChecked = false;
            this.btnPresent.IsChecked_Tips = false;
            this.btnPresent.IsClickCancel = true;
            this.btnPresent.IsRadioButton = false;
            this.btnPresent.IsRadius = true;
            this.btnPresent.IsShowRect = false;
            this.btnPresent.IsShowTips = false;
            this.btnPresent.IsThemeButton = true;
            this.btnPresent.Location = new System.Drawing.Point(200, 8);
            this.btnPresent.Margin = new System.Windows.Forms.Padding(0);
            this.btnPresent.Name = "btnPresent";
            this.btnPresent.RadioButtonGroup = "";
            this.btnPresent.RectColor = System.Drawing.Color.Transparent;
            this.btnPresent.RectWidth = 1;
            this.btnPresent.Size = new System.Drawing.Size(100, 60);
            this.btnPresent.TabIndex = 30;
            this.btnPresent.TabStop = false;
            this.btnPresent.Tag = " ";
            this.btnPresent.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnPresent.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPresent.TipsForeColor = System.Drawing.Color.White;
            this.btnPresent.TipsText = "";
            // 
            // btnChangeNumber
            // 
            this.btnChangeNumber.BackColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChangeNumber.BackgroundImage")));
            this.btnChangeNumber.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangeNumber.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnChangeNumber.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnChangeNumber.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnChangeNumber.BtnText = "改数";
            this.btnChangeNumber.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnChangeNumber.ConerRadius = 15;
            this.btnChangeNumber.CtlName = "luruxiugaishuliang";
            this.btnChangeNumber.Cursor = System.Windows.Forms.Cursors.Hand;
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
            this.btnChangeNumber.Location = new System.Drawing.Point(100, 8);
            this.btnChangeNumber.Margin = new System.Windows.Forms.Padding(0);
            this.btnChangeNumber.Name = "btnChangeNumber";
            this.btnChangeNumber.RadioButtonGroup = "";
            this.btnChangeNumber.RectColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.RectWidth = 1;
            this.btnChangeNumber.Size = new System.Drawing.Size(100, 60);
            this.btnChangeNumber.TabIndex = 27;
            this.btnChangeNumber.TabStop = false;
            this.btnChangeNumber.Tag = " ";
            this.btnChangeNumber.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnChangeNumber.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.TipsForeColor = System.Drawing.Color.White;
            this.btnChangeNumber.TipsText = "";
            // 
            // btnChangePrice
            // 
            this.btnChangePrice.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnChangePrice.BackColor = System.Drawing.Color.Transparent;
            this.btnChangePrice.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChangePrice.BackgroundImage")));
            this.btnChangePrice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangePrice.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChangePrice.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnChangePrice.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnChangePrice.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnChangePrice.BtnText = "改价";
            this.btnChangePrice.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnChangePrice.ConerRadius = 15;
            this.btnChangePrice.CtlName = "gaijia";
            this.btnChangePrice.Cursor = System.Windows.Forms.Cursors.Hand;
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
            this.btnChangePrice.Location = new System.Drawing.Point(0, 8);
            this.btnChangePrice.Margin = new System.Windows.Forms.Padding(0);
            this.btnChangePrice.Name = "btnChangePrice";
            this.btnChangePrice.RadioButtonGroup = "";
            this.btnChangePrice.RectColor = System.Drawing.Color.Transparent;
            this.btnChangePrice.RectWidth = 1;
            this.btnChangePrice.Size = new System.Drawing.Size(100, 60);
            this.btnChangePrice.TabIndex = 29;
            this.btnChangePrice.TabStop = false;
            this.btnChangePrice.Tag = " ";
            this.btnChangePrice.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnChangePrice.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChangePrice.TipsForeColor = System.Drawing.Color.White;
            this.btnChangePrice.TipsText = "";
            // 
            // pnlPay
            // 
            this.pnlPay.Controls.Add(this.btnPayMoney);
            this.pnlPay.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlPay.Location = new System.Drawing.Point(814, 0);
            this.pnlPay.Name = "pnlPay";
            this.pnlPay.Size = new System.Drawing.Size(145, 75);
            this.pnlPay.TabIndex = 38;
            // 
            // btnPayMoney
            // 
            this.btnPayMoney.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPayMoney.BackColor = System.Drawing.Color.Transparent;
            this.btnPayMoney.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPayMoney.BackgroundImage")));
            this.btnPayMoney.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPayMoney.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPayMoney.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnPayMoney.BtnForeColor = System.Drawing.Color.White;
            this.btnPayMoney.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Ok;
            this.btnPayMoney.BtnText = "结账";
            this.btnPayMoney.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnPayMoney.ConerRadius = 15;
            this.btnPayMoney.CtlName = "jiezhang";
            this.btnPayMoney.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPayMoney.FillColor = System.Drawing.Color.Transparent;
            this.btnPayMoney.ImgBtn_TransFillColor = true;
            this.btnPayMoney.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPayMoney.IsAllowCheckd = false;
            this.btnPayMoney.IsAllowShowRect = true;
            this.btnPayMoney.IsChecked = false;
            this.btnPayMoney.IsChecked_Tips = false;
            this.btnPayMoney.IsClickCancel = true;
            this.btnPayMoney.IsRadioButton = false;
            this.btnPayMoney.IsRadius = true;
            this.btnPayMoney.IsShowRect = false;
            this.btnPayMoney.IsShowTips = false;
            this.btnPayMoney.IsThemeButton = true;
            this.btnPayMoney.Location = new System.Drawing.Point(0, 9);
            this.btnPayMoney.Name = "btnPayMoney";
            this.btnPayMoney.RadioButtonGroup = "";
            this.btnPayMoney.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnPayMoney.RectWidth = 1;
            this.btnPayMoney.Size = new System.Drawing.Size(145, 60);
            this.btnPayMoney.TabIndex = 26;
            this.btnPayMoney.TabStop = false;
            this.btnPayMoney.Tag = " ";
            this.btnPayMoney.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnPayMoney.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPayMoney.TipsForeColor = System.Drawing.Color.White;
            this.btnPayMoney.TipsText = "";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.btnUncodedGoods);
            this.panel1.Controls.Add(this.txtPass);
            this.panel1.Controls.Add(this.btnMore);
            this.panel1.Controls.Add(this.metroPanel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(314, 75);
            this.panel1.TabIndex = 33;
            // 
            // btnUncodedGoods
            // 
            this.btnUncodedGoods.BackColor = System.Drawing.Color.Transparent;
            this.btnUncodedGoods.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUncodedGoods.BackgroundImage")));
            this.btnUncodedGoods.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUncodedGoods.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnUncodedGoods.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUncodedGoods.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnUncodedGoods.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnUncodedGoods.BtnText = "无码商品";
            this.btnUncodedGoods.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnUncodedGoods.ConerRadius = 15;
            this.btnUncodedGoods.CtlName = "UnCodeGood";
            this.btnUncodedGoods.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUncodedGoods.FillColor = System.Drawing.Color.Transparent;
            this.btnUncodedGoods.ImgBtn_TransFillColor = true;
            this.btnUncodedGoods.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUncodedGoods.IsAllowCheckd = false;
            this.btnUncodedGoods.IsAllowShowRect = true;
            this.btnUncodedGoods.IsChecked = false;
            this.btnUncodedGoods.IsChecked_Tips = false;
            this.btnUncodedGoods.IsClickCancel = true;
            this.btnUncodedGoods.IsRadioButton = false;
            this.btnUncodedGoods.IsRadius = true;
            this.btnUncodedGoods.IsShowRect = false;
            this.btnUncodedGoods.IsShowTips = false;
            this.btnUncodedGoods.IsThemeButton = true;
            this.btnUncodedGoods.Location = new System.Drawing.Point(146, 8);
            this.btnUncodedGoods.Margin = new System.Windows.Forms.Padding(0);
            this.btnUncodedGoods.Name = "btnUncodedGoods";
            this.btnUncodedGoods.RadioButtonGroup = "";
            this.btnUncodedGoods.RectColor = System.Drawing.Color.Transparent;
            this.btnUncodedGoods.RectWidth = 1;
            this.btnUncodedGoods.Size = new System.Drawing.Size(78, 60);
            this.btnUncodedGoods.TabIndex = 56;
            this.btnUncodedGoods.TabStop = false;
            this.btnUncodedGoods.Tag = " ";
            this.btnUncodedGoods.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnUncodedGoods.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnUncodedGoods.TipsForeColor = System.Drawing.Color.White;
            this.btnUncodedGoods.TipsText = "";
            // 
            // txtPass
            // 
            this.txtPass.BackColor = System.Drawing.Color.Transparent;
            this.txtPass.ConerRadius = 15;
            this.txtPass.DecimalPlaces = 2;
            this.txtPass.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.txtPass.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.txtPass.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.txtPass.IconText = null;
            this.txtPass.IsAllowShowRect = true;
            this.txtPass.IsNegatice = false;
            this.txtPass.IsRadius = true;
            this.txtPass.IsShowIcon = true;
            this.txtPass.IsShowRect = true;
            this.txtPass.IsThemeTxt = true;
            this.txtPass.Location = new System.Drawing.Point(1, 14);
            this.txtPass.MaxLength = 32767;
            this.txtPass.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPass.Name = "txtPass";
            this.txtPass.Padding = new System.Windows.Forms.Padding(5);
            this.txtPass.PasswordChar = '\0';
            this.txtPass.PromptColor = System.Drawing.Color.Gray;
            this.txtPass.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPass.PromptText = "";
            this.txtPass.ReadOnly = false;
            this.txtPass.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.txtPass.RectWidth = 1;
            this.txtPass.SelectionStart = 0;
            this.txtPass.Size = new System.Drawing.Size(140, 47);
            this.txtPass.TabIndex = 0;
            this.txtPass.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.txtPass.TxtContent = "";
            this.txtPass.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.txtPass.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.txtPass.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            // 
            // btnMore
            // 
            this.btnMore.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnMore.BackColor = System.Drawing.Color.Transparent;
            this.btnMore.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMore.BackgroundImage")));
            this.btnMore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMore.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnMore.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnMore.BtnForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.btnMore.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnMore.BtnText = "更多";
            this.btnMore.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnMore.ConerRadius = 15;
            this.btnMore.CtlName = null;
            this.btnMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMore.FillColor = System.Drawing.Color.Transparent;
            this.btnMore.ImgBtn_TransFillColor = true;
            this.btnMore.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMore.IsAllowCheckd = false;
            this.btnMore.IsAllowShowRect = true;
            this.btnMore.IsChecked = false;
            this.btnMore.IsChecked_Tips = false;
            this.btnMore.IsClickCancel = true;
            this.btnMore.IsRadioButton = false;
            this.btnMore.IsRadius = true;
            this.btnMore.IsShowRect = false;
            this.btnMore.IsShowTips = false;
            this.btnMore.IsThemeButton = true;
            this.btnMore.Location = new System.Drawing.Point(228, 8);
            this.btnMore.Margin = new System.Windows.Forms.Padding(0);
            this.btnMore.Name = "btnMore";
            this.btnMore.RadioButtonGroup = "";
            this.btnMore.RectColor = System.Drawing.Color.Transparent;
            this.btnMore.RectWidth = 1;
            this.btnMore.Size = new System.Drawing.Size(78, 60);
            this.btnMore.TabIndex = 33;
            this.btnMore.TabStop = false;
            this.btnMore.Tag = " ";
            this.btnMore.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnMore.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnMore.TipsForeColor = System.Drawing.Color.White;
            this.btnMore.TipsText = "";
            // 
            // metroPanel2
            // 
            this.metroPanel2.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel2.BackgroundImage = global::belbebex.wpos.Properties.Resources.新版搜索商品左侧分割线;
            this.metroPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.metroPanel2.Location = new System.Drawing.Point(304, 0);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(10, 75);
            this.metroPanel2.TabIndex = 35;
            // 
            // PosBottomFunction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(35, 47, 68);
            this.Controls.Add(this.metroPanel1);
            this.Name = "PosBottomFunction";
            this.Size = new System.Drawing.Size(959, 75);
            this.metroPanel1.ResumeLayout(false);
            this.pnlCenter.ResumeLayout(false);
            this.pnlPay.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Panel metroPanel2;

        public BtnEx btnPayMoney;
        public BtnEx btnMore;
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Panel metroPanel1;
        private System.Windows.Forms.Panel pnlPay;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.FlowLayoutPanel pnlCenter;
        public BtnEx btndelete;
        public BtnEx btnPresent;
        public BtnEx btnEmpty;
        public BtnEx btnChangePrice;
        public BtnEx btnChangeNumber;
        public RadiusTextBoxEx txtPass;
        public BtnEx btnUncodedGoods;
    }
}
